/*
 * Runs an attachment through conversion and then rule validation, recording the outcome in
 * attachment.Valid. Attachments already marked Validated are skipped entirely. A conversion
 * failure or a DocumentValidatorException marks the attachment invalid and shows a native debug
 * message. When the caller asks for it, the failure also queues an error message with
 * MessageManager and raises the handler event with an AttachmentProcessingError. The same
 * converter instance is reused for every call.
 */
using System;
using System.IO;
using System.Diagnostics;

using WirtualnaDrukarka.DataStorage;
using WirtualnaDrukarka.FileManagementTools;
using WirtualnaDrukarka.GUI;
using WirtualnaDrukarka.Communication.Data;
using WirtualnaDrukarka.Messages;
using DocumentConverter;

namespace WirtualnaDrukarka.VirtualPrinterDriver
{
    /// <summary>
    /// Handles execution of attachment processing
    /// </summary>
    /// <remarks>
    /// Attachment diagnostic works as follows:
    /// - Convert attachment to the standarized format (example: from .DOC -> pdf).
    /// - Check validity of resulting file.
    /// </remarks>
    public class AttachmentValidator{
        public delegate void AttachmentValidationErrorHandler(AttachmentProcessingError error);
        /// <summary>
        /// Subscribers receive one AttachmentProcessingError per reported failure. The event fires
        /// only when showAttachmentProcessingError was true.
        /// </summary>
        public event AttachmentValidationErrorHandler handler;

        private AttachmentConverter converter;

        public AttachmentValidator(){
            this.converter = new AttachmentConverter();
        }

        /// <summary>
        /// Whether an attachment is skipped depends only on Validated, which this method reads but
        /// does not set.
        /// </summary>
        public void ValidateAttachment(AttachmentData attachment, bool showAttachmentProcessingError){
            if (!attachment.Validated){
                Stopwatch sw = new Stopwatch();
                sw.Start();

                Log.Logger.GetLog().Debug("Starting conversion of attachment converted from path ["+attachment.Path+"]");
                AttachmentConverterResult conversionResult = this.converter.ConvertAttachment(attachment);
                Log.Logger.GetLog().Debug("Ended conversion of attachment converted from path ["+attachment.Path+"].\n\tTime elapsed ["+sw.Elapsed+"]\n\tWas successful? " + conversionResult.IsSuccess);

                if (conversionResult.IsSuccess){
                    Log.Logger.GetLog().Debug("Starting validation of attachment converted from path ["+attachment.Path+"]");
                    sw.Restart();

                    // Validation works on the properties loaded during conversion and checks them
                    // against the rules held by the application singleton.
                    var analyzer = new DocumentValidator(attachment.ConvertedAttachmentProperties, DataStorage.VPApplication.Instance.PdfValidationRules);
                    bool checkPPReference = true;

                    try{
                        analyzer.ValidateDocument(checkPPReference);
                        attachment.Valid = true;
                    }
                    catch (DocumentValidatorException ex){
                        // Only DocumentValidatorException is handled; any other exception from
                        // ValidateDocument leaves the method with Valid unchanged.
                        Log.Logger.GetLog().Debug("Validation error for attachment ["+attachment.Path+"]", ex);
                        AppCommon.ShowNativeDebugMessage(string.Format("Attachment validation error\n Category {0}\nDesc: {1}\nPath{2}", ex.Category, ex.Message, attachment.Path));
                        attachment.Valid = false;
                        if (showAttachmentProcessingError){
                            this.ShowAttachmentProcessingError(attachment, ex.Category, ex.DocumentValidationErrorData, ex.Message);
                        }

                    }

                    sw.Stop();
                    Log.Logger.GetLog().Debug("Ended validation of attachment converted from path ["+attachment.Path+"].\n\tTime elapsed ["+sw.Elapsed+"]\n\tIs valid:" + attachment.Valid.ToString());

                }else{
                    attachment.Valid = false;
                    this.HandleAttachemntConversionFail(attachment, showAttachmentProcessingError, conversionResult.ErrorMessage);

                }
            }
        }

        /// <summary>
        /// Conversion errors carry no per-page data, so errorData is null and the category is fixed
        /// to AttachmentConversion.
        /// </summary>
        private void HandleAttachemntConversionFail(AttachmentData attachment, bool showAttachmentProcessingError, string techDescription){
            AppCommon.ShowNativeDebugMessage(string.Format("Attachment conversion error\n for attachment {0}", attachment.Path));

            if (showAttachmentProcessingError){
                ShowAttachmentProcessingError(attachment, Messages.Category.AttachmentConversion, null, techDescription);
            }
        }

        /// <summary>
        /// The message is added to MessageManager before the event is raised. FilePath is the
        /// original attachment path, not the converted PDF.
        /// </summary>
        private void ShowAttachmentProcessingError(AttachmentData attachment, Category category, DocumentValidationErrorData errorData, string techDescription){
            MessageManager.Instance.AddErrorMessage(new VPMessage(category, techDescription));
            AttachmentProcessingError error = new AttachmentProcessingError();
            error.Category = category;
            error.DocumentData = errorData;
            error.FilePath = attachment.Path;

            // Checked because raising an event with no subscribers would throw a
            // NullReferenceException.
            if (null != this.handler) {
                this.handler(error);
            }
        }
    }
}
