/*
 * Reacts to the web UI's step changes and prepares the PDF that will be sent. It acts only on step
 * updates with the CUR_ACTION id. Their JSON is parsed once, and the action name then turns the
 * form's attachment drag-and-drop on or off; for the sent action it also empties the shared
 * attachment list. Before the summary step every attachment is validated. Only if all of them pass
 * is the printed PDF joined with them into a new timestamped file, whose path and loaded
 * properties are stored on VirtualPrinterController.
 */
using System;
using System.Linq;
using WirtualnaDrukarka.Communication.Data;
using WirtualnaDrukarka.DataStorage;
using WirtualnaDrukarka.FileManagementTools;
using WirtualnaDrukarka.GUI;
using WirtualnaDrukarka.Messages;
using WirtualnaDrukarka.VirtualPrinterDriver;

namespace WirtualnaDrukarka.Communication
{
    class StepUpdateHandler
    {
        /// <summary>
        /// These names are compared with StepSettings.StepData.ActionName using string.Equals, so a
        /// match must be exact and is case-sensitive.
        /// </summary>
        public const string ATTACHMENTS_ACTION_NAME = "attachments";
        public const string SUMMARY_ACTION_NAME = "summary";
        public const string DOCUMENT_SENT_ACTION_NAME = "documentSent";
        private const string CURRENT_ACTION_STEP_ID = "CUR_ACTION";

        private MainForm _form;
        private AttachmentValidator _attachmentValidator;

        public StepUpdateHandler(MainForm form)
        {
            _form = form;
            _attachmentValidator = new AttachmentValidator();
            if (_form != null)
            {
                // Invalid attachments are reported to the form's error page through this event;
                // with a null form no subscriber is attached.
                _attachmentValidator.handler += form.ShowErrorPageForInvalidAttachment;
            }
        }

        public void HandleUpdateDefaultStepData(string stepId, string defaultData)
        {
            // Other step ids are ignored; both handlers below run for every CUR_ACTION update, and
            // each checks the action name itself.
            if (stepId == CURRENT_ACTION_STEP_ID)
            {
                StepSettings stepSettings = JsonTools.DeserializeStepSettings(defaultData);
                HandleAttachmentsStep(stepSettings);
                HandleDocumentSendStep(stepSettings);
            }
        }

        private void HandleAttachmentsStep(StepSettings stepSettings)
        {
            // Any other action, including a missing name, turns drag-and-drop off, so it stays
            // enabled only while the attachments action is current.
            if (ATTACHMENTS_ACTION_NAME.Equals(stepSettings.StepData.ActionName))
            {
                _form.EnableAttachmentsDragAndDrop();
            }
            else
            {
                _form.DisableAttachmentsDragAndDrop();
            }
        }

        private void HandleDocumentSendStep(StepSettings stepSettings)
        {
            if (DOCUMENT_SENT_ACTION_NAME.Equals(stepSettings.StepData.ActionName))
            {
                // Later steps, including the next summary build, see an empty attachment list
                // after this.
                InstanceData.Instance.AttachmentsData.Clear();
            }
        }

        public void HandleBeforeSummaryStep()
        {
            // If any attachment fails, no new send PDF is built and the earlier PdfToSendPath and
            // its file are left as they were.
            if (ValidateAttachments())
            {
                JoinDocumentAndAttachmentsForSending();
            }
        }

        private bool ValidateAttachments()
        {
            bool allAttachmentsCorrect = true;
            // The loop does not stop at the first failure, so every attachment is validated and
            // gets its Valid flag; the running result is passed in. An empty list returns true.
            foreach (var attachment in InstanceData.Instance.AttachmentsData)
            {
                _attachmentValidator.ValidateAttachment(attachment, allAttachmentsCorrect);
                if (!attachment.Valid)
                {
                    allAttachmentsCorrect = false;
                }
            }
            return allAttachmentsCorrect;
        }

        private void JoinDocumentAndAttachmentsForSending()
        {
            // The earlier send file is deleted first, so a rebuild replaces it instead of adding
            // another file beside it.
            if (VirtualPrinterController.Instance.PdfToSendPath != null)
            {
                FileTools.DeleteFile(VirtualPrinterController.Instance.PdfToSendPath);
                VirtualPrinterController.Instance.PdfToSendPath = null;
            }

            var pdfJoiner = new DocumentPdfJoiner();
            var pdfToSendPath = GetOutputPathForPdfToSend();
            var pdfProperties = VirtualPrinterController.Instance.PdfProperties;
            var attachments = InstanceData.Instance.AttachmentsData;
            var printInfoData = InstanceData.Instance.printInfo;
            var resultPathOnJoining = pdfJoiner.JoinForDocumentSending(pdfToSendPath,
                pdfProperties,
                attachments,
                printInfoData);
            // The path is stored before loading, so on a load failure it still points at the
            // joined file and appears in the queued error message.
            VirtualPrinterController.Instance.PdfToSendPath = resultPathOnJoining;
            try
            {
                VirtualPrinterController.Instance.LoadPdfToSendProperties();
            }
            catch (Exception)
            {
                var message = String.Format("Could not load document to send from path {0}",
                    VirtualPrinterController.Instance.PdfToSendPath);
                MessageManager.Instance.AddErrorMessage(new VPMessage(Category.LoadFile, message));
            }
        }

        private string GetOutputPathForPdfToSend()
        {
            // Builds a sibling of the printed PDF: report.pdf becomes report_tosend_ plus an
            // 18-digit stamp running from year to ten-thousandths of a second, then .pdf, so
            // successive builds get distinct names.
            return FileTools.GetDirectoryPathFromFilePath(VirtualPrinterController.Instance.PdfFilePath) + "\\" +
                   FileTools.GetFileNameWithoutExtension(VirtualPrinterController.Instance.PdfFilePath) +
                   "_tosend_" + DateTime.Now.ToString("yyyyMMddHHmmssffff") + ".pdf";
        }
    }
}
