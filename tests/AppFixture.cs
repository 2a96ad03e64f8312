using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using iTextSharp.text;
using iTextSharp.text.pdf;
using WirtualnaDrukarka.Communication;
using WirtualnaDrukarka.DataStorage;
using WirtualnaDrukarka.GUI;
using Xunit;

namespace WirtualnaDrukarka.Tests
{
    [CollectionDefinition("App")]
    public class AppCollection : ICollectionFixture<AppFixture> { }

    /// <summary>
    /// Starts the stand-in service, and the program as the virtual printer does (its Main with a
    /// copy of a printed PDF), so that its window and the page's WebCommunication can be driven.
    /// </summary>
    public class AppFixture : IDisposable
    {
        public static readonly string BinDirectory = AppDomain.CurrentDomain.BaseDirectory;
        public static readonly string Outbox = Path.Combine(BinDirectory, "outbox");

        // Printed content on every page of a test document, in mm from each edge.
        public const float Left = 20, Right = 15, Top = 25, Bottom = 30;

        private readonly Process _service;
        private MainForm _form;

        public AppFixture()
        {
            _service = Process.Start(new ProcessStartInfo("mono", "ChannelVpnaServer.exe")
            {
                WorkingDirectory = BinDirectory,
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            });
            _service.BeginOutputReadLine();
            _service.BeginErrorReadLine();
            for (int i = 0; i < 100 && !Listening(); i++)
            {
                Thread.Sleep(200);
            }
            if (_service.HasExited)
            {
                throw new InvalidOperationException("The stand-in service did not start: is port 8088 taken?");
            }
            // Started first: under Mono the SOAP client reads the entry assembly's configuration.
            Assert.NotNull(Form);
        }

        private static bool Listening()
        {
            try
            {
                using (new TcpClient("127.0.0.1", 8088)) { return true; }
            }
            catch (SocketException) { return false; }
        }

        /// <summary>
        /// The running window; a new run of the program starts when the last one was closed.
        /// </summary>
        public MainForm Form
        {
            get
            {
                if (_form == null || _form.IsDisposed)
                {
                    _form = Start(CreatePdf(Path.Combine(NewDirectory(), "printed.pdf"), 1));
                }
                return _form;
            }
        }

        public WebCommunication Page
        {
            get { return (WebCommunication)Form.WebBrowser.ObjectForScripting; }
        }

        /// <summary>
        /// Runs on the window's thread, as the page's calls do.
        /// </summary>
        public T Call<T>(Func<T> call)
        {
            return (T)Form.Invoke(call);
        }

        public void Call(Action call)
        {
            Form.Invoke(call);
        }

        public static MainForm Start(string pdfPath)
        {
            VPApplication.Instance.ApplicationUrls.ConfigurationPage = null;
            Thread thread = new Thread(() => AppDomain.CurrentDomain.ExecuteAssembly(
                typeof(MainForm).Assembly.Location, new[] { pdfPath }));
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            for (int i = 0; i < 600; i++)
            {
                // The configuration is the last thing that Load fetches before it navigates.
                MainForm form = VPApplication.Instance.ApplicationUrls.ConfigurationPage == null ? null
                    : Application.OpenForms.OfType<MainForm>().FirstOrDefault(f => !f.IsDisposed);
                if (form != null)
                {
                    form.Invoke(new Action(() => { }));
                    return form;
                }
                Thread.Sleep(100);
            }
            throw new TimeoutException("The program did not start: see WirtualnaDrukarka.log");
        }

        private static readonly string TestDirectory = Path.Combine(Path.GetTempPath(), "wd-tests");

        public static string NewDirectory()
        {
            string directory = Path.Combine(TestDirectory, Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(directory);
            return directory;
        }

        private static float Mm(float mm)
        {
            return mm * 72f / 25.4f;
        }

        /// <summary>
        /// An A4 PDF whose pages are a black box at the Left, Right, Top and Bottom margins, or
        /// blank pages.
        /// </summary>
        public static string CreatePdf(string path, int pages, bool blank = false)
        {
            using (FileStream file = new FileStream(path, FileMode.Create))
            {
                WritePdf(file, pages, blank);
            }
            return path;
        }

        private static void WritePdf(Stream file, int pages, bool blank)
        {
            Document document = new Document(PageSize.A4);
            PdfWriter writer = PdfWriter.GetInstance(document, file);
            document.Open();
            for (int page = 0; page < pages; page++)
            {
                document.NewPage();
                writer.PageEmpty = false;
                if (!blank)
                {
                    float width = PageSize.A4.Width, height = PageSize.A4.Height;
                    writer.DirectContent.Rectangle(Mm(Left), Mm(Bottom), width - Mm(Left + Right), height - Mm(Top + Bottom));
                    writer.DirectContent.Fill();
                }
            }
            document.Close();
        }

        public static int PageCount(string pdfPath)
        {
            PdfReader reader = new PdfReader(pdfPath);
            int pages = reader.NumberOfPages;
            reader.Close();
            return pages;
        }

        public void Dispose()
        {
            _service.Kill();
            if (_form != null && !_form.IsDisposed)
            {
                _form.Invoke(new Action(_form.Close));
            }
            Directory.Delete(TestDirectory, true);
        }
    }
}
