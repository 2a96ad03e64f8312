/*
 * Checks a loaded document against the configured validation rules. It throws a
 * DocumentValidatorException on the first rule that fails, carrying a Category and, for some
 * checks, a DocumentValidationErrorData with the value that failed. ValidateDocument is the entry
 * point: it optionally checks page count and PDF file size, then checks each page's width and
 * height, orientation and margins, in that order. The constructor keeps references to the document
 * properties and the rules, and every check reads them when it runs, so the properties must be
 * loaded first. For pages that are not portrait, width, height and margin limits are swapped so
 * portrait rules also fit rotated pages.
 */
using System;
using WirtualnaDrukarka.DataStorage;
using WirtualnaDrukarka.FileManagementTools;
using WirtualnaDrukarka.Log;
using WirtualnaDrukarka.Messages;

namespace WirtualnaDrukarka.VirtualPrinterDriver
{
    public class DocumentValidator
    {
        private DocumentProperties _pdfProperties;
        private DocumentValidationRules _validationRules;

        /// <summary>
        /// Tolerance, in the units the margins use, subtracted from each minimum margin before
        /// comparing. With a minimum of 5, a margin of 4.75 passes and 4.6 fails.
        /// </summary>
        private const float VARIATION = 0.3f;

        /// <summary>
        /// Stores both objects as given without checking them, so a null argument only shows up
        /// when a check reads it.
        /// </summary>
        public DocumentValidator(
            DocumentProperties pdfProperties,
            DocumentValidationRules validationRules)
        {
            _pdfProperties  = pdfProperties;
            _validationRules = validationRules;
        }

        /// <summary>
        /// The flag lets callers skip the page count and file size checks, while the per-page
        /// checks always run. Page count is checked before file size, so a document failing both is
        /// reported for its page count.
        /// </summary>
        public void ValidateDocument(bool validatePageCountAndFileSize)
        {
            if (validatePageCountAndFileSize)
            {    
                ValidatePageCount();
                ValidateFileSize();
            }
            
            ValidatePagesProperties();
        }

        private void ValidatePageCount()
        {
            int pageCount = _pdfProperties.PagesQuantity;
            // Zero or negative counts get their own category and are checked before any cover page
            // is added, so a cover page cannot make an empty document pass.
            if (pageCount <= 0)
            {
                string message = String.Format("ValidatePageCount(): pageCount: {0} <= 0", pageCount);
                
                DocumentValidationErrorData documentValidationErrorData = new DocumentValidationErrorData();
                documentValidationErrorData.PageCount = pageCount;
                
                throw new DocumentValidatorException(
                    message,
                    Category.ValidationPageCountZero,
                    documentValidationErrorData);
            }

            // The rules' AddCoverPage value counts against the limit like ordinary pages and is
            // added before duplex halving.
            pageCount += _validationRules.AddCoverPage;

            // In duplex mode the limit applies to sheets, two pages per sheet rounded up. For
            // example, 6 pages plus 1 cover page give 7, and ceil(3.5) = 4 sheets. The decimal
            // cast prevents integer division, which would give 3.
            if (_validationRules.DuplexPrinting)
            {
                pageCount = (int)Math.Ceiling((decimal)pageCount / 2);
            }

            // A count equal to MaxPageCount passes. The error data carries the adjusted count
            // after cover page and duplex, not the raw page count.
            if (pageCount > _validationRules.MaxPageCount)
            {
                string message = String.Format(
                    "ValidatePageCount(): pageCount: {0}, maxPageSize: {1}",
                    pageCount, _validationRules.MaxPageCount);

                DocumentValidationErrorData documentValidationErrorData = new DocumentValidationErrorData();
                documentValidationErrorData.PageCount = pageCount;
                
                throw new DocumentValidatorException(
                    message, 
                    Category.ValidationPageCount,
                    documentValidationErrorData);
            }
        }

