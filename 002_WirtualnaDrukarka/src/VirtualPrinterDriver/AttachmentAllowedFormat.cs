/*
 * Decides whether an attachment may be processed by comparing its file extension against a fixed
 * table of office and text document extensions. The table holds one private instance per extension
 * and is built once when the class is first used. Callers reach it only through the static check;
 * the file's content is never inspected.
 */
using System;
using System.IO;

namespace WirtualnaDrukarka.VirtualPrinterDriver
{
    internal class AttachmentAllowedFormat{
        /// <summary>
        /// Entries keep the leading dot because Path.GetExtension returns the extension with its
        /// dot, e.g. ".docx".
        /// </summary>
        private static readonly AttachmentAllowedFormat[] _allowedFormats =  { 
                                                                                new AttachmentAllowedFormat(".pdf"),
                                                                                new AttachmentAllowedFormat(".doc"),
                                                                                new AttachmentAllowedFormat(".docx"),
                                                                                new AttachmentAllowedFormat(".txt"),
                                                                                new AttachmentAllowedFormat(".rtf"),
                                                                                new AttachmentAllowedFormat(".xls"),
                                                                                new AttachmentAllowedFormat(".xlsx"),
                                                                                new AttachmentAllowedFormat(".ppt"),
                                                                                new AttachmentAllowedFormat(".pptx"),
                                                                            };

        private readonly string Extension;


        private AttachmentAllowedFormat(string extension) {
            this.Extension = extension;
        }

        /// <summary>
        /// Returns true only when the path's extension matches a table entry, ignoring case, so
        /// "report.PDF" passes. A path without an extension yields an empty string and fails.
        /// </summary>
        public static bool CheckIfFileAllowed(string filepath){
            string extension = Path.GetExtension(filepath);

            foreach (AttachmentAllowedFormat item in _allowedFormats){
                if (item.Extension.Equals(extension, StringComparison.InvariantCultureIgnoreCase)){
                    return true;
                }
            }

            return false;
        }


    }
}
