/*
 * Exercises the web service controller through the process-wide singletons. Each test puts
 * credentials and the PDF path on those singletons, calls the controller, then checks the
 * singletons' updated fields, the returned file path, or the files that reached the fixture's
 * outbox. Failures from the service come back as WebServiceException, whose message carries the
 * reason.
 */
using System.IO;
using System.Linq;
using WirtualnaDrukarka.Communication;
using WirtualnaDrukarka.Communication.Data;
using WirtualnaDrukarka.DataStorage;
using WirtualnaDrukarka.VirtualPrinterDriver;
using Xunit;

namespace WirtualnaDrukarka.Tests
{
    [Collection("App")]
    public class WebServiceTests
    {
        /// <summary>
        /// Full print request with delivery quality, print parameters and recipient address, shared
        /// by the cover-page and send tests.
        /// </summary>
        public const string PrintConfiguration = "{\"printConfiguration\":{\"deliveryQuality\":\"standard\"," +
            "\"printParams\":{\"shippingType\":\"letter\",\"trackingType\":\"none\",\"printColor\":\"bw\",\"printMode\":\"simplex\",\"addCoverPage\":\"1\",\"fileName\":\"printed.pdf\"}," +
            "\"recipientAddress\":{\"firstName\":\"Anna\",\"surname\":\"Nowak\",\"street\":\"Polna\",\"houseNr\":\"1\",\"city\":\"Krakow\",\"postalCode\":\"30-001\",\"countryCode\":\"PL\"}}}";

        private readonly AppFixture _app;

        public WebServiceTests(AppFixture app)
        {
            _app = app;
        }

        /// <summary>
        /// Replaces the process-wide authentication data, so every later controller call uses these
        /// credentials until the next SignIn, including calls from other tests in the same
        /// collection.
        /// </summary>
        private static void SignIn(string login, string password)
        {
            InstanceData.Instance.authData = new AuthenticationData { login = login, password = password };
        }

        [Fact]
        public void VersionsUrlsAndRulesComeFromTheService()
        {
            // These values are cleared or set to -1 first, so the asserts below can only pass if
            // the two service calls overwrite them instead of leaving the values from startup.
            VPApplication.Instance.CriticalAppVersion = null;
            VPApplication.Instance.ApplicationUrls.StatusPage = null;
            VPApplication.Instance.PdfValidationRules.MarginLeft.Min = -1;

            WebServiceController.Instance.GetAppVersion();
            WebServiceController.Instance.GetAppConfiguration();

            Assert.Equal("1.0.0.0", VPApplication.Instance.CriticalAppVersion);
            Assert.Equal("1.0.0.0", VPApplication.Instance.RecommendedAppVersion);
            Assert.Equal("http://127.0.0.1:8088/vpna/status", VPApplication.Instance.ApplicationUrls.StatusPage);
            DocumentValidationRules rules = VPApplication.Instance.PdfValidationRules;
            Assert.Equal(10485760, rules.MaxFileSize);
            Assert.Equal(209f, rules.DocumentWidth.Min);
            Assert.Equal(298f, rules.DocumentHeight.Max);
            Assert.Equal(5f, rules.MarginLeft.Min);
        }

        [Fact]
        public void GenerateCoverPageWritesTheServicesPdf()
        {
            Assert.NotNull(_app.Form);
            SignIn("jan.kowalski", "tajne123");

            // The returned path must name a one-page PDF with the CoverPage_ prefix, placed
            // directly in the printer controller's output directory.
            string coverPage = WebServiceController.Instance.GenerateCoverPage(PrintConfiguration);

            Assert.StartsWith("CoverPage_", Path.GetFileName(coverPage));
            Assert.Equal(VirtualPrinterController.Instance.OutputDirectory, Path.GetDirectoryName(coverPage));
            Assert.Equal(1, AppFixture.PageCount(coverPage));
        }

        [Fact]
        public void SendToPrintDeliversTheDocumentAndFollowsTheDemoFlag()
        {
            string toSend = AppFixture.CreatePdf(Path.Combine(AppFixture.NewDirectory(), "tosend.pdf"), 2);
            // SendToPrint sends whatever file PdfToSendPath names, so a fresh two-page PDF lets
            // the outbox check below find the delivered copies by their exact bytes.
            VirtualPrinterController.Instance.PdfToSendPath = toSend;

            // Demo credentials set the demo flag, and the regular account used next clears it
            // again, so the flag follows the latest send rather than staying set.
            SignIn("demo", "demo");
            WebServiceController.Instance.SendToPrint(PrintConfiguration);
            Assert.True(InstanceData.Instance.demo);

            SignIn("jan.kowalski", "tajne123");
            WebServiceController.Instance.SendToPrint(PrintConfiguration);
            Assert.False(InstanceData.Instance.demo);

            byte[] sent = File.ReadAllBytes(toSend);
            // Both sends deliver the document, demo included; other tests can add their own PDFs
            // to the outbox, so the check counts only the files whose bytes equal this document.
            Assert.Equal(2, Directory.GetFiles(AppFixture.Outbox, "*.pdf").Count(f => File.ReadAllBytes(f).SequenceEqual(sent)));
        }

        [Fact]
        public void ServiceErrorsAndIncompleteRequestsThrow()
        {
            VirtualPrinterController.Instance.PdfToSendPath = AppFixture.CreatePdf(Path.Combine(AppFixture.NewDirectory(), "tosend.pdf"), 1);
            SignIn("jan.kowalski", "wrong");
            // With a wrong password, the service's refusal text reaches the exception message.
            WebServiceException refused = Assert.Throws<WebServiceException>(() => WebServiceController.Instance.SendToPrint(PrintConfiguration));
            Assert.Contains("Unknown user or wrong password", refused.Message);

            SignIn("jan.kowalski", "tajne123");
            // An empty printConfiguration fails at building the recipient address, and the
            // controller throws with this exact message.
            WebServiceException incomplete = Assert.Throws<WebServiceException>(() => WebServiceController.Instance.GenerateCoverPage("{\"printConfiguration\":{}}"));
            Assert.Equal("Failed to create recipient address", incomplete.Message);
        }
    }
}
