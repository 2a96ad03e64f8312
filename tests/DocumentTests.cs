/*
 * Tests how DocumentProperties measures a PDF, how DocumentValidator applies
 * DocumentValidationRules, and how WebCommunication counts and previews the document joined with
 * its attachments. All tests run in the App collection, so AppFixture's window,
 * VirtualPrinterController.Instance and InstanceData.Instance are shared with other test classes.
 * For that reason, attachments are cleared and duplex is turned back off so nothing leaks into the
 * next test. Load writes a generated PDF into the controller's output directory and measures it.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using iTextSharp.text;
using iTextSharp.text.pdf;
using WirtualnaDrukarka.Communication.Data;
using WirtualnaDrukarka.DataStorage;
using WirtualnaDrukarka.GUI;
using WirtualnaDrukarka.Messages;
using WirtualnaDrukarka.VirtualPrinterDriver;
using Xunit;

namespace WirtualnaDrukarka.Tests
{
    [Collection("App")]
    public class DocumentTests
    {
        private readonly AppFixture _app;

        public DocumentTests(AppFixture app)
        {
            _app = app;
        }

        /// <summary>
        /// Touching Form first makes sure a run of the program exists before the controller's
        /// OutputDirectory is read.
        /// </summary>
        private DocumentProperties Load(string name, int pages, bool blank = false)
        {
            Assert.NotNull(_app.Form);
            string path = Path.Combine(VirtualPrinterController.Instance.OutputDirectory, name);
            DocumentProperties properties = new DocumentProperties(AppFixture.CreatePdf(path, pages, blank));
            properties.Load();
            return properties;
        }

        [Fact]
        public void LoadMeasuresPagesPaperAndMargins()
        {
            DocumentProperties document = Load("measured.pdf", 2);

            Assert.Equal(2, document.PagesQuantity);
            // Index 1 is the second page, so measuring is checked past the first page. A4 is 210
            // by 297 mm, and the drawn box sits 20, 15, 25 and 30 mm from the left, right, top and
            // bottom edges.
            PageProperties page = document.PagesProperties[1];
            Assert.Equal(PageOrientation.Portrait, page.PaperOrientation);
            Assert.InRange(page.PaperWidth, 209.5f, 210.5f);
            Assert.InRange(page.PaperLength, 296.5f, 297.5f);
            Assert.InRange(page.LeftMargin, AppFixture.Left - 1, AppFixture.Left + 1);
            Assert.InRange(page.RightMargin, AppFixture.Right - 1, AppFixture.Right + 1);
            Assert.InRange(page.TopMargin, AppFixture.Top - 1, AppFixture.Top + 1);
            Assert.InRange(page.BottomMargin, AppFixture.Bottom - 1, AppFixture.Bottom + 1);

            DocumentProperties blank = Load("blank.pdf", 1, true);
            // A page with no content has no margins to measure, so Load gives -1, and the
            // validator under the program's own rules still accepts it.
            Assert.Equal(-1f, blank.PagesProperties[0].LeftMargin);
            Assert.Equal(-1f, blank.PagesProperties[0].BottomMargin);
            new DocumentValidator(blank, VPApplication.Instance.PdfValidationRules).ValidateDocument(true);

            // An image drawn 20 points from the left edge, drawn again with Do on its own line.
            string imagePath = Path.Combine(VirtualPrinterController.Instance.OutputDirectory, "image.pdf");
            using (FileStream file = new FileStream(imagePath, FileMode.Create))
            {
                Document pdf = new Document(PageSize.A4);
                PdfWriter writer = PdfWriter.GetInstance(pdf, file);
                pdf.Open();
                // The matrix 144 0 0 72 20 500 scales the 2 by 2 pixel, one-component image to 144
                // by 72 points and places it at x 20, y 500.
                writer.DirectContent.AddImage(Image.GetInstance(2, 2, 1, 8, new byte[4]), 144, 0, 0, 72, 20, 500);
                writer.DirectContent.SetLiteral("q 144 0 0 72 20 500 cm\n/img0 Do Q\n");
                pdf.Close();
            }
            DocumentProperties image = new DocumentProperties(imagePath);
            image.Load();
            // The width comes from the drawing matrix, 144 points, not from the image's 2 pixels.
            Assert.Equal(144f, image.ImagesInfo[0].SizeInPoints.width);
        }

        /// <summary>
        /// Returns the Category of the DocumentValidatorException that validation must throw;
        /// Assert.Throws fails the test when nothing, or another exception type, is thrown.
        /// </summary>
        private static Category Broken(DocumentProperties document, DocumentValidationRules rules)
        {
            return Assert.Throws<DocumentValidatorException>(() => new DocumentValidator(document, rules).ValidateDocument(true)).Category;
        }

        /// <summary>
        /// Rules that a generated A4 page meets: 209 to 211 by 296 to 298 mm, and margins of 10 to
        /// 100 mm against the drawn 15 to 30 mm.
        /// </summary>
        private static DocumentValidationRules A4Rules()
        {
            DocumentValidationRules rules = new DocumentValidationRules();
            rules.MaxFileSize = 1000000;
            rules.MaxPageCount = 2;
            rules.DocumentOrientations.Add(PageOrientation.Portrait);
            rules.DocumentOrientations.Add(PageOrientation.Landscape);
            rules.DocumentWidth = new Bounds<float>(209, 211);
            rules.DocumentHeight = new Bounds<float>(296, 298);
            rules.MarginLeft = new Bounds<float>(10, 100);
            rules.MarginRight = new Bounds<float>(10, 100);
            rules.MarginTop = new Bounds<float>(10, 100);
            rules.MarginBottom = new Bounds<float>(10, 100);
            return rules;
        }

        [Fact]
        public void ValidatorRules()
        {
            DocumentValidationRules rules = A4Rules();
            DocumentProperties three = Load("three.pdf", 3);
            DocumentProperties four = Load("four.pdf", 4);

            // Pages with a cover page, counted as sheets when duplex: ceil((3 + 1) / 2) = 2, ceil(5 / 2) = 3.
            rules.AddCoverPage = 1;
            rules.DuplexPrinting = true;
            new DocumentValidator(three, rules).ValidateDocument(true);
            Assert.Equal(Category.ValidationPageCount, Broken(four, rules));
            // Without duplex, the cover page makes 3 + 1 = 4 pages, over the limit of 2.
            rules.DuplexPrinting = false;
            Assert.Equal(Category.ValidationPageCount, Broken(three, rules));
            // Raised so that page count no longer fails while the later rules are checked.
            rules.MaxPageCount = 10;

            rules.MaxFileSize = 10;
            Assert.Equal(Category.ValidationFileSize, Broken(three, rules));
            rules.MaxFileSize = 1000000;
            // An emptied file gets its own category rather than ValidationFileSize, and with the
            // 10-page limit nothing else fails.
            File.WriteAllBytes(four.PdfFilePath, new byte[0]);
            Assert.Equal(Category.ValidationFileSizeZero, Broken(four, rules));

            // A landscape page is checked against the turned rules.
            PageProperties page = three.PagesProperties[0];
            // The page is still 210 by 297 mm; as landscape its width must be near 297, and width
            // is checked before height.
            page.PaperOrientation = PageOrientation.Landscape;
            Assert.Equal(Category.ValidationFormatWidth, Broken(three, rules));
            page.PaperWidth = 297;
            Assert.Equal(Category.ValidationFormatHeight, Broken(three, rules));
            // At 297 by 210 the landscape page passes, so switching back to portrait fails on
            // width again.
            page.PaperLength = 210;
            page.PaperOrientation = PageOrientation.Portrait;
            Assert.Equal(Category.ValidationFormatWidth, Broken(three, rules));
            page.PaperWidth = 210;
            page.PaperLength = 297;

            // Margins may be up to 0.3 mm under the minimum.
            page.LeftMargin = 9.71f;
            // 9.71 mm is within 0.3 mm of the 10 mm minimum and passes; 9.69 mm is under 9.7 mm
            // and fails.
            new DocumentValidator(three, rules).ValidateDocument(true);
            page.LeftMargin = 9.69f;
            Assert.Equal(Category.ValidationMarginLeft, Broken(three, rules));
        }

        [Fact]
        public void PageCountIsThatOfTheDocumentJoinedWithItsAttachments()
        {
            MainForm form = _app.Form;
            InstanceData.Instance.AttachmentsData.Clear();
            _app.Call(() => _app.Page.updateInstanceData("{\"printInfo\":{\"isDuplex\":\"false\",\"addCoverPage\":\"0\"}}"));
            string attachmentPath = AppFixture.CreatePdf(Path.Combine(AppFixture.NewDirectory(), "attachment.pdf"), 3);
            InstanceData.Instance.AddAttachment(attachmentPath);

            // The one-page printed document from AppFixture.Form plus the three-page attachment
            // gives 4.
            Assert.Equal(4, _app.Call(() => _app.Page.getDocumentPageCount()));
            AttachmentData attachment = InstanceData.Instance.AttachmentsData[0];
            Assert.True(attachment.Valid);
            // The attachment is converted into a copy in the controller's output directory, and
            // the joined PDF at PdfToSendPath holds all 4 pages.
            Assert.Equal(VirtualPrinterController.Instance.OutputDirectory, Path.GetDirectoryName(attachment.ConvertedAttachmentProperties.PdfFilePath));
            Assert.Equal(4, AppFixture.PageCount(VirtualPrinterController.Instance.PdfToSendPath));

            // Duplex: a blank page after the one-page document and after the three-page attachment.
            _app.Call(() => _app.Page.updateInstanceData("{\"printInfo\":{\"isDuplex\":\"true\"}}"));
            Assert.Equal(6, _app.Call(() => _app.Page.getDocumentPageCount()));
            // Duplex is turned off again because the instance data outlives this test.
            _app.Call(() => _app.Page.updateInstanceData("{\"printInfo\":{\"isDuplex\":\"false\"}}"));

            InstanceData.Instance.AttachmentsData.Clear();
            VirtualPrinterController.Instance.PdfToSendPath = null;
            // The file is never created in the new directory, so the attachment is marked invalid
            // and the whole count comes back as 0.
            InstanceData.Instance.AddAttachment(Path.Combine(AppFixture.NewDirectory(), "photo.png"));
            Assert.Equal(0, _app.Call(() => _app.Page.getDocumentPageCount()));
            Assert.False(InstanceData.Instance.AttachmentsData[0].Valid);
            InstanceData.Instance.AttachmentsData.Clear();
        }

        [Fact]
        public void PreviewWithoutCoverPageJoinsTheDocumentAndAttachments()
        {
            MainForm form = _app.Form;
            InstanceData.Instance.AttachmentsData.Clear();
            _app.Call(() => _app.Page.updateInstanceData("{\"printInfo\":{\"isDuplex\":\"false\",\"addCoverPage\":\"0\"}}"));
            InstanceData.Instance.AddAttachment(AppFixture.CreatePdf(Path.Combine(AppFixture.NewDirectory(), "attachment.pdf"), 2));
            _app.Call(() => _app.Page.getDocumentPageCount());

            _app.Call(() => _app.Page.generateCoverPageAndDisplay(""));

            string preview = VirtualPrinterController.Instance.PdfToPreviewFilePath;
            // Without a cover page, the preview is the one-page document followed by the two-page
            // attachment: 3 pages.
            Assert.Equal(3, AppFixture.PageCount(preview));
            // Open forms are read on the window's thread, looking for a preview form that shows
            // this exact file.
            Assert.True(_app.Call(() => Application.OpenForms.OfType<DocumentPreviewForm>().Any(f => f.DocumentPreviewPath == preview)));
            InstanceData.Instance.AttachmentsData.Clear();
        }
    }
}
