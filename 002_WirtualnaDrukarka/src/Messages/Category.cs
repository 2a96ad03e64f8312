/*
 * Message categories with explicit numeric values, so each value stays fixed whatever the member
 * order. Validation codes fall in two ranges, 2 to 11 and 17 to 20. Value 22 covers certificate
 * errors, and 23 to 27 cover attachment handling and file loading.
 */
namespace WirtualnaDrukarka.Messages
{
    public enum Category
    {
        /// <summary>
        /// WebServiceController uses this category for failures while mapping the configuration
        /// JSON.
        /// </summary>
        Global = 1,
        // Validation related
        Validation = 2,
        ValidationPageCount = 3,
        ValidationPageCountZero = 4,
        ValidationFileNotFound = 5,
        ValidationFileSize = 6,
        ValidationFileSizeZero = 7,
        ValidationOrientation = 8,
        ValidationFormatWidth = 9,
        ValidationFormatHeight = 10,
        ValidationPrintResolution = 11,
        // WebServiceCommunication
        WebServiceCommunication = 12,
        InternetConnectionLost = 13,
        // WebInterfaceError
        WebInterfaceError = 14,
        // PDF Preview
        PDFPreviewError = 15,
        // Finished Printing
        FinishedPrinting = 16,
        // Validation related - part 2
        ValidationMarginLeft = 17,
        ValidationMarginRight = 18,
        ValidationMarginTop = 19,
        ValidationMarginBottom = 20,
        // Finished Printing part 2
        PrintingError = 21,
        // Certificate Errors
        CertificateError = 22,
        // Attachment add/remove
        AddAttachmentFile = 23,
        RemoveAttachmentFile = 24,
        SetAttachmentsList = 25,
        AttachmentConversion = 26,
        LoadFile = 27
    }
}