        private void ValidateFileSize()
        {
            // The path comes straight from the document properties. A null or empty path is
            // reported as a missing file, with no error data and before any file access.
            string pdfFileName = GetPdfFileName();
            if(String.IsNullOrEmpty(pdfFileName))
            { 
                throw new DocumentValidatorException(
                    string.Format(
                      "ValidateFileSize(): brak pliku PDF."),
                    Category.ValidationFileNotFound);
            }

            // A size of zero or less is reported under its own category, separate from an
            // oversized file.
            long pdfFileSize = FileManagementTools.FileTools.GetFileSize(pdfFileName);
            if (pdfFileSize <= 0)
            {
                string message = String.Format(
                    "ValidateFileSize(): pdfFileName: {0}, pdfFileSize: {1} <= 0.",
                    pdfFileName, pdfFileSize);
                
                DocumentValidationErrorData documentValidationErrorData = new DocumentValidationErrorData();
                documentValidationErrorData.FileSize = pdfFileSize;
                
                throw new DocumentValidatorException(
                    message, 
                    Category.ValidationFileSizeZero,
                    documentValidationErrorData);
            }

            // A size exactly equal to MaxFileSize passes.
            if(pdfFileSize > _validationRules.MaxFileSize)
            {
                string message = String.Format(
                    "ValidateFileSize(): pdfFileName: {0}, pdfFileSize: {1} <= maxFilesize: {2}.",
                    pdfFileName, pdfFileSize,  _validationRules.MaxFileSize);
                
                DocumentValidationErrorData documentValidationErrorData = new DocumentValidationErrorData();
                documentValidationErrorData.FileSize = pdfFileSize;
                
                throw new DocumentValidatorException(
                    message, 
                    Category.ValidationFileSize,
                    documentValidationErrorData);
            }
        }

        /// <summary>
        /// Pages are checked in list order, and the first failure ends validation, so later pages
        /// are never examined; an empty page list passes. Each page's format is checked before its
        /// orientation, so a page in a disallowed orientation may be reported as a width or height
        /// error instead.
        /// </summary>
        private void ValidatePagesProperties()
        {
            foreach (PageProperties page in _pdfProperties.PagesProperties)
            {
                ValidatePageFormat(page);
                ValidatePageOrientation(page.PaperOrientation);
                ValidatePageMargins(page);
            }
        }

        private void ValidatePageFormat(PageProperties page)
        {
            ValidatePageWidth(page);
            ValidatePageHeight(page);
        }


        private void ValidatePageWidth(PageProperties page)
        {
            float minWidth;
            float maxWidth;

            // Portrait widths are compared with the DocumentWidth range and all other orientations
            // with DocumentHeight, because the page is turned. For example, with width 200–220 and
            // height 290–300, a landscape page 297 wide passes against 290–300.
            if (page.PaperOrientation == PageOrientation.Portrait)
            {
                minWidth = _validationRules.DocumentWidth.Min;
                maxWidth = _validationRules.DocumentWidth.Max;
            }
            else
            {
                minWidth = _validationRules.DocumentHeight.Min;
                maxWidth = _validationRules.DocumentHeight.Max;
            }

            // Both bounds are inclusive. The error data records the orientation so the reader
            // knows which range was used.
            if (page.PaperWidth < minWidth || page.PaperWidth > maxWidth)
            {
                string message = String.Format(
                    "ValidatePageWidth(): documentWidth: {0}, minWidth: {1}, maxWidth: {2}.",
                    page.PaperWidth, minWidth, maxWidth);

                DocumentValidationErrorData documentValidationErrorData = new DocumentValidationErrorData();
                documentValidationErrorData.PageWidth = page.PaperWidth;
                documentValidationErrorData.Orientation = page.PaperOrientation;
                
                throw new DocumentValidatorException(
                    message, 
                    Category.ValidationFormatWidth,
                    documentValidationErrorData);
            }
        }

        private void ValidatePageHeight(PageProperties page)
        {
            float minHeight;
            float maxHeight;

            // This mirrors the width check: portrait lengths use DocumentHeight, and any other
            // orientation uses DocumentWidth.
            if (page.PaperOrientation == PageOrientation.Portrait)
            {
                minHeight = _validationRules.DocumentHeight.Min;
                maxHeight = _validationRules.DocumentHeight.Max;
            }
            else
            {
                minHeight = _validationRules.DocumentWidth.Min;
                maxHeight = _validationRules.DocumentWidth.Max;
            }

            if (page.PaperLength < minHeight || page.PaperLength > maxHeight)
            {
                string message = String.Format(
                    "ValidatePageHeight(): documentHeight: {0}, minHeight: {1}, maxHeight: {2}.",
                    page.PaperLength, minHeight, maxHeight);

                DocumentValidationErrorData documentValidationErrorData = new DocumentValidationErrorData();
                documentValidationErrorData.PageHeight = page.PaperLength;
                documentValidationErrorData.Orientation = page.PaperOrientation;
                
                throw new DocumentValidatorException(
                    message, 
                    Category.ValidationFormatHeight,
                    documentValidationErrorData);
            }
        }

