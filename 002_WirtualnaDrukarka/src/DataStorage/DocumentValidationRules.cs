/*
 * Holds the limits a printed PDF has to meet. These are accepted orientations, maximum file size
 * and page count, and page width and height. Print resolutions and the four margins are each a
 * Bounds range with a preferred value. Duplex and cover-page settings are also kept. A new
 * instance sets every numeric limit to -1, a value no real size, count or resolution takes, and
 * leaves the orientation list empty. StringToPageOrientation turns the orientation words used in
 * rules into PageOrientation values.
 */
using System;
using System.Collections.Generic;


using WirtualnaDrukarka.Log;
using WirtualnaDrukarka.VirtualPrinterDriver;

using PaperSize = System.Drawing.Printing.PaperSize;

namespace WirtualnaDrukarka.DataStorage
{
    /// <summary>
    /// Stores a min/max pair and a preferred value with no checks; nothing requires min &lt;= max
    /// or keeps preferred within the range.
    /// </summary>
    public class Bounds<T>
    {
        T _min;
        T _max;
        T _preferred;

        public T Min
        {
            get { return _min; }
            set { _min = value; }
        }

        public T Max
        {
            get { return _max; }
            set { _max = value; }
        }

        public T Preferred
        {
            get { return _preferred; }
            set { _preferred = value; }
        }

        /// <summary>
        /// The two-argument form makes the minimum the preferred value, so new
        /// Bounds&lt;float&gt;(10, 20) prefers 10.
        /// </summary>
        public Bounds( T min, T max )
        {
            _min = min;
            _max = max;
            _preferred = min;
        }

        public Bounds( T min, T max, T preferred )
        {
            _min = min;
            _max = max;
            _preferred = preferred;
        }
    }

    /// <summary>
    /// A plain holder with no checking logic of its own; VPApplication keeps one instance in
    /// PdfValidationRules.
    /// </summary>
    public class DocumentValidationRules
    {
        /// <summary>
        /// StringToPageOrientation compares lower-cased input against these two words.
        /// </summary>
        private const String DVR_ORIENTATION_VERTICAL = "vertical";
        private const String DVR_ORIENTATION_HORIZONTAL = "horizontal";

        /// <summary>
        /// Empty after construction; the constructor adds no orientations.
        /// </summary>
        private List<PageOrientation> _documentOrientations;

        private long _maxFileSize;
        private int _maxPageCount;

        private Bounds<float> _documentWidth;
        private Bounds<float> _documentHeight;

        private Bounds<float> _printVerticalResolution;
        private Bounds<float> _printHorizontalResolution;

        private Bounds<float> _marginLeft;
        private Bounds<float> _marginRight;
        private Bounds<float> _marginTop;
        private Bounds<float> _marginBottom;

        private bool _duplexPrinting;
        private Int32 _addCoverPage;

        public long MaxFileSize
        {
            get { return _maxFileSize; }
            set { _maxFileSize = value; }
        }

        public int MaxPageCount
        {
            get { return _maxPageCount; }
            set { _maxPageCount = value; }
        }

        public List<PageOrientation> DocumentOrientations
        {
            get { return _documentOrientations; }
            set { _documentOrientations = value; }
        }

        public Bounds<float> DocumentWidth
        {
            get { return _documentWidth; }
            set { _documentWidth = value; }
        }

        public Bounds<float> DocumentHeight
        {
            get { return _documentHeight; }
            set { _documentHeight = value; }
        }

        public Bounds<float> PrintVerticalResolution
        {
            get { return _printVerticalResolution; }
            set { _printVerticalResolution = value; }
        }

        public Bounds<float> PrintHorizontalResolution
        {
            get { return _printHorizontalResolution; }
            set { _printHorizontalResolution = value; }
        }

        public Bounds<float> MarginLeft
        {
            get { return _marginLeft; }
            set { _marginLeft = value; }
        }

        public Bounds<float> MarginRight
        {
            get { return _marginRight; }
            set { _marginRight = value; }
        }

        public Bounds<float> MarginTop
        {
            get { return _marginTop; }
            set { _marginTop = value; }
        }

        public Bounds<float> MarginBottom
        {
            get { return _marginBottom; }
            set { _marginBottom = value; }
        }

        public bool DuplexPrinting
        {
            get { return _duplexPrinting; }
            set { _duplexPrinting = value; }
        }

        public int AddCoverPage
        {
            get { return _addCoverPage; }
            set { _addCoverPage = value; }
        }

        /// <summary>
        /// Every Bounds is (-1, -1), so its preferred value is -1 too. Duplex is off and the
        /// cover-page count is 0 until real values are assigned.
        /// </summary>
        public DocumentValidationRules()
        {
            _documentOrientations = new List<PageOrientation>();
            _maxFileSize = -1;
            _maxPageCount = -1;
            _documentWidth = new Bounds<float>( -1, -1 );
            _documentHeight = new Bounds<float>( -1, -1 );
            _printVerticalResolution = new Bounds<float>( -1, -1 );
            _printHorizontalResolution = new Bounds<float>( -1, -1 );
            _marginLeft = new Bounds<float>( -1, -1 );
            _marginRight = new Bounds<float>( -1, -1 );
            _marginTop = new Bounds<float>( -1, -1 );
            _marginBottom = new Bounds<float>( -1, -1 );
            _duplexPrinting = false;
            _addCoverPage = 0;
        }

        /// <summary>
        /// Case-insensitive: "Vertical" gives Portrait and "HORIZONTAL" gives Landscape.
        /// </summary>
        public static PageOrientation StringToPageOrientation( String orientation )
        {
            // Null or empty input is rejected before ToLower, which would throw on null.
            if ( String.IsNullOrEmpty( orientation ) )
            {
                throw new ArgumentException( "Parameter 'orientation' cannot be null or empty" );
            }

            // ToLower uses the current culture's casing rules.
            orientation = orientation.ToLower();

            if ( orientation != DVR_ORIENTATION_VERTICAL && orientation != DVR_ORIENTATION_HORIZONTAL )  
            {
                // The message shows the lower-cased value, not the caller's original text.
                throw new ArgumentException( "Parameter 'orientation' has invalid value: " + orientation );
            }

            if ( orientation == DVR_ORIENTATION_VERTICAL ) return PageOrientation.Portrait;

            // Reached only for "horizontal", since every other value threw above.
            return PageOrientation.Landscape;
        }
    }
}
