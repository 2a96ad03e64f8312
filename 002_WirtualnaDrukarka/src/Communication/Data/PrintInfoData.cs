/*
 * Holds the duplex and cover-page settings received as JSON text. Only the string properties
 * isDuplex and addCoverPage are serialized. Their setters parse the text, copy the result into
 * VPApplication.Instance.PdfValidationRules when that object exists, and raise an Updated flag
 * that InstanceData uses for partial merges. The typed IsDuplex and AddCoverPage properties change
 * only the stored value.
 */
using System;
using Newtonsoft.Json;
using WirtualnaDrukarka.Log;
using WirtualnaDrukarka.VirtualPrinterDriver;
using WirtualnaDrukarka.DataStorage;

namespace WirtualnaDrukarka.Communication.Data
{
    [JsonObject(MemberSerialization.OptIn)]
    public class PrintInfoData
    {
        private bool _isDuplex;
        private int _addCoverPage;
        private bool _isDuplexUpdated;
        private bool _addCoverPageUpdated;

        [JsonProperty]
        public string isDuplex
        {
            get
            {
                // bool.ToString gives "True" or "False", so lowering it yields "true" or "false",
                // matching JsonParamValueDefs.
                return _isDuplex.ToString().ToLower();
            }
            set
            {
                // The comparison ignores case, so "TRUE" or "True" turns duplex on. Any other
                // text, including "yes" or "1", turns it off.
                value = value.ToLower();

                if (value == Communication.JsonParamValueDefs.STR_BOOL_TRUE)
                {
                    _isDuplex = true;
                }
                else
                {
                    _isDuplex = false;
                }
                if(VPApplication.Instance.PdfValidationRules != null)
                {
                    VPApplication.Instance.PdfValidationRules.DuplexPrinting = _isDuplex;
                }
                _isDuplexUpdated = true;
            }
        }

        [JsonProperty]
        public string addCoverPage
        {
            get
            {
                return _addCoverPage.ToString().ToLower();
            }
            set
            {
                int intVal = 0;
                // Text that is not a number, such as "two", leaves the value, the validation rules
                // and the Updated flag all unchanged. Text such as "2" stores 2.
                if (int.TryParse(value, out intVal))
                {
                _addCoverPage = intVal;
                    if (VPApplication.Instance.PdfValidationRules != null)
                    {
                        VPApplication.Instance.PdfValidationRules.AddCoverPage = _addCoverPage;
                    }
                _addCoverPageUpdated = true;
                }
            }
        }

        public bool IsDuplex
        {
            get { return _isDuplex; }
            set { _isDuplex = value; }
        }

        public int AddCoverPage
        {
            get { return _addCoverPage; }
            set { _addCoverPage = value; }
        }

        public bool IsDuplexUpdated
        {
            get { return _isDuplexUpdated; }
        }

        public bool AddCoverPageUpdated
        {
            get { return _addCoverPageUpdated; }
        }

        public PrintInfoData()
        {
            _isDuplex = false;
            _addCoverPage = 0;
            _isDuplexUpdated = false;
            _addCoverPageUpdated = false;
        }
    }
}
