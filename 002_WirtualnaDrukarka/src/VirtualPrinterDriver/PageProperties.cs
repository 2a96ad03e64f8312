/*
 * Per-page geometry read by DocumentValidator. Defaults are sizes and margins of 0 and Landscape
 * orientation, so a page left at defaults gets the swapped landscape limits and is not treated as
 * blank.
 */
using System;
using WirtualnaDrukarka.Messages;

namespace WirtualnaDrukarka.VirtualPrinterDriver
{
    public class PageProperties
    {
        public string PageImagePath { get; set; }
        public float PaperWidth { get; set; }
        public float PaperLength { get; set; }
        public float LeftMargin { get; set; }
        public float RightMargin { get; set; }
        public float TopMargin { get; set; }
        public float BottomMargin { get; set; }
        public PageOrientation PaperOrientation { get; set; }

        public PageProperties()
        {
            PageImagePath = String.Empty;
            PaperWidth = 0f;
            PaperLength = 0f;
            LeftMargin = 0f;
            RightMargin = 0f;
            TopMargin = 0f;
            BottomMargin = 0f;
            PaperOrientation = PageOrientation.Landscape;
        }
    }
}
