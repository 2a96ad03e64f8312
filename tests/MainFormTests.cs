/*
 * Drives MainForm through WebCommunication calls made on the window's thread: sending, cover page
 * preview, dropped files, logout, opening a URL and exiting. SummaryOfTheDocumentAlone brings the
 * shared instance data to a signed-in, simplex, no-cover state with no attachments. It also checks
 * that the one-page printed document alone is counted, which leaves the joined PDF at
 * PdfToSendPath. Exit disposes the window, so the next AppFixture.Form access starts a new run of
 * the program.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using iTextSharp.text.pdf;
using WirtualnaDrukarka.Communication.Data;
using WirtualnaDrukarka.GUI;
using WirtualnaDrukarka.VirtualPrinterDriver;
using Xunit;

namespace WirtualnaDrukarka.Tests
{
    [Collection("App")]
    public class MainFormTests
    {
        private const string SignedIn = "{\"authData\":{\"login\":\"jan.kowalski\",\"password\":\"tajne123\"},\"printInfo\":{\"isDuplex\":\"false\",\"addCoverPage\":\"0\"},\"requestId\":\"R3\"}";

        private readonly AppFixture _app;

        public MainFormTests(AppFixture app)
        {
            _app = app;
        }

        private void SummaryOfTheDocumentAlone()
        {
            InstanceData.Instance.AttachmentsData.Clear();
            _app.Call(() => _app.Page.updateInstanceData(SignedIn));
            Assert.Equal(1, _app.Call(() => _app.Page.getDocumentPageCount()));
        }

        [Fact]
        public void SendDocumentForPrintingSendsTheDocumentInTheBackground()
        {
            SummaryOfTheDocumentAlone();
            byte[] toSend = File.ReadAllBytes(VirtualPrinterController.Instance.PdfToSendPath);
            // Only a file with the same bytes counts, so other PDFs already in the service's
            // outbox do not satisfy the check; the same reason makes it false before sending.
            Func<bool> received = () => Directory.GetFiles(AppFixture.Outbox, "*.pdf").Any(f => File.ReadAllBytes(f).SequenceEqual(toSend));
            Assert.False(received());

            _app.Call(() => _app.Page.sendDocumentForPrinting(WebServiceTests.PrintConfiguration));

            // Sending runs in the background, so the outbox is polled up to 100 times at 100 ms,
            // about ten seconds.
            for (int i = 0; i < 100 && !received(); i++)
            {
                Thread.Sleep(100);
            }
            Assert.True(received());
        }

        /// <summary>
        /// Joins the page's content stream with the decoded bytes of each XObject in its resources,
        /// all read as ASCII, so text drawn inside an XObject can be searched too.
        /// </summary>
        private static string PageText(PdfReader reader, int page)
        {
            StringBuilder text = new StringBuilder(Encoding.ASCII.GetString(reader.GetPageContent(page)));
            PdfDictionary xobjects = reader.GetPageN(page).GetAsDict(PdfName.Resources).GetAsDict(PdfName.Xobject);
            foreach (PdfName name in xobjects.Keys)
            {
                text.Append(Encoding.ASCII.GetString(PdfReader.GetStreamBytes((PrStream)PdfReader.GetPdfObject(xobjects.Get(name)))));
            }
            return text.ToString();
        }

        [Fact]
        public void CoverPageComesFirstInThePreview()
        {
            SummaryOfTheDocumentAlone();

            _app.Call(() => _app.Page.generateCoverPageAndDisplay(WebServiceTests.PrintConfiguration));

            string preview = VirtualPrinterController.Instance.PdfToPreviewFilePath;
            PdfReader reader = new PdfReader(preview);
            // One cover page plus the one-page document makes 2 pages, with Recipient only on the
            // first.
            Assert.Equal(2, reader.NumberOfPages);
            Assert.Contains("Recipient", PageText(reader, 1));
            Assert.DoesNotContain("Recipient", PageText(reader, 2));
            reader.Close();
            Assert.True(_app.Call(() => Application.OpenForms.OfType<DocumentPreviewForm>().Any(f => f.DocumentPreviewPath == preview)));
        }

        /// <summary>
        /// Calls the protected Control.OnDragDrop by reflection on the window's thread, so the
        /// form's drop handling runs with these paths as FileDrop data; the files need not exist.
        /// </summary>
        private void Drop(params string[] files)
        {
            DragEventArgs drop = new DragEventArgs(new DataObject(DataFormats.FileDrop, files), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy);
            _app.Call(() => typeof(Control).GetMethod("OnDragDrop", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(_app.Form, new object[] { drop }));
        }

        [Fact]
        public void FilesDroppedInTheAttachmentsStepAreAddedAndRemovedById()
        {
            InstanceData.Instance.AttachmentsData.Clear();
            // Dropped files are added as attachments, in drop order, while the current step is
            // attachments.
            _app.Call(() => _app.Page.updateDefaultStepData("CUR_ACTION", "{\"stepData\":{\"actionName\":\"attachments\"}}"));
            Drop("/tmp/a.pdf", "/tmp/b.pdf");
            Assert.Equal(new[] { "/tmp/a.pdf", "/tmp/b.pdf" }, InstanceData.Instance.AttachmentsData.Select(a => a.Path));

            string firstId = InstanceData.Instance.AttachmentsData[0].Id;
            _app.Call(() => _app.Page.removeAttachment(firstId));
            Assert.Equal(new[] { "/tmp/b.pdf" }, InstanceData.Instance.AttachmentsData.Select(a => a.Path));

            // In the summary step the drop is ignored, leaving only b.pdf.
            _app.Call(() => _app.Page.updateDefaultStepData("CUR_ACTION", "{\"stepData\":{\"actionName\":\"summary\"}}"));
            Drop("/tmp/c.pdf");
            Assert.Single(InstanceData.Instance.AttachmentsData);
            InstanceData.Instance.AttachmentsData.Clear();
        }

        [Fact]
        public void LogoutClearsTheInstanceData()
        {
            _app.Call(() => _app.Page.updateInstanceData(SignedIn));

            _app.Call(() => _app.Page.logout());

            Assert.Null(InstanceData.Instance.authData);
            // requestId is reset to an empty string, not to null.
            Assert.Equal("", InstanceData.Instance.requestId);
        }

        [Fact]
        public void OpenUrlInDefaultBrowserOpensOnlyWebAddresses()
        {
            _app.Call(() => _app.Page.openUrlInDefaultBrowser("file:///bin/sh"));

            string log;
            // FileShare.ReadWrite lets the log be read while the running program may still hold it
            // open for writing.
            using (StreamReader reader = new StreamReader(new FileStream(Path.Combine(AppFixture.BinDirectory, "WirtualnaDrukarka.log"), FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
            {
                log = reader.ReadToEnd();
            }
            Assert.Contains("url is not an http(s) address: file:///bin/sh", log);
        }

        [Fact]
        public void ExitClosesTheWindowAndDeletesTheJobsFiles()
        {
            MainForm form = _app.Form;
            // The paths are read before exit, while the controller still describes this job.
            string printed = VirtualPrinterController.Instance.PdfFilePath;
            string pageImage = VirtualPrinterController.Instance.PdfProperties.PagesProperties[0].PageImagePath;
            Assert.True(File.Exists(printed) && File.Exists(pageImage));

            _app.Call(() => _app.Page.exit());

            Assert.True(form.IsDisposed);
            Assert.False(File.Exists(printed));
            Assert.False(File.Exists(pageImage));
        }
    }
}
