/*
 * Process-wide singleton holding the paths of the current print job's PDF files and their
 * DocumentProperties. Setting PdfFilePath also sets OutputDirectory to that file's directory and
 * creates, without loading, its DocumentProperties; PdfToSendPath does the same for the second
 * document. Callers set a path, call the matching Load method, then ValidateDocument.
 * CleanUpInstanceOutput deletes the job's files and resets the paths.
 */
using System;
using WirtualnaDrukarka.DataStorage;
using WirtualnaDrukarka.FileManagementTools;
using WirtualnaDrukarka.Log;
using WirtualnaDrukarka.Messages;

namespace WirtualnaDrukarka.VirtualPrinterDriver
{
    public class VirtualPrinterController
    {
        /// <summary>
        /// Created on the first read of Instance and reused afterwards.
        /// </summary>
        private static VirtualPrinterController _instance;

        private string _pdfFilePath;
        private string _pdfToSendFilePath;
        private string _pdfToPreviewFilePath;
        private string _coverPagePdfFilePath;
        private string _outputDirectory;

        private DocumentProperties _pdfProperties;
        private DocumentProperties _pdfToSendProperties;

        public string PdfFilePath
        {
            get
            {
                return _pdfFilePath;
            }

            // A null or empty path sets the properties to null, so LoadPdfProperties must not run
            // until a non-empty path has been set.
            set
            {
                _pdfFilePath = value;
                SetupOutputDirectory(value);
                SetupPdfProperties(value);
            }
        }

        public string PdfToSendPath
        {
            get
            {
                return _pdfToSendFilePath;
            }

            // Unlike PdfFilePath, this setter leaves OutputDirectory unchanged.
            set
            {
                _pdfToSendFilePath = value;
                SetupPdfToSendProperties(value);
            }
        }

        public string PdfToPreviewFilePath
        {
            get
            {
                return _pdfToPreviewFilePath;
            }

            set
            {
                _pdfToPreviewFilePath = value;
            }
        }

        public string CoverPagePdfFilePath
        {
            get
            {
                return _coverPagePdfFilePath;
            }

            set
            {
                _coverPagePdfFilePath = value;
            }
        }

        public string OutputDirectory
        {
            get
            {
                return _outputDirectory;
            }
        }

        public DocumentProperties PdfProperties
        {
            get
            {
                return _pdfProperties;
            }
        }

        public DocumentProperties PdfToSendProperties
        {
            get
            {
                return _pdfToSendProperties;
            }
        }

        /// <summary>
        /// The to-send and preview paths start as null, not empty.
        /// </summary>
        private VirtualPrinterController()
        {
            _pdfFilePath = String.Empty;
            _coverPagePdfFilePath = String.Empty;
            _outputDirectory = String.Empty;
            _pdfProperties = null;
        }

        private void SetupOutputDirectory(string pdfFilePath)
        {
            _outputDirectory = FileTools.GetDirectoryPathFromFilePath(pdfFilePath);
        }

        private void SetupPdfProperties(string pdfFilePath)
        {
            if (!String.IsNullOrEmpty(pdfFilePath))
            {
                _pdfProperties = new DocumentProperties(pdfFilePath);
            }
            else
            {
                _pdfProperties = null;
            }
        }

        private void SetupPdfToSendProperties(string pdfFilePath)
        {
            if (!String.IsNullOrEmpty(pdfFilePath))
            {
                _pdfToSendProperties = new DocumentProperties(pdfFilePath);
            }
            else
            {
                _pdfToSendProperties = null;
            }
        }

        public static VirtualPrinterController Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new VirtualPrinterController();
                }
                return _instance;
            }
        }

        /// <summary>
        /// Loads the DocumentProperties object created by the PdfFilePath setter; a new path
        /// replaces it with an unloaded one.
        /// </summary>
        public void LoadPdfProperties() 
        {
            Logger.GetLog().Info("Loading pdf properties...");
            _pdfProperties.Load();
        }

        public void LoadPdfToSendProperties( )
        {
            Logger.GetLog().Info("Loading pdf to send properties...");
            _pdfToSendProperties.Load();
        }

        public void ValidateDocument(bool validatePageCountAndFileSize)
        {
            Logger.GetLog().Info("Document validation...");

            // Fails early with the general Validation category when either the document properties
            // or the application's rules are missing.
            if (_pdfProperties == null || VPApplication.Instance.PdfValidationRules == null)
                throw new DocumentValidatorException(
                    String.Format("_printJob object: {0}, _validationRules object: {1}",
                    _pdfProperties, VPApplication.Instance.PdfValidationRules),
                    Category.Validation);

            // A new validator is built on each call, so it always uses the current properties and
            // rules.
            DocumentValidator documentValidator = new DocumentValidator(_pdfProperties, VPApplication.Instance.PdfValidationRules);
            documentValidator.ValidateDocument(validatePageCountAndFileSize);
        }

        /// <summary>
        /// Page images are deleted before the properties are dropped, then files in the output
        /// directory are cleaned with a 24-hour span, then the four job files are deleted. The
        /// paths are reset through the fields, so OutputDirectory and PdfToSendProperties keep
        /// their values until the setters run again.
        /// </summary>
        public void CleanUpInstanceOutput()
        {
            CleanUpPdfProperties();

            CleanUpOldFilesInOutput();

            FileTools.DeleteFile(PdfFilePath);
            FileTools.DeleteFile(PdfToPreviewFilePath);
            FileTools.DeleteFile(CoverPagePdfFilePath);
            FileTools.DeleteFile(PdfToSendPath);

            _pdfFilePath = String.Empty;
            _pdfToPreviewFilePath = String.Empty;
            _coverPagePdfFilePath = String.Empty;
            _pdfToSendFilePath = String.Empty;
        }

        private void CleanUpPdfProperties()
        {
            if (_pdfProperties == null)
            {
                return;
            }

            // Deletes each page's image file, then empties the page list before dropping the
            // properties.
            for(int page = 0; page < _pdfProperties.PagesProperties.Count; page++)
            {
                FileTools.DeleteFile(_pdfProperties.PagesProperties[page].PageImagePath);
            }

            _pdfProperties.PagesProperties.Clear();
            _pdfProperties = null;
        }

        private void CleanUpOldFilesInOutput()
        {
            FileTools.DeleteFilesInDirectory(OutputDirectory, TimeSpan.FromHours(24));
        }

    }
}
