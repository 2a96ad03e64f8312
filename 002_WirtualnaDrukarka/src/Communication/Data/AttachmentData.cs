/*
 * Holds one attached file's id, path and validity flag, plus the PDF properties produced when it
 * was converted. With MemberSerialization.OptIn, only id, path and isValid are written to or read
 * from JSON. Setting Valid also records that a validation has happened.
 */
using Newtonsoft.Json;
using WirtualnaDrukarka.Log;
using WirtualnaDrukarka.VirtualPrinterDriver;

namespace WirtualnaDrukarka.Communication.Data
{
    [JsonObject(MemberSerialization.OptIn)]
    public class AttachmentData
    {
        private string _id = null;
        private string _path = null;
        /// <summary>
        /// Defaults to true. Validated stays false until the Valid setter runs, so an untouched
        /// attachment reads as valid but not yet validated.
        /// </summary>
        private bool _valid = true;
        private bool _validated = false;
        private DocumentProperties _convertedAttachmentProperties = null;

        [JsonProperty(PropertyName = "id")]
        public string Id
        {
            get { return _id; }
            set { _id = value; }
        }

        [JsonProperty(PropertyName = "path")]
        public string Path
        {
            get { return _path; }
            set { _path = value; }
        }

        [JsonProperty(PropertyName = "isValid")]
        public bool Valid 
        { 
            get { return _valid; }
            set 
            { 
                _valid = value;
                _validated = true;
            }
        }

        public bool Validated
        {
            get { return _validated; }
        }

        /// <summary>
        /// This property is not serialized. InstanceData.CleanUp deletes the file at its
        /// PdfFilePath.
        /// </summary>
        public DocumentProperties ConvertedAttachmentProperties
        {
	        get { return _convertedAttachmentProperties;}
	        set{_convertedAttachmentProperties = value;}
        }

        public AttachmentData(string id, string path)
        {
            _id = id;
            _path = path;
            _valid = Valid;
            _validated = Validated;
        }
    }
}
