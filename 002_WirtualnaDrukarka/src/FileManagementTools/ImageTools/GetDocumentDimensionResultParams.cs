using System.Linq;

namespace WirtualnaDrukarka.FileManagementTools.ImageTools
{
    /// <summary>
    /// Represents a point in 2D Cartesian coordinate system.
    /// Used especially for representing resolution in DPI. 
    /// It that case x is horizontal DPI and y is vertical DPI.
    /// </summary>
    public struct Point
    {
        /// <summary>
        /// When used for resolution, x is horizontal DPI and y vertical DPI.
        /// </summary>
        public int x;
        public int y;
    }

    /// <summary>
    /// Represents a float size
    /// </summary>
    public struct SizeF
    {
        public float width;
        public float height;
    }

    /// <summary>
    /// Represents an int size
    /// </summary>
    public struct Size
    {
        public int width;
        public int height;
    }

    /// <summary>
    /// Represents a rectangle
    /// </summary>
    public struct Rect
    {
        /// <summary>
        /// The top-left corner plus the size, both as integers.
        /// </summary>
        public Point point;
        public Size size;
    }

    /// <summary>
    /// Represents object that contains parameters about
    /// a page from document: size and margin
    /// </summary>
    struct GetDocumentDimensionResultParams
    {
        /// <summary>
        /// The margin is a Rect giving the offset and size of the content area inside the page.
        /// </summary>
        public Size document_size;
        public Rect document_margin;
    }
}
