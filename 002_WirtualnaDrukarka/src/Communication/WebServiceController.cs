/*
 * Wraps the SOAP client for the print service in a lazily created singleton with a fixed endpoint
 * and fixed credentials. GetAppVersion and GetAppConfiguration store version thresholds, page URLs
 * and PDF validation rules on VPApplication.Instance. GenerateCoverPage and SendToPrint build
 * requests from the InstanceData login and a JSON configuration string. Every service call first
 * runs SetupCertificateValidation. Any reply whose error code is not "0" becomes a
 * WebServiceException. Helper parsers turn the service's string fields into numbers and wrap
 * failures in the same exception type.
 */
using System;
using System.Net;
using WirtualnaDrukarka.Communication.Data;
using WirtualnaDrukarka.DataStorage;
using WirtualnaDrukarka.Log;
using WirtualnaDrukarka.VirtualPrinterDriver;
using VPResources;
using WirtualnaDrukarka.Messages;
using Newtonsoft.Json.Linq;
using System.IO;
using System.Net.Security;
using System.Collections.Generic;
using System.Globalization;

namespace WirtualnaDrukarka.Communication
{
    public class WebServiceController
    {
        /// <summary>
        /// Built on the first access to Instance and never reset, so the endpoint and credentials
        /// stay fixed for the life of the process.
        /// </summary>
        private static WebServiceController _instance = null;
        private ChannelVpnaService _vpnaService = null;

        private WebServiceController()
        {
            // The endpoint URL and the credentials come from VPResources.Data. The user name and
            // password pass through DecryptText before being set as network credentials on the
            // client.
            _vpnaService = new ChannelVpnaService(VPResources.Data.EndpointUrl);
            _vpnaService.Credentials = new NetworkCredential(VPResources.Data.WsUser.DecryptText(), VPResources.Data.WsPassword.DecryptText());
        }

