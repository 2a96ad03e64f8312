/*
 * Message object that ToJsonString serializes through JsonTools. It carries an optional ErrorInfo,
 * while requestId and newVersionAvailible are computed when read.
 */
using System;
using WirtualnaDrukarka.Communication;
using WirtualnaDrukarka.Communication.Data;
using WirtualnaDrukarka.GUI;
using WirtualnaDrukarka.Log;

namespace WirtualnaDrukarka.Messages
{
    public class VPMessage
    {
        private ErrorInfo _errorInfo;

        public string requestId
        {
            // Read from InstanceData on every access, not captured when the message is built.
            get { return InstanceData.Instance.requestId; }
        }

        public string newVersionAvailible
        {
            // Yields "True" or "False". Any exception from the version check, such as an
            // unparsable recommended version, is logged and reported as "False".
            get
            {
                try
                {
                    var result = AppCommon.IsNewerVersionRecomended();
                    return result.ToString();
                }
                catch (Exception ex)
                {
                    Logger.GetLog().Error(ex.Message, ex);
                    return false.ToString();
                }
            }
        }

        public ErrorInfo errorInfo
        {
            get { return this._errorInfo; }
            set { this._errorInfo = value; }
        }

        public VPMessage(Category code, string technicalDescription)
        {
            // Stores an empty native code when none is given.
            this._errorInfo = new ErrorInfo(code, technicalDescription, "");
        }

        public VPMessage(Category code, string technicalDescription, string nativeCode)
        {
            this._errorInfo = new ErrorInfo(code, technicalDescription, nativeCode);
        }

        public VPMessage()
        {
            // Leaves errorInfo null; MessageManager uses this form when no message is stored.
            this._errorInfo = null;
        }

        public string ToJsonString()
        {
            return JsonTools.SerializeObject(this);
        }
    }
}
