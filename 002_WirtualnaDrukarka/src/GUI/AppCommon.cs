/*
 * Static helpers shared by the GUI: version checks, error message boxes, an online check through
 * wininet, HTML loaded from the strings resource, and WebBrowser setup. Both version checks
 * compare the entry assembly's version with strings held by VPApplication.Instance, so those
 * strings must be loaded before either check is called. A preview first calls SetupWebBrowser,
 * then either navigates to GetPDFOpeningUrl or pushes markup through SetBrowserHtml.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.Resources;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using WirtualnaDrukarka.DataStorage;
using WirtualnaDrukarka.Log;
using WirtualnaDrukarka.Resources;

namespace WirtualnaDrukarka.GUI
{
    public class AppCommon
    {
        /// <summary>
        /// Native wininet call: the out argument receives connection flags, and the second argument
        /// is reserved and passed as 0.
        /// </summary>
        [DllImport("wininet.dll", EntryPoint = "InternetGetConnectedState")]
        private static extern bool InternetGetConnectedState(out int Description, int ReservedValue);
        public static bool IsNewerVersionRequired()
        {
            Version currentVersion = Assembly.GetEntryAssembly().GetName().Version;
            Version criticalVersion = new Version(VPApplication.Instance.CriticalAppVersion);

            Logger.GetLog().Info(string.Format("Current app version: {0}, minimal required app version: {1}", currentVersion, criticalVersion));

            return currentVersion < criticalVersion;
        }

        public static bool IsNewerVersionRecomended()
        {
            // When no recommended version is set, the method returns false before reaching the
            // Version constructor.
            if (VPApplication.Instance.RecommendedAppVersion == null)
            {
                return false;
            }

            Version currentVersion = Assembly.GetEntryAssembly().GetName().Version;
            Version recommendedVersion = new Version(VPApplication.Instance.RecommendedAppVersion);

            return currentVersion < recommendedVersion;
        }

        public static void ShowNativeErrorMessage(Exception ex)
        {
            MessageBox.Show(strings.GlobalExceptionErrorDescription,
                strings.GlobalExceptionErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static void ShowNativeErrorMessage(string message)
        {
            MessageBox.Show(message,
                strings.GlobalExceptionErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static void ShowNativeDebugMessage(string message)
        {
        }

        /// <summary>
        /// Uruchomienie podglądu dokumentu w systemowym programie do otwierania plików pdf.
        /// </summary>
        /// <param name="pdfFilePath">Ścieżka do pliku z podglądem dokumentu (pdf)</param>
        public static void ShowDocumentPreviewExternal(string pdfFilePath)
        {
            // Null or empty paths are ignored; otherwise the shell opens the file with the program
            // associated with its extension.
            if (!string.IsNullOrEmpty(pdfFilePath))
            {
                System.Diagnostics.Process.Start(pdfFilePath);
            }
        }

        public static bool IsConnectedToInternet()
        {
            int Desc = 0;
            return InternetGetConnectedState(out Desc, 0);
        }

        public static string GetPDFOpeningParameters()
        {
            // A URL fragment of PDF open parameters that hides the viewer's toolbar, navigation
            // panes, status bar and messages.
            return "#toolbar=0&navpanes=0&statusbar=0&messages=0";
        }

        public static string GetPDFOpeningUrl(string pathToPDFfile)
        {
            // Plain concatenation: "doc.pdf" becomes
            // "doc.pdf#toolbar=0&navpanes=0&statusbar=0&messages=0".
            return pathToPDFfile + GetPDFOpeningParameters();
        }

        public static string GetCheckPdfPluginPageHtmlContent()
        {
            return GetStringResourceValue("CheckForPdfPluginPageHtmlContent");
        }

        public static string GetLoadingPageHtmlContent()
        {
            return GetStringResourceValue("LoadingPageHtmlContent");
        }

        public static string GetStringResourceValue(string name)
        {
            // A null or empty name returns an empty string; a name with no resource entry gets
            // null from GetString.
            if (String.IsNullOrEmpty(name))
            {
                return String.Empty;
            }
            else
            {
                return GetStringResource().GetString(name);
            }
        }

        public static ResourceManager GetStringResource()
        {
            // A new manager over the same resource set as the generated strings class; each lookup
            // resolves against the current UI culture.
            return new ResourceManager("WirtualnaDrukarka.Resources.strings", Assembly.GetExecutingAssembly());
        }

        public static void SetupWebBrowser(WebBrowser component)
        {
            // Stops dropped files from navigating the control and hides its context menu; keyboard
            // shortcuts stay enabled.
            component.AllowWebBrowserDrop = false;
            component.IsWebBrowserContextMenuEnabled = false;
            component.WebBrowserShortcutsEnabled = true;
        }

        public static void SetBrowserHtml(WebBrowser component, string html)
        {
            // The control is reset to a blank page and any current document is cleared before the
            // new markup is assigned. Errors while clearing are swallowed, so the DocumentText
            // assignment still runs.
            component.Navigate("about:blank");
            try
            {
                if (component.Document != null)
                {
                    component.Document.Write(string.Empty);
                }
            }
            catch (Exception) { }
            component.DocumentText = html;
        }

        public static bool IsEmptyUrl(string url)
        {
            // Exact, case-sensitive match; null returns false.
            return "about:blank".Equals(url);
        }
    }
}
