/*
 * Collects the measurements of a PDF that later validation relies on: page count, paper size and
 * orientation per page, content margins in millimetres, and the list of embedded images. Load
 * drives the steps in a fixed order. It opens an iTextSharp reader, reads the page count, and
 * builds one PageProperties per page from its page size. It then renders the pages to JPEG,
 * measures each content bounding box, and extracts image info. The reader is shared between these
 * steps through _documentReader and is closed in a finally block, so no reader stays open after
 * Load returns or throws.
 */
using System;
using System.Collections.Generic;
using iTextSharp.text.pdf;

namespace WirtualnaDrukarka.VirtualPrinterDriver
{
    using WirtualnaDrukarka.Messages;

    /// <summary>
    /// General properties of a pdf document.
    /// </summary>
    public class DocumentProperties
    {
        /// <summary>
        /// Local path to the file.
        /// </summary>
        public String PdfFilePath { get { return _pdfFilePath; } }
        private String _pdfFilePath;

        /// <summary>
        /// Number of pages in the document.
        /// </summary>
        public int PagesQuantity { get { return _pagesQuantity; } }
        /// <summary>
        /// Stays 0 until Load reads it from the reader. LoadPagesProperties loops over it, and
        /// FindPagesMargins compares against it.
        /// </summary>
        private int _pagesQuantity;

        /// <summary>
        /// List of properties for each page found in the document. Size of the List should be PagesQuantity.
        /// </summary>
        public List<PageProperties> PagesProperties { get { return _pagesProperties; } }
        /// <summary>
        /// Filled in page order, so index i holds page i+1 of the PDF. FindPagesMargins later
        /// writes margins and image paths into these same objects.
        /// </summary>
        private List<PageProperties> _pagesProperties;

        /// <summary>
        /// List of images found in the document.
        /// </summary>
        public List<PdfImageInfo> ImagesInfo { get { return _imagesInfo; } }
        /// <summary>
        /// Null until FindImages succeeds; a null result there is turned into an exception.
        /// </summary>
        List<PdfImageInfo> _imagesInfo;

        /// <summary>
        /// Non-null only between LoadDocument and Cleanup inside Load.
        /// </summary>
        private PdfReader _documentReader;

        /// <summary>
        /// Constructor of the class. No specific input data sanitizing is performed.
        /// </summary>
        /// <param name="pdfFilePath">Local path to a pdf document</param>
        public DocumentProperties(string pdfFilePath){
            // The path is not checked here. A null or empty path is reported by LoadDocument when
            // Load runs.
            this._pdfFilePath = pdfFilePath;
            this._pagesQuantity = 0;
            this._pagesProperties = new List<PageProperties>();
            this._imagesInfo = null;
            this._documentReader = null;
        }

        /// <summary>
        /// Load document properties.
        /// </summary>
        public void Load(){
            // Order matters: the page count must be known before page properties are built, and
            // the page list must exist before margins are written into it by index. The list is
            // not cleared, so calling Load again appends another set of pages.
            try{
                LoadDocument();
                GetPageQuantity();
                LoadProperties();
                FindImages();
            }
            catch (Exception ex){
                // throw; rethrows the original exception with its stack trace unchanged.
                throw;
            }
            finally{
                // Runs on both success and failure, releasing the PDF file.
                Cleanup();
            }
        }

        private void LoadDocument(){
            if (String.IsNullOrEmpty(this._pdfFilePath)){
                string details = String.Format("DocumentProperties.LoadDocument(): File path missing or empty");
                WirtualnaDrukarka.Log.Logger.GetLog().Error(details);
                throw new DocumentPropertiesException(Messages.Category.LoadFile, details);
            }

            // Any reader failure is wrapped in a DocumentPropertiesException with category
            // LoadFile, keeping the original as the inner exception.
            try{
                this._documentReader = new PdfReader(this._pdfFilePath);
            }catch (Exception ex){
                string details = String.Format("Failed to load file {0}", this._pdfFilePath);
                throw new DocumentPropertiesException(Messages.Category.LoadFile, details, ex);
            }
        }

        /// <summary>
        /// Also handles the case where LoadDocument failed and the reader is still null.
        /// </summary>
        private void Cleanup(){
            WirtualnaDrukarka.Log.Logger.GetLog().Debug("Cleanup...");
            if (null != this._documentReader){
                this._documentReader.Close();
            }
            this._documentReader = null;
        }

        /// <summary>
        /// Page sizes must be loaded first, because margin conversion uses each page's PaperWidth
        /// and PaperLength.
        /// </summary>
        private void LoadProperties(){
            LoadPagesProperties();
            FindPagesMargins();
        }