        public static WebServiceController Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new WebServiceController();
                }
                return _instance;
            }
        }


        /// <summary>
        /// Sends a getAppConfiguration request with no user id and keeps only the critical and
        /// recommended version strings. Unlike GetAppConfiguration, it leaves URLs and validation
        /// rules untouched.
        /// </summary>
        public void GetAppVersion()
        {
            Logger.GetLog().Debug("Calling ChannelVpnaService.getAppConfiguration");
            // Each public call repeats this step before its network request, so any of them can
            // safely be the first request of the session.
            VPApplication.SetupCertificateValidation();
            docGetAppConfigurationOut appVersionRes = _vpnaService.getAppConfiguration(new docGetAppConfigurationIn());
            if (appVersionRes.result.errorCode.Equals("0"))
            {
                VPApplication.Instance.CriticalAppVersion = appVersionRes.criticalAppVersion;
                VPApplication.Instance.RecommendedAppVersion = appVersionRes.recomendedAppVersion;
            }
            else
            {
                // Absent optional parts are left out of the message. For example, errorDetails
                // ["a","b"] with no native description gives "Error in method getAppConfiguration:
                // desc, Details: a. b".
                String error = "Error in method getAppConfiguration: " + appVersionRes.result.errorDesc +
                    (appVersionRes.result.errorDetails != null ? ", Details: " + String.Join(". ", appVersionRes.result.errorDetails) : "") +
                    (appVersionRes.result.nativeErrorDesc != null ? ", Native: " + String.Join(". ", appVersionRes.result.nativeErrorDesc) : "");
                throw new WebServiceException(Category.WebServiceCommunication, error);
            }
        }

        /// <summary>
        /// Sends the current cstmUserId from InstanceData, so that value needs to be set before
        /// this call.
        /// </summary>
        public void GetAppConfiguration()
        {
            VPApplication.SetupCertificateValidation();
            docGetAppConfigurationIn appConfigIn = new docGetAppConfigurationIn();
            appConfigIn.userId = Data.InstanceData.Instance.cstmUserId;
            Logger.GetLog().Debug("Calling ChannelVpnaService.getAppConfiguration");
            docGetAppConfigurationOut appConfigOut = _vpnaService.getAppConfiguration(appConfigIn);

            // URLs are applied before validation rules. If a rule value fails to convert, the new
            // URLs are already in place when the exception is thrown.
            if (appConfigOut.result.errorCode.Equals("0"))
            {                
                UpdateApplicationUrls(appConfigOut.applicationUrls);
                UpperValidationRules(appConfigOut.validationRules);
            }
            else
            {
                String error = "Error in method getAppConfiguration: " + appConfigOut.result.errorDesc +
                    (appConfigOut.result.errorDetails != null ? ", Details: " + String.Join(". ", appConfigOut.result.errorDetails) : "") +
                    (appConfigOut.result.nativeErrorDesc != null ? ", Native: " + String.Join(". ", appConfigOut.result.nativeErrorDesc) : "");
                throw new WebServiceException(Category.WebServiceCommunication, error);
            }
        }

        /// <summary>
        /// Builds the request in a fixed order: login, PDF bytes from PdfToSendPath, print
        /// parameters, then recipient address. A missing login, an unreadable file or malformed
        /// configData therefore throws before anything is sent. configData is logged in full.
        /// </summary>
        public void SendToPrint(string configData)
        {
            Logger.GetLog().Debug("SendToPrint: configData[" + configData + "]");
            VPApplication.SetupCertificateValidation();
            docSendToPrintIn sendToPrintIn = new docSendToPrintIn();
            // Needs InstanceData.authData to be non-null, because AuthDataMapper reads its login
            // and password directly.
            sendToPrintIn.authData = AuthDataMapper();
            sendToPrintIn.documentToPrintPdf = readPdfFile();
            sendToPrintIn.printParams = PrintParamsMapper(configData);
            sendToPrintIn.recipientAddress = RecipientAddressMapper(configData);
            Logger.GetLog().Debug("Calling ChannelVpnaService.sendToPrint");
            docSendToPrintOut sendToPrintOut = _vpnaService.sendToPrint(sendToPrintIn);
            if (sendToPrintOut.result.errorCode.Equals("0"))
            {
                string sentResult = string.Format("Print task sent successfuly [orderId={0}, messageId={1}]", sendToPrintOut.orderId, sendToPrintOut.messageId);
                Logger.GetLog().Info(sentResult);
                // The demo flag changes only when an order id comes back. The comparison ignores
                // case: "demo" or "Demo" sets the flag, and any other id clears it.
                if (sendToPrintOut.orderId != null)
                    Data.InstanceData.Instance.demo = "DEMO".Equals(sendToPrintOut.orderId.ToUpper());
            }
            else
            {
                String error = "Error in method sendToPrint: " + sendToPrintOut.result.errorDesc +
                    (sendToPrintOut.result.errorDetails != null ? ", Details: " + String.Join(". ", sendToPrintOut.result.errorDetails) : "") +
                    (sendToPrintOut.result.nativeErrorDesc != null ? ", Native: " + String.Join(". ", sendToPrintOut.result.nativeErrorDesc) : "");
                throw new WebServiceException(Category.WebServiceCommunication, error);
            }
        }


        /// <summary>
        /// configData must contain printConfiguration.recipientAddress. If deliveryQuality is
        /// missing, it is sent as null. Returns the full path of the cover-page PDF written from
        /// the reply.
        /// </summary>
        public string GenerateCoverPage(string configData)
        {
            Logger.GetLog().Debug("GenerateCoverPage: configData[" + configData + "]");
            VPApplication.SetupCertificateValidation();
            
            var req = new docGenerateCoverPageIn();
            req.authData = AuthDataMapper();
            req.deliveryQuality = DeliveryQualityMapper(configData);
            req.recipientAddress = RecipientAddressMapper(configData);
            Logger.GetLog().Debug("Calling ChannelVpnaService.generateCoverPage");
            var res = _vpnaService.generateCoverPage(req);
            if (res.result.errorCode.Equals("0"))
            {
                // The timestamp runs from the year down to ten-thousandths of a second, giving
                // CoverPage_ followed by 18 digits. File.WriteAllBytes replaces any file already
                // at that path.
                string filename = "CoverPage_" + DateTime.Now.ToString("yyyyMMddHHmmssffff") + ".pdf";
                string filepath = System.IO.Path.Combine(VirtualPrinterController.Instance.OutputDirectory, filename);

                File.WriteAllBytes(filepath, res.coverPagePDFDocument);

                Logger.GetLog().Info(string.Format("Cover page file size: {0}", res.coverPagePDFDocument.Length));

                return filepath;
            }
            else
            {
                String error = "Error in method generateCoverPage: " + res.result.errorDesc +
                    (res.result.errorDetails != null ? ", Details: " + String.Join(". ", res.result.errorDetails) : "") +
                    (res.result.nativeErrorDesc != null ? ", Native: " + String.Join(". ", res.result.nativeErrorDesc) : "");
                throw new WebServiceException(Category.WebServiceCommunication, error);
            }
        }

        private docAuthData AuthDataMapper()
        {
            return new docAuthData
            {
                login = Data.InstanceData.Instance.authData.login,
                password = Data.InstanceData.Instance.authData.password
            };
        }

        /// <summary>
        /// Parses configData afresh, so malformed JSON makes JObject.Parse throw. Only a missing
        /// printConfiguration or printParams object raises WebServiceException. An absent
        /// individual field is sent as null, because SelectToken returns null and casting a null
        /// token to string gives null.
        /// </summary>
        private docPrintParameters PrintParamsMapper(string configData)
        {
            var configDataObj = JObject.Parse(configData);
            var printConfObj = configDataObj.SelectToken("printConfiguration");
            if (printConfObj != null)
            {
                var printParamsObj = printConfObj.SelectToken("printParams");
                if (printParamsObj != null)
                {
                    return new docPrintParameters()
                    {
                        shippingType = (string)printParamsObj.SelectToken("shippingType"),
                        trackingType = (string)printParamsObj.SelectToken("trackingType"),
                        printColor = (string)printParamsObj.SelectToken("printColor"),
                        printMode = (string)printParamsObj.SelectToken("printMode"),
                        addCoverPage = (string)printParamsObj.SelectToken("addCoverPage"),
                        fileName = (string)printParamsObj.SelectToken("fileName")
                    };
                }
            }

            String error = "Failed to create print params";
            throw new WebServiceException(Category.Global, error);
        }

        /// <summary>
        /// Follows the same pattern for printConfiguration.recipientAddress. Both objects are
        /// required; each of the ten address fields is optional and becomes null when absent.
        /// </summary>
        private docAddress RecipientAddressMapper(string configData)
        {
            var configDataObj = JObject.Parse(configData);
            var printConfObj = configDataObj.SelectToken("printConfiguration");
           
            if (printConfObj != null)
            {
                var recipientAddressObj = printConfObj.SelectToken("recipientAddress");
                if (recipientAddressObj != null)
                {
                    return new docAddress()
                    {
                        prefix = (string)recipientAddressObj.SelectToken("prefix"),
                        firstName = (string)recipientAddressObj.SelectToken("firstName"),
                        surname = (string)recipientAddressObj.SelectToken("surname"),
                        companyName = (string)recipientAddressObj.SelectToken("companyName"),
                        street = (string)recipientAddressObj.SelectToken("street"),
                        houseNr = (string)recipientAddressObj.SelectToken("houseNr"),
                        apartmentNr = (string)recipientAddressObj.SelectToken("apartmentNr"),
                        city = (string)recipientAddressObj.SelectToken("city"),
                        postalCode = (string)recipientAddressObj.SelectToken("postalCode"),
                        countryCode = (string)recipientAddressObj.SelectToken("countryCode")
                    };
                }
            }

            String error = "Failed to create recipient address";
            throw new WebServiceException(Category.Global, error);
        }

        /// <summary>
        /// Returns printConfiguration.deliveryQuality, or null when that key is missing. Only a
        /// missing printConfiguration throws.
        /// </summary>
        private string DeliveryQualityMapper(string configData)
        {
            var configDataObj = JObject.Parse(configData);
            var printConfObj = configDataObj.SelectToken("printConfiguration");
            if (printConfObj != null)
            {
                return (string)printConfObj.SelectToken("deliveryQuality");
            }

            String error = "Failed to create print params";
            throw new WebServiceException(Category.Global, error);
        }

        /// <summary>
        /// Overwrites all five page URLs on VPApplication.Instance from the reply, including with
        /// null values the service returns.
        /// </summary>
        private void UpdateApplicationUrls(docApplicationUrl applicationUrls)
        {
            VPApplication.Instance.ApplicationUrls.ConfigurationPage = applicationUrls.productConfigurationPage;
            VPApplication.Instance.ApplicationUrls.StatusPage = applicationUrls.statusPage;
            VPApplication.Instance.ApplicationUrls.UpdatePage = applicationUrls.appUpdateRequiredPage;
            VPApplication.Instance.ApplicationUrls.AwaitingPage = applicationUrls.awaitingPage;
            VPApplication.Instance.ApplicationUrls.ErrorPage = applicationUrls.errorPage;
        }

        /// <summary>
        /// Copies service limits into VPApplication.Instance.PdfValidationRules. A null rule set
        /// leaves the existing rules as they are. The format, margin and resolution blocks are each
        /// applied only when present, so missing blocks keep their earlier limits. A value that
        /// cannot be parsed throws partway through, and the fields already assigned stay changed.
        /// </summary>
        private void UpperValidationRules(docValidationRule validationRules)
        {
            if (validationRules != null)
            {
                VPApplication.Instance.PdfValidationRules.MaxFileSize = ToLong(validationRules.maxFileSize);
                VPApplication.Instance.PdfValidationRules.MaxPageCount = ToInt(validationRules.maxPageCount);

                string docunmentOrientation = validationRules.documentOrientation; // Ignored (array with possibilities too complicated for parsing)
                // The accepted orientations are always both values, whatever the service sends.
                VPApplication.Instance.PdfValidationRules.DocumentOrientations = new List<PageOrientation> {
                    PageOrientation.Landscape,
                    PageOrientation.Portrait
                };

                docDocumentFormat docFormat = validationRules.documentFormat;
                if (docFormat != null)
                {
                    docDimension docFormatHeight = docFormat.height;
                    if (docFormatHeight != null)
                    {
                        VPApplication.Instance.PdfValidationRules.DocumentHeight.Min = ToFloat(docFormatHeight.min);
                        VPApplication.Instance.PdfValidationRules.DocumentHeight.Max = ToFloat(docFormatHeight.max);
                    }
                    docDimension docFormatWidth = docFormat.width;
                    if (docFormatWidth != null)
                    {
                        VPApplication.Instance.PdfValidationRules.DocumentWidth.Min = ToFloat(docFormatWidth.min);
                        VPApplication.Instance.PdfValidationRules.DocumentWidth.Max = ToFloat(docFormatWidth.max);
                    }
                }

                docMargin docMar = validationRules.margin;
                if (docMar != null)
                {
                    // Once the margin block exists, all four sides are read, each with its min and
                    // max.
                    VPApplication.Instance.PdfValidationRules.MarginTop.Min = ToFloat(docMar.top.min);
                    VPApplication.Instance.PdfValidationRules.MarginTop.Max = ToFloat(docMar.top.max);

                    VPApplication.Instance.PdfValidationRules.MarginBottom.Min = ToFloat(docMar.bottom.min);
                    VPApplication.Instance.PdfValidationRules.MarginBottom.Max = ToFloat(docMar.bottom.max);

                    VPApplication.Instance.PdfValidationRules.MarginLeft.Min = ToFloat(docMar.left.min);
                    VPApplication.Instance.PdfValidationRules.MarginLeft.Max = ToFloat(docMar.left.max);

                    VPApplication.Instance.PdfValidationRules.MarginRight.Min = ToFloat(docMar.right.min);
                    VPApplication.Instance.PdfValidationRules.MarginRight.Max = ToFloat(docMar.right.max);
                }

                docDimension validResVert = validationRules.resolutionVertical;
                if (validResVert != null)
                {
                    VPApplication.Instance.PdfValidationRules.PrintVerticalResolution.Min = ToFloat(validResVert.min);
                    VPApplication.Instance.PdfValidationRules.PrintVerticalResolution.Max = ToFloat(validResVert.max);
                }

                docDimension validResHori = validationRules.resolutionHorizontal;
                if (validResHori != null)
                {
                    VPApplication.Instance.PdfValidationRules.PrintHorizontalResolution.Min = ToFloat(validResHori.min);
                    VPApplication.Instance.PdfValidationRules.PrintHorizontalResolution.Max = ToFloat(validResHori.max);
                }
            }
        }

        /// <summary>
        /// Convert.ToInt64 uses the current culture and returns 0 for null, so a missing
        /// maxFileSize becomes 0 rather than an error. Text such as "abc", or a value outside the
        /// long range, is logged and rethrown as WebServiceException.
        /// </summary>
        private long ToLong(string str)
        {
            try
            {
                return Convert.ToInt64(str);
            }
            catch (Exception ex)
            {
                string error = string.Format("Failed to convert value [{0}] to long!", str);
                Logger.GetLog().Error(error);
                throw new WebServiceException(Category.WebServiceCommunication, error, ex);
            }
        }

        /// <summary>
        /// Works like ToLong for 32-bit values. For example, "2147483648" overflows int and is
        /// reported as a conversion failure.
        /// </summary>
        private int ToInt(string str)
        {
            try
            {
                return Convert.ToInt32(str);
            }
            catch (Exception ex)
            {
                string error = string.Format("Failed to convert value [{0}] to integer!", str);
                Logger.GetLog().Error(error);
                throw new WebServiceException(Category.WebServiceCommunication, error, ex);
            }
        }

        /// <summary>
        /// Parses with the invariant culture, so "297.5" reads as 297.5 even where the system
        /// decimal separator is a comma. Null input makes float.Parse throw, and that failure is
        /// wrapped like the others.
        /// </summary>
        private float ToFloat(string str)
        {
            try
            {
                return float.Parse(str, CultureInfo.InvariantCulture.NumberFormat);
            }
            catch (Exception ex)
            {
                string error = string.Format("Failed to convert value [{0}] to float!", str);
                Logger.GetLog().Error(error);
                throw new WebServiceException(Category.WebServiceCommunication, error, ex);
            }
        }

        /// <summary>
        /// Reads the whole file at PdfToSendPath into one array sized from the stream length. The
        /// file is opened before the try block, so a missing or locked file raises the FileStream
        /// exception itself rather than a WebServiceException.
        /// </summary>
        private byte[] readPdfFile()
        {
            byte[] pdfBytes = null;
            FileStream f = new FileStream(VirtualPrinterController.Instance.PdfToSendPath, FileMode.Open, FileAccess.Read);
            try
            {
                int fileSize = (int)f.Length;
                pdfBytes = new byte[fileSize];
                int n1, n2;
                n2 = 0;
                // Read may return fewer bytes than requested, so the loop moves the offset forward
                // until Read returns 0. For example, a 10-byte file read as 6, then 4, then 0
                // fills the array exactly.
                while ((n1 = f.Read(pdfBytes, n2, fileSize - n2)) > 0)
                {
                    n2 += n1;
                }
            }
            catch (Exception ex)
            {
                String error = "Failed to read pdf file!";
                Logger.GetLog().Error(error, ex);
                throw new WebServiceException(Category.WebServiceCommunication, error, ex);
            }
            finally
            {
                // Runs whether reading succeeded or threw, so the file handle is always released.
                f.Close();
            }
            return pdfBytes;
        }
    }

    /// <summary>
    /// Adds no members of its own. It gives service and mapping failures a distinct type while
    /// keeping the Category of the base driver exception.
    /// </summary>
    public class WebServiceException : VirtualPrinterDriverException
    {
        public WebServiceException(Category category, string message) : base(category, message)
        { }

        public WebServiceException(Category category, string message, Exception ex) : base(category, message, ex)
        { }
    }
}
