/*
 * Outcome of an attachment conversion, built only through the two factory methods: Success carries
 * no message, and Error carries the description that the validator later shows to the user.
 */
namespace WirtualnaDrukarka.VirtualPrinterDriver
{
    internal class AttachmentConverterResult
    {
        public bool IsSuccess { get; private set; }

        public string ErrorMessage { get; private set; }

        private AttachmentConverterResult(){}

        public static AttachmentConverterResult Success()
        {
            return new AttachmentConverterResult() { IsSuccess = true, ErrorMessage = null};
        }

        public static AttachmentConverterResult Error(string errorMessage)
        {
            return new AttachmentConverterResult() { IsSuccess = false, ErrorMessage = errorMessage };
        }
    }
}