        private void FindPagesMargins()
        {
            // we are going to acquire jpeg files for each page of the document
            // use it to find various properties: themal occurences on the page and their bounding box
            // decide about page margins
            List<string> outputImages = FileManagementTools.PdfTools.ConvertPdfToJpeg(this._pdfFilePath, VirtualPrinterController.Instance.OutputDirectory, this._pagesQuantity);
            // A count mismatch would pair images with the wrong pages, so it is reported to
            // MessageManager and thrown as a Validation error.
            if (outputImages.Count != this._pagesQuantity)
            {
                string details = String.Format("DocumentProperties.FindPagesMargins(): " + "outputImages.Count:" + outputImages.Count + " != _pagesQuantity:" + this._pagesQuantity);
                MessageManager.Instance.AddErrorMessage(new VPMessage(Category.Validation, details));
                throw new DocumentPropertiesException(Category.Validation, details);
            }
            for (int i = 0; i < outputImages.Count; i++)
            {
                this._pagesProperties[i].PageImagePath = outputImages[i];

                FileManagementTools.ImageTools.Size docSize = new FileManagementTools.ImageTools.Size();
                FileManagementTools.ImageTools.Rect docContentBounds = new FileManagementTools.ImageTools.Rect();

                // docSize receives the image size in pixels and docContentBounds the content
                // bounding box. A false return aborts the whole load.
                if (!FileManagementTools.ImageTools.ImageToolsWrapper.GetDocumentDimension(outputImages[i], ref docSize, ref docContentBounds))
                {
                    string details = String.Format("DocumentProperties.FindPagesMargins(): "+"GetDocumentDimension() failed");
                    MessageManager.Instance.AddErrorMessage(new VPMessage(Category.Validation, details));
                    throw new DocumentPropertiesException(Category.Validation, details);
                }

                // A bounding box of -1 values marks a page with no content. Its margins are set to
                // -1 and margin measurement is skipped for that page.
                if (docContentBounds.point.x == -1 && docContentBounds.point.y == -1 && docContentBounds.size.width == -1 && docContentBounds.size.width == -1)
                {
                    // empty document content -> all margins are invalid
                    var props = this._pagesProperties[i];
                    props.LeftMargin = -1.0f;
                    props.RightMargin = -1.0f;
                    props.TopMargin = -1.0f;
                    props.BottomMargin = -1.0f;

                    continue;
                }

                // Orientation is corrected before margins are computed, so that PaperWidth pairs
                // with the image width and PaperLength with the image height.
                CorrectPageOrientation(this._pagesProperties[i], docSize);
                CorrectMarginBoundingBox(ref docContentBounds);

                // Pixel margins are the gaps between the content box and each image edge. For
                // example, a 1000 px wide image with content at x=100 and width 750 gives left 100
                // and right 150.
                float leftMargin = docContentBounds.point.x;
                float rightMargin = docSize.width - (docContentBounds.point.x + docContentBounds.size.width);
                float topMargin = docContentBounds.point.y;
                float bottomMargin = docSize.height - (docContentBounds.point.y + docContentBounds.size.height);

                // Each pixel margin is scaled by paper size over image size along its own axis.
                // With PaperWidth 210 mm over 1000 px, a 100 px margin becomes 21 mm.
                float leftMillimeters = CalculateMargin(leftMargin, this._pagesProperties[i].PaperWidth, docSize.width);
                float rightMillimeters = CalculateMargin(rightMargin, this._pagesProperties[i].PaperWidth, docSize.width);
                float topMillimeters = CalculateMargin(topMargin, this._pagesProperties[i].PaperLength, docSize.height);
                float bottomMillimeters = CalculateMargin(bottomMargin, this._pagesProperties[i].PaperLength, docSize.height);

                // A negative value comes from a non-positive paper or image size, for which
                // CalculateMargin returns -1, or from a negative pixel margin. Either case fails
                // the whole document.
                if (leftMillimeters < 0 || rightMillimeters < 0 || topMillimeters < 0 || bottomMillimeters < 0)
                {
                    string details = String.Format("Błąd podczas obliczania marginesów. l:{0}, r:{1}, t:{2}, b:{3}", leftMillimeters, rightMillimeters, topMillimeters, bottomMillimeters);
                    MessageManager.Instance.AddErrorMessage(new VPMessage(Category.Validation, details));
                    throw new DocumentPropertiesException(Category.Validation, details);
                }

                this._pagesProperties[i].LeftMargin = leftMillimeters;
                this._pagesProperties[i].RightMargin = rightMillimeters;
                this._pagesProperties[i].TopMargin = topMillimeters;
                this._pagesProperties[i].BottomMargin = bottomMillimeters;
            }
        }

