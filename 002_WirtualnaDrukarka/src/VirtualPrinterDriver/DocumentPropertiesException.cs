using System;
using WirtualnaDrukarka.Messages;

namespace WirtualnaDrukarka.VirtualPrinterDriver
{
    /// <summary>
    /// Thrown in case of any error when reading document's properties or validating
    /// values against validation rules.
    /// </summary>
    public class DocumentPropertiesException:VirtualPrinterDriverException{
        /// <summary>
        /// The category travels with the exception so callers can classify load errors and
        /// validation errors.
        /// </summary>
        public DocumentPropertiesException(Messages.Category category, string message)
            : base(category, message){
        }

        public DocumentPropertiesException(Messages.Category category, string message, Exception ex)
            :base(category, message, ex){
        }
    }
}
