/*
 * Validation failure exception that adds an optional DocumentValidationErrorData payload to the
 * Category and message held by VirtualPrinterDriverException. The three-argument constructor
 * chains to the two-argument one and then attaches the payload, which otherwise stays null.
 */
using WirtualnaDrukarka;
using WirtualnaDrukarka.Messages;

namespace WirtualnaDrukarka.VirtualPrinterDriver
{
    public class DocumentValidatorException : VirtualPrinterDriverException
    {
        public DocumentValidationErrorData DocumentValidationErrorData { get; set; }

        public DocumentValidatorException(string message, Category category)
             : base(category, message)
        {
            this.Category = category;
        }

        public DocumentValidatorException(
            string message, 
            Category category,
            DocumentValidationErrorData documentValidationErrorData)
            : this(message, category)
        {
            this.DocumentValidationErrorData = documentValidationErrorData;
        }
    }
}
