/*
 * Checks what the shared app fixture's startup leaves behind: a live form, a one-page document
 * loaded into the printer controller, and the configuration page address and page-count limit read
 * into the application singleton.
 */
using WirtualnaDrukarka.DataStorage;
using WirtualnaDrukarka.VirtualPrinterDriver;
using Xunit;

namespace WirtualnaDrukarka.Tests
{
    [Collection("App")]
    public class StartTests
    {
        private readonly AppFixture _app;

        public StartTests(AppFixture app)
        {
            _app = app;
        }

        [Fact]
        public void StartLoadsTheDocumentAndTheConfiguration()
        {
            Assert.False(_app.Form.IsDisposed);
            Assert.Equal(1, VirtualPrinterController.Instance.PdfProperties.PagesQuantity);
            Assert.Equal("http://127.0.0.1:8088/vpna/configuration", VPApplication.Instance.ApplicationUrls.ConfigurationPage);
            Assert.Equal(100, VPApplication.Instance.PdfValidationRules.MaxPageCount);
        }
    }
}
