namespace WirtualnaDrukarka.FileManagementTools
{
    /// <summary>
    /// One part of a PDF to combine: the pages of a PDF file, or one empty page.
    /// </summary>
    public class PdfChunk
    {
        public PdfChunkType Type { get; private set; }

        public string PdfFilePath { get; private set; }

        public static PdfChunk ForPdfFromFile(string pdfFilePath)
        {
            return new PdfChunk { Type = PdfChunkType.PDF_FROM_FILE, PdfFilePath = pdfFilePath };
        }

        public static PdfChunk ForEmptyPage()
        {
            return new PdfChunk { Type = PdfChunkType.EMPTY_PAGE };
        }
    }
}