        private void ValidatePageOrientation(PageOrientation orientation )
        {
            // The orientation must appear in the configured list. The exception names the allowed
            // values in its message but carries no error data.
            if (!_validationRules.DocumentOrientations.Contains(orientation))
            {
                string orientationString = orientation.ToString();
                string documentOrientationsString = String.Join(", ", _validationRules.DocumentOrientations);

                throw new DocumentValidatorException(
                   String.Format(
                       "ValidatePageOrientation(): orientation: {0}, allowed: {1}.",
                       orientationString, documentOrientationsString), 
                    Category.ValidationOrientation);
            }
        }

        [Obsolete("Blednie zaimplementowane, nie uzywac")]
        private void ValidatePrintResolution()
        {
            foreach (PdfImageInfo image in _pdfProperties.ImagesInfo)
            {
                ValidateHorizontalImageResolution(image);
                ValidateVerticalImageResolution(image);
            }
        }

        [Obsolete("Blednie zaimplementowane, nie uzywac")]
        private void ValidateHorizontalImageResolution(PdfImageInfo image)
        {
            float resolution = image.HorizontalResolution;

            if (resolution < _validationRules.PrintHorizontalResolution.Min ||
                resolution > _validationRules.PrintHorizontalResolution.Max)
            {
                string message = String.Format(
                  "ValidateHorizontalPrintResolution(): documentResolution: {0}, " +
                  "minResolution: {1}, maxResolution: {2}.",
                  resolution, _validationRules.PrintHorizontalResolution.Min, 
                  _validationRules.PrintHorizontalResolution.Max);

                DocumentValidationErrorData documentValidationErrorData = new DocumentValidationErrorData();
                documentValidationErrorData.HorizontalImageResolution = resolution;
                
                throw new DocumentValidatorException(
                   message, 
                    Category.ValidationPrintResolution,
                    documentValidationErrorData);
            }
        }

        [Obsolete("Blednie zaimplementowane, nie uzywac")]
        private void ValidateVerticalImageResolution(PdfImageInfo image)
        {
            float resolution = image.VerticalResolution;

            if (resolution < _validationRules.PrintVerticalResolution.Min ||
                resolution > _validationRules.PrintVerticalResolution.Max)
            {
                string message = String.Format(
                  "ValidateVerticalPrintResolution(): documentResolution: {0}, " +
                  "minResolution: {1}, maxResolution: {2}.",
                  resolution, _validationRules.PrintVerticalResolution.Min,
                  _validationRules.PrintVerticalResolution.Max);

                DocumentValidationErrorData documentValidationErrorData = new DocumentValidationErrorData();
                documentValidationErrorData.VerticalImageResulotion = resolution;

                throw new DocumentValidatorException(
                   message, 
                    Category.ValidationPrintResolution,
                    documentValidationErrorData);
            }
        }

        private void ValidatePageMargins(PageProperties page)
        {
            // A page with all four margins at -1 is treated as blank and skips every margin check.
            if (IsBlankPage(page))
            {
                return;
            }

            // Margins are checked left, right, top, bottom, and the first one below its minimum
            // throws. Only minimums are enforced; the maximums appear only in the messages.
            ValidateLeftPageMargin(page);
            ValidateRightPageMargin(page);
            ValidateTopPageMargin(page);
            ValidateBottomPageMargin(page);
        } 

        private void ValidateLeftPageMargin(PageProperties page)
        {
            float minMarginLeft;
            float maxMarginLeft;

            // For pages that are not portrait, the margin rules are used as for a page turned a
            // quarter turn. The left margin is checked against MarginTop, right against
            // MarginBottom, top against MarginRight and bottom against MarginLeft.
            if (page.PaperOrientation == PageOrientation.Portrait)
            {
                minMarginLeft = _validationRules.MarginLeft.Min;
                maxMarginLeft = _validationRules.MarginLeft.Max;
            }
            else
            {
                minMarginLeft = _validationRules.MarginTop.Min;
                maxMarginLeft = _validationRules.MarginTop.Max;
            }

            // Fails only when the margin is below the minimum minus VARIATION.
            if (page.LeftMargin < minMarginLeft - VARIATION)
            {
                string message = String.Format(
                    "DocumentValidator.ValidateLeftPageMargin(): " +
                    "leftMargin: {0}, minMarginLeft: {1}, maxMarginLeft: {2}.",
                    page.LeftMargin, minMarginLeft, maxMarginLeft);

                DocumentValidationErrorData documentValidationErrorData = new DocumentValidationErrorData();
                documentValidationErrorData.LeftMargin = page.LeftMargin;
                
                throw new DocumentValidatorException(
                    message, 
                    Category.ValidationMarginLeft,
                    documentValidationErrorData);
            }
        }

