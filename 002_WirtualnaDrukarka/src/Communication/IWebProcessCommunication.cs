using System.Linq;

namespace WirtualnaDrukarka.Communication
{
    /// <summary>
    /// Interface for passing commands from plugin to driver
    /// </summary>
    internal interface IWebProcessCommunication
    {
        /// <summary>
        /// Called when current step changes to step Preview.
        /// Shows/Hide PDF document preview.
        /// </summary>
        /// <param name="display">True - display. False - hide.</param>
        void displayDocumentPreview(bool display);

        /// <summary>
        /// Called when all required data is provided and Cover page needs to be generated.
        /// </summary>
        /// <param name="coverPageData">Json string with necessary data.</param>
        void generateCoverPageAndDisplay(string coverPageData);

        /// <summary>
        /// Called when all required data is provided and document is ready to print.
        /// </summary>
        /// <param name="documentConfigData">
        /// Json string with necessary data.
        /// </param>
        void sendDocumentForPrinting(string documentConfigData);

        /// <summary>
        /// Opens url in default web browser
        /// </summary>
        /// <param name="url">Url string</param>
        void openUrlInDefaultBrowser(string url);

        /// <summary>
        /// Clears authentication data and opens authentication step
        /// </summary>
        void logout();

        /// <summary>
        /// Closes the dialog
        /// </summary>
        void exit();
    }
}
