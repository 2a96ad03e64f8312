/*
 * Checks the message that WebDocumentPreviewComunication gives the preview page as the form's
 * reader and plugin flags change. The reader is first missing, then found through the registry,
 * then the plugin is reported. A registry key is added for the check and removed afterwards.
 */
using Microsoft.Win32;
using WirtualnaDrukarka.Communication;
using WirtualnaDrukarka.GUI;
using Xunit;

namespace WirtualnaDrukarka.Tests
{
    [Collection("App")]
    public class PdfViewerTests
    {
        private readonly AppFixture _app;

        public PdfViewerTests(AppFixture app)
        {
            _app = app;
        }

        [Fact]
        public void MessageToDisplayFollowsTheReaderAndPluginChecks()
        {
            MainForm form = _app.Form;
            WebDocumentPreviewComunication preview = (WebDocumentPreviewComunication)form.DocumentPreviewBrowser.ObjectForScripting;
            Assert.Equal(AppCommon.GetStringResourceValue("AcrobatReaderNotInstalled"), preview.getMessageToDisplay());

            // Where the reader is missing the check shows a message box, which nothing here closes.
            string createdKey = Registry.LocalMachine.OpenSubKey(@"Software\Adobe") == null ? @"Software\Adobe"
                : Registry.LocalMachine.OpenSubKey(@"Software\Adobe\Acrobat Reader") == null ? @"Software\Adobe\Acrobat Reader" : null;
            // createdKey is the highest key this test adds: Software\Adobe, or only its Acrobat
            // Reader subkey, or null when both exist and nothing is deleted.
            Registry.LocalMachine.CreateSubKey(@"Software\Adobe\Acrobat Reader").Close();
            try
            {
                _app.Call(() => preview.CheckPdfReaderInstalled());
            }
            finally
            {
                if (createdKey != null)
                {
                    Registry.LocalMachine.DeleteSubKeyTree(createdKey);
                }
            }
            Assert.True(form.IsPdfReaderInstalled);
            Assert.Equal(AppCommon.GetStringResourceValue("PdfPluginNotFoundMessage"), preview.getMessageToDisplay());

            // The plugin name is passed as the page would report it.
            _app.Call(() => preview.foundPdfPlugin("Adobe PDF Plug-In"));
            Assert.True(form.IsPdfPluginAvailable);
            Assert.Equal("", preview.getMessageToDisplay());
        }
    }
}
