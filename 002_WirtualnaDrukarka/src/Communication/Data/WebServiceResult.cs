/*
 * Holds a service error code, description, detail arrays and native error codes and details.
 * Success is derived from the code alone.
 */
using System;

namespace WirtualnaDrukarka.Communication.Data
{
    public class WebServiceResult
    {
        public string ErrorCode
        {
            get;
            set;
        }

        public string ErrorDesc
        {
            get;
            set;
        }

        public string[] ErrorDetails
        {
            get;
            set;
        }

        public string[] NativeErrorCode
        {
            get;
            set;
        }

        public string[] NativeErrorDetails
        {
            get;
            set;
        }

        /// <summary>
        /// Only the exact string "0" counts as success. A default instance has an empty code and
        /// therefore reports failure.
        /// </summary>
        public bool Success
        {
            get { return this.ErrorCode.Equals("0"); }
        }

        public WebServiceResult()
        {
            ErrorCode = string.Empty;
            ErrorDesc = string.Empty;
            ErrorDetails = null;
            NativeErrorCode = null;
            NativeErrorDetails = null;
        }
    }
}
