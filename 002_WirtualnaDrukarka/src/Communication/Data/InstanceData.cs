/*
 * Keeps one process-wide record of the current print request: request and user ids, login data,
 * print settings, the attachment list and a demo flag. Each setter raises a matching Updated flag.
 * UpdateFromJsonString deserializes incoming JSON into a separate object and copies into the
 * singleton only the fields whose flags were raised, merging nested login and print data field by
 * field. Attachments get sequential string ids. CleanUp deletes converted PDFs and discards the
 * singleton, so the next access to Instance starts empty.
 */
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using WirtualnaDrukarka.Log;
using WirtualnaDrukarka.VirtualPrinterDriver;
using WirtualnaDrukarka.DataStorage;
using WirtualnaDrukarka.FileManagementTools;

namespace WirtualnaDrukarka.Communication.Data
{
    public class InstanceData
    {
        /// <summary>
        /// Created lazily by Instance and set back to null by CleanUp. After a reset, the next
        /// access builds a fresh, empty instance.
        /// </summary>
        private static InstanceData _instance;
        private string _requestId;
        private string _cstmUserId;
        private AuthenticationData _authData;
        private PrintInfoData _printInfo;
        private List<AttachmentData> _attachmentsData;
        private bool _requestIdUpdated;
        private bool _cstmUserIdUpdated;
        private bool _authDataUpdated;
        private bool _printInfoUpdated;
        private bool _attachmentsDataUpdated;
        /// <summary>
        /// This counter is only ever incremented, so ids are never reused after a removal. For
        /// example, adding two files gives ids "0" and "1"; after removing "0", the next file gets
        /// "2".
        /// </summary>
        private int _nextAttachmentId;
        private bool _demo;


        /// <summary>
        /// Every setter of this kind raises its Updated flag. That is how a field missing from the
        /// incoming JSON is told apart from one explicitly set to empty or null.
        /// </summary>
        public string requestId
        {
            get
            { return _requestId; }
            set
            {
                _requestId = value;
                _requestIdUpdated = true;
            }
        }

        public string cstmUserId
        {
            get
            { return _cstmUserId; }
            set
            {
                _cstmUserId = value;
                _cstmUserIdUpdated = true;
            }
        }

        public AuthenticationData authData
        {
            get
            { return _authData; }
            set
            {
                _authData = value;
                _authDataUpdated = true;
            }
        }

        public PrintInfoData printInfo
        {
            get
            { return _printInfo; }
            set
            {
                _printInfo = value;
                _printInfoUpdated = true;
            }
        }

        public List<AttachmentData> AttachmentsData
        {
            get
            { return _attachmentsData; }
            set
            {
                _attachmentsData = value;
                _attachmentsDataUpdated = true;
            }
        }

        public bool RequestIdUpdated
        {
            get { return _requestIdUpdated; }
        }

        public bool CstmUserIdUpdated
        {
            get { return _cstmUserIdUpdated; }
        }

        public bool AuthDataUpdated
        {
            get { return _authDataUpdated; }
        }

        public bool PrintInfoUpdated
        {
            get { return _printInfoUpdated; }
        }

        public bool AttachmentsDataUpdated
        {
            get { return _attachmentsDataUpdated; }
        }

        public bool demo
        {
            get { return _demo; }
            set { _demo = value; }
        }

        /// <summary>
        /// Starts with empty ids, no login or print data, and an empty attachment list. The
        /// constructor is private, so outside code reaches the shared object only through Instance.
        /// </summary>
        private InstanceData()
        {
            _requestId = string.Empty;
            _cstmUserId = string.Empty;
            _authData = null;
            _printInfo = null;
            _attachmentsData = new List<AttachmentData>();
            _requestIdUpdated = false;
            _cstmUserIdUpdated = false;
            _nextAttachmentId = 0;
            _demo = false;
        }

        public static InstanceData Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new InstanceData();
                }
                return _instance;
            }
        }

        /// <summary>
        /// Empty input, or a null result from deserialization, leaves the singleton unchanged.
        /// Writes always go to Instance, not to the deserialized object. Attachments and the demo
        /// flag are never copied here.
        /// </summary>
        public void UpdateFromJsonString(string json)
        {
            if (string.IsNullOrEmpty(json))
            {
                return;
            }

            InstanceData newInstanceData = JsonTools.DeserializeInstanceData(json);
            if (newInstanceData == null)
            {
                return;
            }

            if (newInstanceData.RequestIdUpdated)
            {
                Instance.requestId = newInstanceData.requestId;
            }

            if (newInstanceData.CstmUserIdUpdated)
            {
                Instance.cstmUserId = newInstanceData.cstmUserId;
            }

            // There are three cases. A null authData in the update clears the stored one. When
            // nothing is stored, the incoming object is adopted as a whole. Otherwise login and
            // password are copied one by one, so an update carrying only a password keeps the
            // stored login.
            if (newInstanceData.AuthDataUpdated)
            {
                if (newInstanceData.authData == null)
                {
                    Instance.authData = null;
                }
                else
                {
                    if (Instance.authData == null)
                    {
                        Instance.authData = newInstanceData.authData;
                    }
                    else
                    {
                        if (newInstanceData.authData.LoginUpdated)
                        {
                            Instance.authData.login = newInstanceData.authData.login;
                        }
                        if (newInstanceData.authData.PasswordUpdated)
                        {
                            Instance.authData.password = newInstanceData.authData.password;
                        }
                    }
                }
            }

            // Uses the same three cases as authData. Copying through the typed AddCoverPage and
            // IsDuplex properties does not raise the stored object's Updated flags and does not
            // push values to PdfValidationRules.
            if (newInstanceData.PrintInfoUpdated)
            {
                if (newInstanceData.printInfo == null)
                {
                    Instance.printInfo = null;
                }
                else
                {
                    if (Instance.printInfo == null)
                    {
                        Instance.printInfo = newInstanceData.printInfo;
                    }
                    else
                    {
                        if (newInstanceData.printInfo.AddCoverPageUpdated)
                        {
                            Instance.printInfo.AddCoverPage = newInstanceData.printInfo.AddCoverPage;
                        }
                        if (newInstanceData.printInfo.IsDuplexUpdated)
                        {
                            Instance.printInfo.IsDuplex = newInstanceData.printInfo.IsDuplex;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The id is the counter's value before the increment, converted to a string.
        /// </summary>
        public void AddAttachment(string filePath)
        {
            var att = new AttachmentData(_nextAttachmentId++.ToString(), filePath);
            _attachmentsData.Add(att);
        }

        public void RemoveAttachment(string id)
        {
            // First throws InvalidOperationException when no attachment has this id, so removing
            // an unknown id fails rather than doing nothing.
            var att = _attachmentsData.First(a => a.Id == id);
            _attachmentsData.Remove(att);
        }

        /// <summary>
        /// Deletes the converted PDF of every attachment that has one, then drops the singleton. If
        /// no instance existed, Instance creates one here just to loop over its empty list.
        /// </summary>
        public static void CleanUp()
        {
            foreach (var attd in Instance.AttachmentsData)
            {
                if (attd != null)
                {
                    if (attd.ConvertedAttachmentProperties?.PdfFilePath != null)
                    {
                        FileTools.DeleteFile(attd.ConvertedAttachmentProperties.PdfFilePath);
                    }
                }

            }
            _instance = null;
        }
    }
}
