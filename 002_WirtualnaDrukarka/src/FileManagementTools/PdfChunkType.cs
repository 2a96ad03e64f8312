using System.Linq;

namespace WirtualnaDrukarka.FileManagementTools
{
    /// <summary>
    /// PDF can be composed from pages, that can be
    /// defined in one of 2 ways:
    /// (1) A Page is taken from a PdfDocument
    /// (2) A Page is defined by its size in pixels
    /// </summary>
    public enum PdfChunkType
    {
        /// <summary>
        /// Explicit values keep the numbering fixed if members are reordered.
        /// </summary>
        PDF_FROM_FILE = 0,
        EMPTY_PAGE = 1
    }
}