        /// <summary>
        /// Check if page orienation is the same as document orientation.
        /// </summary>
        /// <param name="pageProperties">page properties containing paper length</param>
        /// <param name="documentSize">tight document bounding box after image processing</param>
        private void CorrectPageOrientation(PageProperties pageProperties, FileManagementTools.ImageTools.Size documentSize)
        {
            // Only a strict mismatch flips orientation. A square image leaves the page's
            // orientation and sizes unchanged.
            bool landscapeDetected = false;
            if (documentSize.width > documentSize.height)
            {
                if (pageProperties.PaperOrientation == PageOrientation.Portrait)
                {
                    pageProperties.PaperOrientation = PageOrientation.Landscape;
                    landscapeDetected = true;
                }
            }

            bool portraitDetected = false;
            if (documentSize.height > documentSize.width)
            {
                if (pageProperties.PaperOrientation == PageOrientation.Landscape)
                {
                    pageProperties.PaperOrientation = PageOrientation.Portrait;
                    portraitDetected = true;
                }
            }

            // if page orienation changed - swap paper lengths
            if (landscapeDetected || portraitDetected)
            {
                // Swapping keeps PaperWidth along the image's horizontal axis. For example, a
                // portrait page of 210 x 297 mm rendered as a wider image becomes Landscape with
                // PaperWidth 297 and PaperLength 210.
                float tempPaperWidth = pageProperties.PaperWidth;
                pageProperties.PaperWidth = pageProperties.PaperLength;
                pageProperties.PaperLength = tempPaperWidth;
            }
        }

        /// <summary>
        /// Convert distance in pixels to distance in millimeters.
        /// </summary>
        /// <param name="marginPos">opencv image bounding box coordinate</param>
        /// <param name="documentSideLengthMilimiters">total horizontal or vertical capacity in millimeters</param>
        /// <param name="documentSideLengthPixels">total horizontal or vertical capacity in pixels</param>
        /// <returns>distance in millimeters matching the pixel distance</returns>
        private float CalculateMargin(float marginPos, float documentSideLengthMilimiters, float documentSideLengthPixels)
        {
            // -1 is the error value; FindPagesMargins treats any negative result as a failure.
            if (documentSideLengthMilimiters <= 0)
            {
                return -1f;
            }
            if (documentSideLengthPixels <= 0)
            {
                return -1f;
            }
            return marginPos * documentSideLengthMilimiters / documentSideLengthPixels;
        }

        // opencv returns bounding box including line's border pixel values
        private void CorrectMarginBoundingBox(ref FileManagementTools.ImageTools.Rect documentMargin)
        {
            // Moves each side inward by one pixel. A box at x=99 with width 752 becomes x=100 with
            // width 750.
            documentMargin.point.x += 1;
            documentMargin.point.y += 1;
            documentMargin.size.width -= 2;
            documentMargin.size.height -= 2;
        }

        private void LoadPagesProperties(){
            for (int pageNr = 0; pageNr < PagesQuantity; pageNr++){
                // iTextSharp numbers pages from 1, hence pageNr + 1.
                iTextSharp.text.Rectangle page = this._documentReader.GetPageSize(pageNr + 1);
                LoadPageProperties(page);
            }
        }

        private void LoadPageProperties(iTextSharp.text.Rectangle page){
            PageProperties properties = new PageProperties();

            // measured in 1/72 in
            properties.PaperWidth = iTextSharp.text.Utilities.PointsToMillimeters(page.Width);
            // Points are converted to millimetres, so a 595 x 842 point page gives about 210 x 297
            // mm.
            properties.PaperLength = iTextSharp.text.Utilities.PointsToMillimeters(page.Height);

            // A square page counts as Landscape.
            if (page.Height > page.Width){
                properties.PaperOrientation = PageOrientation.Portrait;
            }
            else{
                properties.PaperOrientation = PageOrientation.Landscape;
            }

            this._pagesProperties.Add(properties);
        }

        private void FindImages(){
            // Needs the reader while it is still open, which is why FindImages runs inside Load
            // before Cleanup.
            PdfImageInfoExtractor extractor = new PdfImageInfoExtractor(this._documentReader);
            this._imagesInfo = extractor.Find();

            if (this._imagesInfo == null){
                throw new DocumentPropertiesException(Category.Global, "Failed to find images info");
            }
        }

        /// <summary>
        /// Must run after LoadDocument, since it reads from the open reader.
        /// </summary>
        private void GetPageQuantity(){
            this._pagesQuantity = this._documentReader.NumberOfPages;
        }


    }//class
}
