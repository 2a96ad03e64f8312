/*
 * Turns an accepted attachment into a PDF in the controller's output directory and loads that
 * PDF's properties. Attachments whose extension is not in the allowed table are rejected first.
 * Files already recognised as PDF are copied, and other files go through the external document
 * converter. The resulting file is then read by DocumentProperties, and the loaded properties are
 * stored on the attachment. Handled failures are logged and returned as an error result;
 * exceptions from the copy step and converter exceptions of other types reach the caller.
 */
using System;
using System.IO;

using DocumentConverter;
using WirtualnaDrukarka.Communication.Data;
using WirtualnaDrukarka.FileManagementTools;
using WirtualnaDrukarka.Log;

namespace WirtualnaDrukarka.VirtualPrinterDriver
{
    /// <summary>
    /// Provides attachment convertion
    /// </summary>
    internal class AttachmentConverter
    {
        /// <summary>
        /// Precondition: attachment.Path names an existing file. On success,
        /// attachment.ConvertedAttachmentProperties is set. On a rejected extension,
        /// attachment.Valid is set to false. Other failures leave Valid unchanged for the caller to
        /// set.
        /// </summary>
        public AttachmentConverterResult ConvertAttachment(AttachmentData attachment){
            if (!AttachmentAllowedFormat.CheckIfFileAllowed(attachment.Path)){
                attachment.Valid = false;

                string description = "Attachment [" + attachment.Path + "] could not be converted. Attachment's format is not supported.";
                Log.Logger.GetLog().Debug(description);
                return AttachmentConverterResult.Error(description);
            }

            string outputDirectory = VirtualPrinterController.Instance.OutputDirectory;
            // A fresh GUID name gives each conversion its own file, so repeated conversions of the
            // same attachment do not collide in the shared output directory.
            string filename = Guid.NewGuid().ToString() + ".pdf";
            string convertedAttachmentPath  = Path.Combine(outputDirectory, filename);

            // checking if attachment already is pdf
            if (PdfTools.IsValidPdf(attachment.Path)){
                // file does not need to be converted
                File.Copy(attachment.Path, convertedAttachmentPath);
            }
            else{
                VirtualPrinterDocumentConverter documentConverter = new VirtualPrinterDocumentConverter();

                try{
                    // A non-zero return value is treated as a conversion failure. Zero is taken as
                    // success, and the code goes on to read the file at convertedAttachmentPath.
                    int result = documentConverter.PrintDocument(attachment.Path, outputDirectory, filename);

                    if (result != 0){
                        string description = String.Format("Attachment conversion error for attachment {0}. Exit code {1}", attachment.Path, result);
                        Log.Logger.GetLog().Error(description);

                        return AttachmentConverterResult.Error(description);
                    }
                    
                }catch (VirtualPrinterException ex){
                    // Only VirtualPrinterException is caught here; other exceptions from the
                    // converter propagate to the caller.
                    string description = "Error while converting attachment [" + attachment.Path + "]";
                    Log.Logger.GetLog().Error(description, ex);
                    return AttachmentConverterResult.Error(description);
                }
            }

            // converted attachment has been retrieved - loading properties
            DocumentProperties attachmentProperties = new DocumentProperties(convertedAttachmentPath);

            // Any exception from Load becomes an error result. The properties are attached to the
            // attachment only after Load has completed.
            try{
                attachmentProperties.Load();
                attachment.ConvertedAttachmentProperties = attachmentProperties;

            }catch (Exception ex){
                string description = String.Format("Could not load converted attachment from path {0}", convertedAttachmentPath);
                Log.Logger.GetLog().Error(description, ex);

                return AttachmentConverterResult.Error(description);
            }

            return AttachmentConverterResult.Success();
        }
    }
}
