/*
 * Error record that holds a Category, a technical text and a native code, and looks up a localized
 * description when asked.
 */
using System.Reflection;
using System.Resources;

namespace WirtualnaDrukarka.Messages
{
    public class ErrorInfo
    {
        private Category _code;
        private string _nativeCode;
        private string _techDesc;

        /// <summary>
        /// The category's numeric value as text: a member whose value is 12 reads "12".
        /// </summary>
        public string code { get { return ((int)_code).ToString(); } }

        public string nativeCode
        {
            get { return _nativeCode; }
            set { _nativeCode = value; }
        }

        /// <summary>
        /// Opis statusu jako odpowiednik kodu.
        /// </summary>
        public string desc { get { return GetDescription(); } }

        /// <summary>
        /// Szczegóły błędu (dla celow technicznych)
        /// </summary>
        public string techDesc
        {
            get { return _techDesc; }
            set { _techDesc = value; }
        }

        public ErrorInfo(Category code, string technicalDescription, string nativeCode)
        {
            this._code = code;
            this._techDesc = technicalDescription;
            this._nativeCode = nativeCode;
        }

        /// <summary>
        /// Metoda ta pobiera przetłumaczony opis błędu dla JS.
        /// </summary>
        /// <returns></returns>
        public string GetDescription()
        {
            // The resource key is the enum member's name, so Category.PDFPreviewError reads the
            // "PDFPreviewError" string. A category with no matching entry gives null. The lookup
            // runs again on every read of desc.
            ResourceManager rm = new ResourceManager("WirtualnaDrukarka.Resources.strings", Assembly.GetExecutingAssembly());
            return rm.GetString(_code.ToString());
        }
    }
}
