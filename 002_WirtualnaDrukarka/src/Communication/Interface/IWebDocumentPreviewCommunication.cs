/*
 * Declares the PDF preview contract: plugin availability, the message to display, and PDF reader
 * detection.
 */
namespace WirtualnaDrukarka.Communication.Interface
{
    internal interface IWebDocumentPreviewCommunication
    {
        bool IsPdfPluginAvailable
        { get; }

        string getMessageToDisplay();

        void foundPdfPlugin(string plugin);

        void CheckPdfReaderInstalled();
    }
}
