/*
 * A serializable error report for one attachment: its message category, document validation data
 * and file path, under the JSON keys category, documentData and filePath.
 */
using Newtonsoft.Json;
using WirtualnaDrukarka.VirtualPrinterDriver;
using WirtualnaDrukarka.Messages;

namespace WirtualnaDrukarka.Communication.Data
{
    [JsonObject(MemberSerialization.OptIn)]
    public class AttachmentProcessingError
    {
        [JsonProperty(PropertyName = "category")]
        public Category Category
        {
            get;
            set;
        }

        [JsonProperty(PropertyName = "documentData")]
        public DocumentValidationErrorData DocumentData
        {
            get;
            set;
        }

        [JsonProperty(PropertyName = "filePath")]
        public string FilePath
        {
            get;
            set;
        }
    }
}
