/*
 * Tracks two preview capabilities and exposes them to the hosted page: an in-browser PDF plugin
 * reported by page script, and a locally installed reader found in the registry. Both flags start
 * false, and foundPdfPlugin and CheckPdfReaderInstalled are the only places that change them.
 * getMessageToDisplay turns their combination into the text the page shows.
 */
using System;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using Microsoft.Win32;
using WirtualnaDrukarka.Communication.Interface;
using WirtualnaDrukarka.GUI;
using WirtualnaDrukarka.Log;
using WirtualnaDrukarka.Messages;
using WirtualnaDrukarka.Resources;
using WirtualnaDrukarka.VirtualPrinterDriver;

namespace WirtualnaDrukarka.Communication
{
    [ComVisible(true)]
[PermissionSet(SecurityAction.Demand, Name = "FullTrust")]
  
    public class WebDocumentPreviewComunication : IWebDocumentPreviewCommunication
    {
        private MainForm _form;

        private Boolean _isPdfPluginAvailable;
        public Boolean IsPdfPluginAvailable { get { return _isPdfPluginAvailable; } }

        private Boolean _isPdfReaderInstalled;
        public Boolean IsPdfReaderInstalled { get { return _isPdfReaderInstalled; } }

        public WebDocumentPreviewComunication(MainForm form)
        {
            _form = form;
            _isPdfPluginAvailable = false;
            _isPdfReaderInstalled = false;
        }

        public String getMessageToDisplay()
        {
            string messageToDisplay = string.Empty;

            // A reader with the plugin gives an empty message, and a reader without the plugin
            // gives the plugin-not-found text. No reader gives the not-installed text whatever the
            // plugin flag says.
            if (IsPdfReaderInstalled)
            {
                if (!IsPdfPluginAvailable)
                {
                    messageToDisplay = strings.PdfPluginNotFoundMessage;

                }
            }
            else
            {
                messageToDisplay = strings.AcrobatReaderNotInstalled;
            }

            return messageToDisplay;
        }

        public void foundPdfPlugin(string plugin)
        {
            try
            {
                Logger.GetLog().Info("foundPdfPlugin, plugin: " + plugin);
                // Any non-empty plugin name counts as available and loads the current printed PDF
                // into the preview, and an empty name clears the flag. A null name throws, and the
                // exception is caught and queued as an error.
                if (plugin.Length > 0)
                {
                    _isPdfPluginAvailable = true;

                    var filePath = VirtualPrinterController.Instance.PdfFilePath;
                    if (!string.IsNullOrEmpty(filePath))
                    {
                        _form.SetDocumentPreviewFile(filePath);
                    }
                }
                else
                {
                    _isPdfPluginAvailable = false;
                }
            }
            catch (Exception ex)
            {
                Logger.GetLog().Error(ex.Message, ex);
                MessageManager.Instance.AddErrorMessage(new VPMessage(Category.WebInterfaceError, "foundPdfPlugin: " + ex.Message));
            }
        }

        public void CheckPdfReaderInstalled()
        {
            // Looks two key levels down under HKLM\Software, closing each parent key once its
            // child has been opened.
            RegistryKey regSoftware = Registry.LocalMachine.OpenSubKey("Software");
            RegistryKey regAdobe = regSoftware.OpenSubKey("Adobe");
            regSoftware.Close();

            if (regAdobe != null)
            {
                RegistryKey regReader = regAdobe.OpenSubKey("Acrobat Reader");
                regAdobe.Close();
                if (regReader == null)
                {
                    //Acrobat Reader is not installed
                    AppCommon.ShowNativeErrorMessage(strings.AcrobatReaderNotInstalled);
                }
                else
                {
                    regReader.Close();
                    // The flag is only ever set here, and only to true; a missing key shows a
                    // native error dialog and leaves the flag unchanged.
                    _isPdfReaderInstalled = true;
                }
                return;
            }

            AppCommon.ShowNativeErrorMessage(strings.AcrobatReaderNotInstalled);
        }
    }
}
