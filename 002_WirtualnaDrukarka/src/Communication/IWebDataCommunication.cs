using System.Linq;

namespace WirtualnaDrukarka.Communication
{
    /// <summary>
    /// Interface for passing demanded data from plugin to driver
    /// </summary>
    interface IWebDataCommunication
    {
        /// <summary>
        /// Called when default authentication data is demanded
        /// </summary>
        /// <returns>
        /// Empty string or json string containing default authentication data
        /// </returns>
        string getDefaultAuthData();

        /// <summary>
        /// Called when default authentication data has been changed
        /// </summary>
        /// <param name="defaultData">
        /// json string containing authentication data
        /// </param>
        void updateDefaultAuthData(string defaultData);

        /// <summary>
        /// Called when default print settings are demanded
        /// </summary>
        /// <returns>Json string containing default print settings</returns>
        string getDefaultSettings();

        /// <summary>
        /// Called when Print Settings step setting has been changed
        /// </summary>
        /// <param name="defaultSettings">
        /// print settings data
        /// </param>
        void updateDefaultSettings(string defaultSettings);

        /// <summary>
        /// Called when default step data is demanded
        /// </summary>
        /// <param name="stepId">
        /// id of the step
        /// </param>
        /// <param name="returnSettings">
        /// true if all step settings are supposed to be returned,
        /// false if only responding only to true values of onDefaultStepData
        /// </param>
        /// <returns>
        /// data for step in JSON format
        /// in case of false attribute onDefaultStepData all attributes are true and must be respond only once
        /// </returns>
        string getDefaultStepData(string stepId, bool returnSettings);

        /// <summary>
        /// Called when data has been changed
        /// </summary>
        /// <param name="stepId">
        /// id of the step
        /// </param>
        /// <param name="defaultData">
        /// step data
        /// </param>
        void updateDefaultStepData(string stepId, string defaultData);
        
        /// <summary>
        /// Gets number of pages in the source file
        /// </summary>
        /// <returns>Number of pages</returns>
        int getDocumentPageCount();

        /// <summary>
        /// Gets status information
        /// </summary>
        /// <returns>Web page in JSON format</returns>
        string getStatusInfo();

        /// <summary>
        /// Sending whole jsonInstance corresponding windowSetters
        /// </summary>
        /// <param name="defaultData">
        /// string of instance data
        /// </param>
        void updateInstanceData(string defaultData);
    }
}
