/*
 * Holds one PDF image's name, its size in pixels and its displayed size in points, and derives
 * dots per inch on each axis from the two. Each size setter recomputes the resolution, so the
 * sizes can be set in either order. A resolution stays -1 until both of its matching dimensions
 * are known.
 */
using System;
using iTextSharp.text;
using WirtualnaDrukarka.FileManagementTools.ImageTools;

namespace WirtualnaDrukarka.VirtualPrinterDriver
{
    public class PdfImageInfo
    {
        private String _name;
        private Size _sizeInPixels;
        private SizeF _sizeInPoints;
        private float _verticalResolution;
        private float _horizontalResolution;

        public string Name
        { 
            get
            {
                return _name;
            }
            set
            {
                _name = value;
            }
        }

        public Size SizeInPixels
        {
            get
            {
                return _sizeInPixels;
            }
            set
            {
                _sizeInPixels = value;
                CalculateResolution();
            }
        }

        public SizeF SizeInPoints
        {
            get
            {
                return _sizeInPoints;
            }
            set
            {
                _sizeInPoints = value;
                CalculateResolution();
            }
        }

        public float VerticalResolution
        {
            get
            {
                return _verticalResolution;
            }
        }

        public float HorizontalResolution
        {
            get
            {
                return _horizontalResolution;
            }
        }

        /// <summary>
        /// -1 marks a size or resolution as not yet known; CalculateResolution tests for it.
        /// </summary>
        public PdfImageInfo()
        {
            _name = String.Empty;
            _sizeInPixels.width = -1;
            _sizeInPixels.height = -1;
            _sizeInPoints.width = -1;
            _sizeInPoints.height = -1;

            _verticalResolution = -1;
            _horizontalResolution = -1;
        }

        private void CalculateResolution()
        {
            // Each axis is computed on its own, so one resolution can be known while the other is
            // still -1.
            if (_sizeInPixels.height != -1 && _sizeInPoints.height != -1)
            {
                _verticalResolution = CalculateDpi(_sizeInPixels.height, _sizeInPoints.height);
            }

            if (_sizeInPixels.width != -1 && _sizeInPoints.width != -1)
            {
                _horizontalResolution = CalculateDpi(_sizeInPixels.width, _sizeInPoints.width);
            }
        } 

        /// <summary>
        /// PointsToInches divides by 72, so 300 pixels shown over 72 points (one inch) give 300
        /// dpi. A points value of 0 gives zero inches, and float division by zero then yields
        /// Infinity instead of throwing.
        /// </summary>
        private float CalculateDpi(float pixels, float points)
        {
            float inches = iTextSharp.text.Utilities.PointsToInches(points);
            return pixels / inches;
        }
    }
}
