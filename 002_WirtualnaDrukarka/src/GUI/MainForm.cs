/*
 * Hosts the program's window: the main WebBrowser shows the service's pages, reached through
 * Navigator URLs, and the right-hand browser previews the printed PDF. The constructor gives each
 * browser its own scripting object, so page script calls into WebCommunication or
 * WebDocumentPreviewComunication. It also subscribes to MessageManager so that an error message
 * sends the main browser to the error page. Load prepares the preview and the first page, and
 * closing cleans up the controller's output, InstanceData and MessageManager. The remaining public
 * methods let callers navigate, show previews, pick attachments and switch drag and drop on or
 * off.
 */
using System;
using System.Windows.Forms;
using WirtualnaDrukarka.Communication;
using WirtualnaDrukarka.Communication.Data;
using WirtualnaDrukarka.Log;
using WirtualnaDrukarka.Messages;
using WirtualnaDrukarka.Resources;
using WirtualnaDrukarka.VirtualPrinterDriver;

namespace WirtualnaDrukarka.GUI
{
    /// <summary>
    /// The main window: the service's pages in WebBrowser, which call WebCommunication, and the
    /// embedded document preview, which calls WebDocumentPreviewComunication.
    /// </summary>
    public partial class MainForm : Form
    {
        /// <summary>
        /// Also used by the drop handler to refresh the attachment list shown in the page.
        /// </summary>
        private WebCommunication _webCommunication;
        private WebDocumentPreviewComunication _documentPreviewCommunication;

        public WebBrowser WebBrowser
        {
            get { return this.mainBrowser; }
        }

        public WebBrowser DocumentPreviewBrowser
        {
            get { return this.documentPreviewBrowser; }
        }

        public bool IsPdfPluginAvailable
        {
            get { return _documentPreviewCommunication.IsPdfPluginAvailable; }
        }

        public bool IsPdfReaderInstalled
        {
            get { return _documentPreviewCommunication.IsPdfReaderInstalled; }
        }

        public MainForm()
        {
            InitializeComponent();

            // Both objects receive the form, so they are created after InitializeComponent, once
            // the browsers the form exposes exist.
            _webCommunication = new WebCommunication(this);
            _documentPreviewCommunication = new WebDocumentPreviewComunication(this);

            AppCommon.SetupWebBrowser(this.mainBrowser);
            AppCommon.SetupWebBrowser(this.documentPreviewBrowser);
            // ObjectForScripting is the object page script reaches as window.external, and each
            // browser gets a different one.
            this.mainBrowser.ObjectForScripting = _webCommunication;
            this.documentPreviewBrowser.ObjectForScripting = _documentPreviewCommunication;

            MessageManager.Instance.handler += MessageManager_Handler;
        }

        /// <summary>
        /// Loads the printed document, checks the versions with the service, then fetches the
        /// configuration and shows the configuration page; a failure closes the window.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            try
            {
                VirtualPrinterController.Instance.LoadPdfProperties();
                // The preview browser first gets the plugin-check page, with its FILE placeholder
                // replaced by the opening URL of the printed PDF.
                AppCommon.SetBrowserHtml(this.documentPreviewBrowser, AppCommon.GetCheckPdfPluginPageHtmlContent()
                    .Replace("FILE", AppCommon.GetPDFOpeningUrl(VirtualPrinterController.Instance.PdfFilePath)));

                WebServiceController.Instance.GetAppVersion();
                // When a newer version is required, the update page is shown and the configuration
                // is never fetched.
                if (AppCommon.IsNewerVersionRequired())
                {
                    NavigateToPage(Navigator.GetUrl(Navigator.NavigationPage.UpdateRequiredPage));
                    return;
                }

                WebServiceController.Instance.GetAppConfiguration();
                NavigateToPage(Navigator.GetUrl(Navigator.NavigationPage.ProductConfigurationPage));
            }
            catch (Exception ex)
            {
                // Any failure while loading is logged and shown in a native message box. Close
                // then ends the program, since this form is the one Application.Run waits on.
                Logger.GetLog().Error(ex.Message, ex);
                AppCommon.ShowNativeErrorMessage(strings.ApplicationStartError + ex.Message);
                Close();
            }
        }

        private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Runs however the window closes, including the Close after a failed load.
            VirtualPrinterController.Instance.CleanUpInstanceOutput();
            InstanceData.CleanUp();
            MessageManager.CleanUp();
        }

        private void MessageManager_Handler(Messages.Type messageType)
        {
            // Only errors change the page; other message types are ignored here.
            if (messageType == Messages.Type.Error)
            {
                NavigateToPage(Navigator.GetUrl(Navigator.NavigationPage.ErrorPage));
            }
        }

        public void NavigateToPage(string url)
        {
            Logger.GetLog().Info("Navigating to " + url);
            this.mainBrowser.Navigate(url);
        }

        public void SetDocumentPreviewFile(string pdfFilePath)
        {
            this.documentPreviewBrowser.Navigate(AppCommon.GetPDFOpeningUrl(pdfFilePath));
        }

        public void ShowDocumentPreviewWindow(string pdfFilePath)
        {
            // Each call opens a new window owned by this form, so two calls show two previews, and
            // both close with the main window.
            DocumentPreviewForm previewForm = new DocumentPreviewForm();
            previewForm.SetPdf(pdfFilePath);
            previewForm.Show(this);
        }

        /// <summary>
        /// Returns the chosen files, or null when the dialog is cancelled.
        /// </summary>
        public string[] ShowAddAttachmentDialog()
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Multiselect = true;
                return dialog.ShowDialog(this) == DialogResult.OK ? dialog.FileNames : null;
            }
        }

        public void EnableAttachmentsDragAndDrop()
        {
            // Unsubscribing first keeps repeated calls from attaching the handlers twice, which
            // would add each dropped file twice.
            DisableAttachmentsDragAndDrop();
            this.AllowDrop = true;
            this.DragEnter += MainForm_DragEnter;
            this.DragDrop += MainForm_DragDrop;
        }

        public void DisableAttachmentsDragAndDrop()
        {
            this.AllowDrop = false;
            this.DragEnter -= MainForm_DragEnter;
            this.DragDrop -= MainForm_DragDrop;
        }

        private void MainForm_DragEnter(object sender, DragEventArgs e)
        {
            // Only file drops are accepted; for anything else the effect is None and no drop
            // happens.
            e.Effect = e.Data.GetDataPresent(DataFormats.FileDrop) ? DragDropEffects.Copy : DragDropEffects.None;
        }

        private void MainForm_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                // Files are added one at a time, so if one fails, those before it stay added, the
                // list is not refreshed, and an error message is queued instead.
                foreach (string filePath in (string[])e.Data.GetData(DataFormats.FileDrop))
                {
                    InstanceData.Instance.AddAttachment(filePath);
                }
                _webCommunication.refreshAttachmentsList();
            }
            catch (Exception ex)
            {
                Logger.GetLog().Error(ex.Message, ex);
                MessageManager.Instance.AddErrorMessage(new VPMessage(Category.AddAttachmentFile, ex.Message));
            }
        }

        /// <summary>
        /// The message is already in MessageManager; the error page shows it.
        /// </summary>
        public void ShowErrorPageForInvalidAttachment(AttachmentProcessingError error)
        {
            NavigateToPage(Navigator.GetUrl(Navigator.NavigationPage.ErrorPage));
        }
    }
}
