/*
 * Carries the measured values of a document that failed validation. It reaches the error handler
 * as AttachmentProcessingError.DocumentData. The OptIn setting means only properties marked with
 * JsonProperty are serialized, each under the lower-camel name given in its attribute.
 */
using Newtonsoft.Json;
using WirtualnaDrukarka.Communication.Data;

namespace WirtualnaDrukarka.VirtualPrinterDriver
{
    [JsonObject(MemberSerialization = MemberSerialization.OptIn)]
    public class DocumentValidationErrorData{
        [JsonProperty(PropertyName = "pageCount")]
        public int PageCount { get; set; }

        /// <summary>
        /// PageWidth and PageHeight are serialized as paperWidth and paperLength, the names used on
        /// PageProperties, rather than as their C# property names.
        /// </summary>
        [JsonProperty(PropertyName = "paperWidth")]
        public float PageWidth { get; set; }

        [JsonProperty(PropertyName = "paperLength")]
        public float PageHeight{ get; set; }

        [JsonProperty(PropertyName = "leftMargin")]
        public float LeftMargin { get; set; }

        [JsonProperty(PropertyName = "rightMargin")]
        public float RightMargin { get; set; }

        [JsonProperty(PropertyName = "topMargin")]
        public float TopMargin { get; set; }

        [JsonProperty(PropertyName = "bottomMargin")]
        public float BottomMargin { get; set; }

        [JsonProperty(PropertyName = "fileSize")]
        public long FileSize { get; set; }

        [JsonProperty(PropertyName = "horizontalImageResolution")]
        public float HorizontalImageResolution { get; set; }

        [JsonProperty(PropertyName = "verticalImageResolution")]
        public float VerticalImageResulotion { get; set; }

        [JsonProperty(PropertyName = "orientation")]
        public PageOrientation Orientation { get; set; }
    }
}
