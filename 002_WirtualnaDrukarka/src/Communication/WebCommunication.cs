/*
 * Serves as the script-callable bridge between the hosted web pages and the desktop side. Getters
 * return JSON strings read from stored settings, and updaters persist what the page sends. Most
 * methods catch every exception, log it and queue a message in MessageManager instead of throwing,
 * so on failure the page gets an empty string or 0. Step updates go on to StepUpdateHandler, and
 * getDocumentPageCount first has it rebuild the send PDF. Preview and send files are derived from
 * VirtualPrinterController.Instance.PdfFilePath, and attachments come from the InstanceData
 * singleton. Printing runs on a worker thread that reports back by navigating the browser.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Threading;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using WirtualnaDrukarka.Communication.Data;
using InstanceData = WirtualnaDrukarka.Communication.Data.InstanceData;
using WirtualnaDrukarka.DataStorage;
using WirtualnaDrukarka.GUI;
using WirtualnaDrukarka.Log;
using WirtualnaDrukarka.Messages;
using System.Linq;
using WirtualnaDrukarka.VirtualPrinterDriver;
using System;
using WirtualnaDrukarka.FileManagementTools;

namespace WirtualnaDrukarka.Communication
{
    /// <summary>
    /// ComVisible exposes the public methods to COM, which a page hosted in a WinForms WebBrowser
    /// needs in order to call them from script.
    /// </summary>
    [ComVisible(true)]
[PermissionSet(SecurityAction.Demand, Name = "FullTrust")]
  
    public class WebCommunication : IWebDataCommunication, IWebProcessCommunication
    {
        private MainForm _form;
        private StepUpdateHandler _stepUpdateHandler;
        /// <summary>
        /// Used only for the preview joins; the send join in StepUpdateHandler creates its own
        /// joiner.
        /// </summary>
        private DocumentPdfJoiner _pdfJoiner;

        public WebCommunication(MainForm form)
        {
            _form = form;
            _stepUpdateHandler = new StepUpdateHandler(_form);
            _pdfJoiner = new DocumentPdfJoiner();
        }

        //Kanał danych

        public string getDefaultAuthData()
        {
            // Starts empty, so a read failure hands the page an empty string rather than null.
            string authDataJson = "";
            try
            {
                Logger.GetLog().Info("getDefaultAuthData");
                authDataJson = SettingsExtensions.ReadUserCredentials();
            }
            catch (Exception ex)
            {
                Logger.GetLog().Error(ex.Message, ex);
                MessageManager.Instance.AddErrorMessage(new VPMessage(Category.WebInterfaceError, ex.Message));
            }
            return authDataJson;
        }

        public void updateDefaultAuthData(string defaultData)
        {
            try
            {
                Logger.GetLog().Info("updateDefaultAuthData, defaultData ");
                SettingsExtensions.SaveUserCredentials(defaultData);
            }
            catch (Exception ex)
            {
                Logger.GetLog().Error(ex.Message, ex);
                MessageManager.Instance.AddErrorMessage(new VPMessage(Category.WebInterfaceError, ex.Message));
            }
        }

        public string getDefaultSettings()
        {
            string userSettingsJson = "";
            try
            {
                Logger.GetLog().Info("getDefaultSettings");
                userSettingsJson = SettingsExtensions.ReadUserSettingsAsJsonString();
                Logger.GetLog().Debug("userSettings: " + userSettingsJson);
            }
            catch (Exception ex)
            {
                Logger.GetLog().Error(ex.Message, ex);
                MessageManager.Instance.AddErrorMessage(new VPMessage(Category.WebInterfaceError, ex.Message));
            }
            return userSettingsJson;
        }

        public void updateDefaultSettings(string defaultSettings)
        {
            try
            {
                Logger.GetLog().Info("updateDefaultSettings, defaultSettings: " + defaultSettings);
                // Null or empty input, a body without a settings key and an empty settings object
                // all end in the same SaveUserSetting(null, null) call.
                if (String.IsNullOrEmpty(defaultSettings))
                {
                    SettingsExtensions.SaveUserSetting(null, null);
                }
                else
                {
                    Dictionary<String, Object> settingsDictionary = JsonConvert.DeserializeObject<Dictionary<String, Object>>(defaultSettings);
                    if (settingsDictionary != null && settingsDictionary.ContainsKey("settings"))
                    {
                        // The cast assumes settings is a JSON object; any other shape throws, and
                        // the exception is caught and queued below.
                        var settingsToSave = (JObject)settingsDictionary["settings"];

                        if (settingsToSave.Count == 0)
                        {
                            SettingsExtensions.SaveUserSetting(null, null);
                        }
                        else
                        {
                            foreach (var setting in settingsToSave)
                            {
                                // The key is lower-cased before comparing, so saveAuthData or
                                // SAVEAUTHDATA also match.
                                if (setting.Key.ToLower().Equals("saveauthdata"))
                                {
                                    // The JToken-to-bool conversion throws for a value that is not
                                    // boolean; settings already saved earlier in this loop stay
                                    // saved.
                                    if ((Boolean)setting.Value) //if authData should be saved
                                    {
                                        // With no authData in memory nothing is written here, so
                                        // stored credentials are left unchanged.
                                        if (InstanceData.Instance.authData != null)
                                        {
                                            JObject authDataDictionary = new JObject();
                                            authDataDictionary.Add("login", InstanceData.Instance.authData.login);
                                            authDataDictionary.Add("password", InstanceData.Instance.authData.password);

                                            JObject singleAuthDataDictionary = new JObject();
                                            singleAuthDataDictionary.Add("authData", authDataDictionary);

                                            // Stored as {"authData":{"login":…,"password":…}}, the
                                            // shape getDefaultAuthData later hands back unchanged.
                                            SettingsExtensions.SaveUserCredentials(JsonConvert.SerializeObject(singleAuthDataDictionary));
                                        }
                                    }
                                    else
                                    {
                                        SettingsExtensions.SaveUserCredentials(null);
                                    }
                                }
                                // Every key, including the saveauthdata flag, is also saved as a
                                // plain setting using the text form of its value; for example
                                // {"settings":{"copies":2}} saves key copies with value 2.
                                SettingsExtensions.SaveUserSetting(setting.Key.ToString(), setting.Value.ToString());
                            }
                        }
                    }
                    else
                    {
                        SettingsExtensions.SaveUserSetting(null, null);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.GetLog().Error(ex.Message, ex);
                MessageManager.Instance.AddErrorMessage(new VPMessage(Category.WebInterfaceError, ex.Message));
            }
        }


        public String getDefaultStepData(String stepId, Boolean returnSettings)
        {
            try
            {
                Logger.GetLog().Info("getDefaultStepData, stepId: " + stepId + ", returnSettings: " + returnSettings);
                // With returnSettings false the stored step JSON is returned as is; otherwise it
                // is merged with the user settings JSON.
                var stepDataAsJson = SettingsExtensions.ReadSettingsForStep(stepId);
                if (!returnSettings)
                {
                    return stepDataAsJson;
                }
                var userSettingsJson = SettingsExtensions.ReadUserSettingsAsJsonString();
                var stepAndSettingsDataAsJson = JsonTools.CombineSettingsData(stepDataAsJson, userSettingsJson);

                Logger.GetLog().Debug("stepAndSettingsDataAsJson: " + stepAndSettingsDataAsJson);
                return stepAndSettingsDataAsJson;
            }
            catch (Exception ex)
            {
                Logger.GetLog().Error(ex.Message, ex);
                MessageManager.Instance.AddErrorMessage(new VPMessage(Category.WebInterfaceError, ex.Message));
                // On any failure the page receives an empty string.
                return "";
            }
        }


        public void updateDefaultStepData(String stepId, String defaultData)
        {
            try
            {
                Logger.GetLog().Debug("updateDefaultStepData, stepId: " + stepId + ", defaultData: " + defaultData);
                // The data is persisted before the handler runs, so if the handler throws the
                // error is queued but the step data stays saved.
                SettingsExtensions.SaveSettingsForStep(stepId, defaultData);
                _stepUpdateHandler.HandleUpdateDefaultStepData(stepId, defaultData);
            }
            catch (Exception ex)
            {
                Logger.GetLog().Error(ex.Message, ex);
                MessageManager.Instance.AddErrorMessage(new VPMessage(Category.WebInterfaceError, ex.Message));
            }
        }

        public void updateInstanceData(string defaultData)
        {
            try
            {
                Logger.GetLog().Debug("updateInstanceData");
                // Updates the InstanceData singleton that updateDefaultSettings, the attachment
                // methods and the PDF joins read from.
                InstanceData.Instance.UpdateFromJsonString(defaultData);
            }
            catch (Exception ex)
            {
                Logger.GetLog().Error(ex.Message, ex);
                MessageManager.Instance.AddErrorMessage(new VPMessage(Category.WebInterfaceError, ex.Message));
            }
        }

        public string getStatusInfo()
        {
            String statusInfo = "";
            try
            {
                Logger.GetLog().Info("getStatusInfo");
                // Returns MessageManager's last message as JSON; most methods here report failures
                // only by queuing messages there.
                statusInfo = MessageManager.Instance.GetLastMessageJson();
                Logger.GetLog().Debug("statusInfo: " + statusInfo);
            }
            catch (Exception ex)
            {
                Logger.GetLog().Error(ex.Message, ex);
                MessageManager.Instance.AddErrorMessage(new VPMessage(Category.WebInterfaceError, ex.Message));
            }
            return statusInfo;
        }

        public int getDocumentPageCount()
        {
            int pageCount = 0;
            try
            {
                // Each call rebuilds the send PDF, deleting the earlier file, when all attachments
                // are valid; with an invalid attachment no rebuild happens.
                _stepUpdateHandler.HandleBeforeSummaryStep();
                // Null properties mean no send PDF has been loaded, and 0 is returned; any
                // exception also leaves 0.
                if (VirtualPrinterController.Instance.PdfToSendProperties != null)
                {
                    Logger.GetLog().Info("getDocumentPageCount");
                    pageCount = VirtualPrinterController.Instance.PdfToSendProperties.PagesQuantity;
                    Logger.GetLog().Debug("pageCount: " + pageCount);
                }
                else
                {
                    Logger.GetLog().Debug("pdf to send was not created, returning pageCount 0");
                    return pageCount;
                }
            }
            catch (Exception ex)
            {
                Logger.GetLog().Error(ex.Message, ex);
                MessageManager.Instance.AddErrorMessage(new VPMessage(Category.WebInterfaceError, ex.Message));
            }
            return pageCount;
        }

        public void displayDocumentPreview(Boolean display)
        {
            try
            {
                Logger.GetLog()
                    .Info("displayDocumentPreview, display: " + display);

                AppCommon.ShowNativeDebugMessage(
                    "Call: displayDocumentPreview\n" +
                    "display: " + (display ? "true" : "false"));

                // Shows or hides the embedded preview. When showing with no browser PDF plugin but
                // with a reader installed, the original printed PDF is also opened externally, not
                // the joined preview.
                _form.DocumentPreviewBrowser.Visible = display;
                if (display && !_form.IsPdfPluginAvailable && _form.IsPdfReaderInstalled)
                {
                    AppCommon.ShowDocumentPreviewExternal(VirtualPrinterController.Instance.PdfFilePath);
                }
            }
            catch (Exception ex)
            {
                Logger.GetLog().Error(ex.Message, ex);
                MessageManager.Instance.AddErrorMessage(new VPMessage(Category.WebInterfaceError, ex.Message));
            }
        }

        public void generateCoverPageAndDisplay(string configData)
        {
            try
            {
                Logger.GetLog().Info("generateCoverPageAndDisplay, configData: " + configData);

                AppCommon.ShowNativeDebugMessage("CALL: generateCoverPageAndDisplay() with values: " + configData);

                string pdfToPreviewFilePath = string.Empty;
                // A non-empty config asks the web service for a cover page; an empty one previews
                // the document plus attachments without a cover.
                if (!string.IsNullOrEmpty(configData))
                {
                    var newCoverPageFilePath = WebServiceController.Instance.GenerateCoverPage(configData);
                    // If the service returns no path, pdfToPreviewFilePath stays empty and the
                    // error branch below is taken, leaving the old cover file in place.
                    if (!string.IsNullOrEmpty(newCoverPageFilePath))
                    {
                        // The old cover file is removed only once a replacement exists.
                        FileTools.DeleteFile(VirtualPrinterController.Instance.CoverPagePdfFilePath);
                        VirtualPrinterController.Instance.CoverPagePdfFilePath = newCoverPageFilePath;

                        var attachments = InstanceData.Instance.AttachmentsData;
                        var outputFilePath = GetPreviewOutputFilePath();
                        pdfToPreviewFilePath = _pdfJoiner.JoinForDocumentPreviewWithCoverPage(outputFilePath,
                            newCoverPageFilePath, VirtualPrinterController.Instance.PdfFilePath, attachments);
                    }
                }
                else
                {
                    //get attachments from last instance data
                    var attachments = InstanceData.Instance.AttachmentsData;
                    var outputFilePath = GetPreviewOutputFilePath();
                    pdfToPreviewFilePath = _pdfJoiner.JoinForDocumentPreviewWithoutCoverPage(outputFilePath,
                        VirtualPrinterController.Instance.PdfFilePath, attachments);
                }

                if (!string.IsNullOrEmpty(pdfToPreviewFilePath))
                {
                    // The previous preview file is deleted and replaced only after a new one has
                    // been produced.
                    FileTools.DeleteFile(VirtualPrinterController.Instance.PdfToPreviewFilePath);
                    VirtualPrinterController.Instance.PdfToPreviewFilePath = pdfToPreviewFilePath;
                    _form.ShowDocumentPreviewWindow(pdfToPreviewFilePath);
                }
                else
                {
                    Logger.GetLog().Error("Sciezka podgladu dokumentu jest pusta.");
                    AppCommon.ShowNativeErrorMessage("Wystąpił błąd podczas ładowania podglądu dokumentu.");
                }
            }
            catch (Exception ex)
            {
                // Failures here surface as a native error dialog rather than as a queued message.
                Logger.GetLog().Error("WebCommunication.generateCoverPageAndDisplay(): " + ex.Message, ex);
                AppCommon.ShowNativeErrorMessage("Wystąpił błąd podczas ładowania podglądu dokumentu.");
            }
        }

        private string GetPreviewOutputFilePath()
        {
            // Uses the same naming as the send file but with a plain underscore: report.pdf gives
            // report_ plus the 18-digit stamp and .pdf, which keeps preview and send files apart.
            return FileTools.GetDirectoryPathFromFilePath(VirtualPrinterController.Instance.PdfFilePath) + "\\" +
                   FileTools.GetFileNameWithoutExtension(VirtualPrinterController.Instance.PdfFilePath) + "_" +
                   DateTime.Now.ToString("yyyyMMddHHmmssffff") + ".pdf";
        }

        public void sendDocumentForPrinting(string configData)
        {
            try
            {
                Logger.GetLog().Info("sendDocumentForPrinting, configData: " + configData);
                // Validation throws on failure, so the awaiting page and the send thread are
                // reached only for a valid document.
                VirtualPrinterController.Instance.ValidateDocument(true);
                _form.NavigateToPage(Navigator.GetUrl(Navigator.NavigationPage.AwaitingPage));

                var sendToPrintWork = new SendToPrintWork { webBrowser = _form.WebBrowser };
                // The upload runs off the UI thread, and this method returns once the thread
                // starts. configData travels as the thread's object argument and is cast back to
                // string in DoMoreWork.
                var sendThread = new Thread(new ParameterizedThreadStart(sendToPrintWork.DoMoreWork));
                sendThread.Start(configData);
            }
            catch (Exception ex)
            {
                Logger.GetLog().Error(ex.Message, ex);
                MessageManager.Instance.AddErrorMessage(new VPMessage(Category.WebInterfaceError, ex.Message));
            }
        }

        /// <summary>
        /// Runs on the background thread started by sendDocumentForPrinting. The outcome is shown
        /// by navigating to the error page or the status page, on the browser's own thread.
        /// </summary>
        public class SendToPrintWork
        {
            /// <summary>
            /// Set through the initializer before the thread starts; it is the worker's only route
            /// back to the UI.
            /// </summary>
            public WebBrowser webBrowser;

            // This method will be called when the thread is started.
            public void DoMoreWork(object configData)
            {
                try
                {
                    // Any exception leads to the error page; only a normal return reaches the
                    // status page.
                    WebServiceController.Instance.SendToPrint((string)configData);
                }
                catch (WebServiceException ex)
                {
                    Logger.GetLog().Error(ex.Message);
                    // A WebServiceException keeps its own category, while other exceptions below
                    // are filed as WebServiceCommunication; both replace the last message rather
                    // than adding to it.
                    MessageManager.Instance.SetLastMessage(new VPMessage(ex.Category, ex.Message));

                    // BeginInvoke queues Navigate on the control's own thread, because WinForms
                    // controls must not be touched from this worker thread.
                    webBrowser.BeginInvoke(new Action<string>(webBrowser.Navigate), Navigator.GetUrl(Navigator.NavigationPage.ErrorPage));
                    return;
                }
                catch (Exception ex)
                {
                    Logger.GetLog().Error(ex.Message);
                    MessageManager.Instance.SetLastMessage(new VPMessage(Category.WebServiceCommunication, ex.Message));

                    webBrowser.BeginInvoke(new Action<string>(webBrowser.Navigate), Navigator.GetUrl(Navigator.NavigationPage.ErrorPage));
                    return;
                }

                webBrowser.BeginInvoke(new Action<string>(webBrowser.Navigate), Navigator.GetUrl(Navigator.NavigationPage.StatusPage));
            }
        }

        public void openUrlInDefaultBrowser(String url)
        {
            try
            {
                Logger.GetLog().Info("openUrlInDefaultBrowser, url: " + url);
                if (String.IsNullOrEmpty(url))
                {
                    return;
                }
                Uri uri;
                // Only absolute http or https addresses are opened; a relative path or a mailto:
                // or file: address is logged and ignored.
                if (!Uri.TryCreate(url, UriKind.Absolute, out uri) ||
                    (uri.Scheme != Uri.UriSchemeHttp && uri.Scheme != Uri.UriSchemeHttps))
                {
                    Logger.GetLog().Warn("openUrlInDefaultBrowser, url is not an http(s) address: " + url);
                    return;
                }
                // Starting a process with a URL hands it to the shell, which opens it in the
                // default browser.
                Process.Start(uri.AbsoluteUri);
            }
            catch (Exception ex)
            {
                Logger.GetLog().Error(ex.Message, ex);
                MessageManager.Instance.AddErrorMessage(new VPMessage(Category.WebInterfaceError, ex.Message));
            }
        }

        public void logout()
        {
            try
            {
                Logger.GetLog().Info("logout");
                // Clears the shared session data before returning to the product configuration
                // page.
                InstanceData.CleanUp();
                _form.NavigateToPage(Navigator.GetUrl(Navigator.NavigationPage.ProductConfigurationPage));
            }
            catch (Exception ex)
            {
                Logger.GetLog().Error(ex.Message, ex);
                MessageManager.Instance.AddErrorMessage(new VPMessage(Category.WebInterfaceError, ex.Message));
            }
        }

        public bool validateDocument(bool fetchAppConfig)
        {
            try
            {
                Logger.GetLog().Info("validateDocument, fetchAppConfig: " + fetchAppConfig);
                // When requested, the application configuration is fetched first. A service
                // failure there skips validation and is queued with the exception's own category;
                // other failures are queued under Validation.
                if (fetchAppConfig)
                {
                    WebServiceController.Instance.GetAppConfiguration();
                }
                VirtualPrinterController.Instance.ValidateDocument(true);

            }
            catch (WebServiceException ex)
            {
                Logger.GetLog().Error(ex.Message, ex);
                MessageManager.Instance.AddErrorMessage(new VPMessage(ex.Category, ex.Message));
            }
            catch (Exception ex)
            {
                Logger.GetLog().Error(ex.Message, ex);
                MessageManager.Instance.AddErrorMessage(new VPMessage(Category.Validation, ex.Message));
            }
            return false;
        }

        public void exit()
        {
            try
            {
                Logger.GetLog().Info("exit");
                _form.Close();
            }
            catch (Exception ex)
            {
                Logger.GetLog().Error(ex.Message, ex);
                MessageManager.Instance.AddErrorMessage(new VPMessage(Category.WebInterfaceError, ex.Message));
            }
        }

        public void addAttachment()
        {
            try
            {
                // A null result means nothing is added. Otherwise each selected path is added, and
                // the page list is refreshed once after all of them.
                var filePaths = _form.ShowAddAttachmentDialog();
                if (filePaths != null)
                {
                    for (var i = 0; i < filePaths.Length; i++)
                    {
                        InstanceData.Instance.AddAttachment(filePaths[i]);
                    }

                    refreshAttachmentsList();
                }
            }
            catch (Exception ex)
            {
                // Failures here are only logged; no message is queued for the page.
                Logger.GetLog().Error(ex.Message, ex);
            }
        }

        public void removeAttachment(string id)
        {
            try
            {
                // The page list is refreshed only after a successful removal.
                InstanceData.Instance.RemoveAttachment(id);
                refreshAttachmentsList();
            }
            catch (Exception ex)
            {
                Logger.GetLog().Error(ex.Message, ex);
                MessageManager.Instance.AddErrorMessage(new VPMessage(Category.RemoveAttachmentFile, ex.Message));
            }
        }

        public void refreshAttachmentsList()
        {
            try
            {
                // The whole attachment list is serialised and passed as a single JSON string
                // argument to the page's setAttachmentList function.
                var json = JsonTools.SerializeObject(InstanceData.Instance.AttachmentsData);
                var javascriptFunctionName = "setAttachmentList";

                Logger.GetLog().Info("Invoking js method: " + javascriptFunctionName + "\nArgument: " + json);
                AppCommon.ShowNativeDebugMessage(
                    "Invoking js method: " + javascriptFunctionName + "\n" +
                    "Argument: " + json
                 );

                // Throws when no document is loaded in the browser; the exception is caught and
                // queued under SetAttachmentsList.
                _form.WebBrowser.Document.InvokeScript(javascriptFunctionName, new object[] { json });

            }
            catch (Exception ex)
            {
                Logger.GetLog().Error(ex.Message, ex);
                MessageManager.Instance.AddErrorMessage(new VPMessage(Category.SetAttachmentsList, ex.Message));
            }
        }
    }
}
