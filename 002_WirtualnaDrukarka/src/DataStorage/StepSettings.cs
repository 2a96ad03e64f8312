/*
 * Maps step-settings JSON of the form {"stepData":{"actionName":...}} to objects;
 * JsonTools.DeserializeStepSettings produces them.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace WirtualnaDrukarka.DataStorage
{
    /// <summary>
    /// OptIn means only members marked with JsonProperty are read or written.
    /// </summary>
    [JsonObject( MemberSerialization.OptIn )]
    public class StepSettings
    {
        private StepData _stepData;

        [JsonProperty( PropertyName = "stepData" )]
        public StepData StepData
        {
            get { return _stepData; }
            set { _stepData = value; }
        }
    }

    public class StepData
    {
        private string _actionName;

        [JsonProperty( PropertyName = "actionName" )]
        public string ActionName
        {
            get { return _actionName; }
            set { _actionName = value; }
        }
    }
}