        private void ValidateRightPageMargin(PageProperties page)
        {
            float minMarginRight;
            float maxMarginRight;

            // A non-portrait right margin uses the MarginBottom rule.
            if (page.PaperOrientation == PageOrientation.Portrait)
            {
                minMarginRight = _validationRules.MarginRight.Min;
                maxMarginRight = _validationRules.MarginRight.Max;
            }
            else
            {
                minMarginRight = _validationRules.MarginBottom.Min;
                maxMarginRight = _validationRules.MarginBottom.Max;
            }

            if (page.RightMargin < minMarginRight - VARIATION)
            {
                string message = String.Format(
                    "DocumentValidator.ValidateRightPageMargin(): " +
                    "rightMargin: {0}, minMarginRight: {1}, maxMarginRight: {2}.",
                    page.RightMargin, minMarginRight, maxMarginRight);

                DocumentValidationErrorData documentValidationErrorData = new DocumentValidationErrorData();
                documentValidationErrorData.RightMargin = page.RightMargin;
                
                throw new DocumentValidatorException(
                    message, 
                    Category.ValidationMarginRight);
            }
        }

        private void ValidateTopPageMargin(PageProperties page)
        {
            float minMarginTop;
            float maxMarginTop;

            // A non-portrait top margin uses the MarginRight rule.
            if (page.PaperOrientation == PageOrientation.Portrait)
            {
                minMarginTop = _validationRules.MarginTop.Min;
                maxMarginTop = _validationRules.MarginTop.Max;
            }
            else
            {
                minMarginTop = _validationRules.MarginRight.Min;
                maxMarginTop = _validationRules.MarginRight.Max;
            }

            if (page.TopMargin < minMarginTop - VARIATION)
            {
                string message = String.Format(
                    "DocumentValidator.ValidateTopPageMargin(): " +
                    "topMargin: {0}, minMarginTop: {1}, maxMarginTop: {2}.",
                    page.TopMargin, minMarginTop, maxMarginTop);

                DocumentValidationErrorData documentValidationErrorData = new DocumentValidationErrorData();
                documentValidationErrorData.TopMargin = page.TopMargin;
                
                throw new DocumentValidatorException(
                    message, 
                    Category.ValidationMarginTop);
            }
        }

        private void ValidateBottomPageMargin(PageProperties page)
        {
            float minMarginBottom;
            float maxMarginBottom;

            // A non-portrait bottom margin uses the MarginLeft rule.
            if (page.PaperOrientation == PageOrientation.Portrait)
            {
                minMarginBottom = _validationRules.MarginBottom.Min;
                maxMarginBottom = _validationRules.MarginBottom.Max;
            }
            else
            {
                minMarginBottom = _validationRules.MarginLeft.Min;
                maxMarginBottom = _validationRules.MarginLeft.Max;
            }

            if (page.BottomMargin < minMarginBottom - VARIATION)
            {
                string message = String.Format(
                    "DocumentValidator.ValidateBottomPageMargin(): " +
                    "bottomMargin: {0}, minMarginBottom: {1}, maxMarginBottom: {2}.",
                    page.BottomMargin, minMarginBottom, maxMarginBottom);

                DocumentValidationErrorData documentValidationErrorData = new DocumentValidationErrorData();
                documentValidationErrorData.BottomMargin = page.BottomMargin;
                
                throw new DocumentValidatorException(
                    message, 
                    Category.ValidationMarginBottom);
            }
        }

        private bool IsBlankPage(PageProperties page)
        {
            // Exact comparison with the -1 marker. Pages whose margins were never set keep the
            // PageProperties default of 0, so they are not treated as blank.
            if (page.LeftMargin == -1f &&
                page.RightMargin == -1f &&
                page.TopMargin == -1f &&
                page.BottomMargin == -1f)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// May return null or empty; ValidateFileSize checks for that before using the path.
        /// </summary>
        private string GetPdfFileName()
        {
            return _pdfProperties.PdfFilePath;
        }
    }
}
