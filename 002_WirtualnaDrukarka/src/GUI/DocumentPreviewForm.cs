/*
 * Shows either a PDF file or an HTML message in a docked WebBrowser. Callers set the content with
 * SetPdf or SetMessage before the form loads, because the Load handler reads it only once. A path
 * takes precedence over a message, and with neither the browser stays empty.
 */
using System;
using System.Windows.Forms;
using log4net.Util;
using WirtualnaDrukarka.Log;
using WirtualnaDrukarka.Messages;
using WirtualnaDrukarka.Resources;

namespace WirtualnaDrukarka.GUI
{
    public partial class DocumentPreviewForm : Form
    {
        private string _pathToPDFfile;
        private string _message;

        public string DocumentPreviewPath
        {
            get
            {
                return this._pathToPDFfile;
            }
        }

        public DocumentPreviewForm()
        {
            InitializeComponent();
        }

        public void SetPdf(string pathToPdfFile)
        {
            this._pathToPDFfile = pathToPdfFile;
        }

        public void SetMessage(string message)
        {
            this._message = message;
        }

        private void DocumentPreviewForm_Load(object sender, EventArgs e)
        {
            try
            {
                SetupWebBrowser();

                if (!string.IsNullOrEmpty(this._pathToPDFfile))
                {
                    SetDocumentPreviewFile();
                }
                else if (!string.IsNullOrEmpty(this._message))
                {
                    AppCommon.SetBrowserHtml(this.fullDocumentPreview, this._message);
                }
            }
            catch (Exception ex)
            {
                // Any failure is logged and queued in MessageManager as a PDFPreviewError error,
                // which fires its handler; then the form closes itself.
                Logger.GetLog().Error(ex.Message, ex);

                MessageManager.Instance.AddErrorMessage(new VPMessage(Category.PDFPreviewError, ex.Message));
                Close();
            }
        }

        private void SetupWebBrowser()
        {
            AppCommon.SetupWebBrowser(this.fullDocumentPreview);
        }

        private void SetDocumentPreviewFile()
        {
            // Navigates to the path with the viewer parameters appended, for example
            // "a.pdf#toolbar=0&…", so the viewer opens without its toolbar.
            this.fullDocumentPreview.Navigate(AppCommon.GetPDFOpeningUrl(this._pathToPDFfile));
        }
    }
}
