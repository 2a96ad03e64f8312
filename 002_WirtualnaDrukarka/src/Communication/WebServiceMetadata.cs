/*
 * Static read-only strings holding service operation names and element names, grouped by operation
 * through a name prefix. The same authData string appears under each operation.
 */
namespace WirtualnaDrukarka.Communication
{
    public class WebServiceMetadata
    {
        public static readonly string getAppConfiguration = "getAppConfiguration";
        public static readonly string getAppConfiguration_authData = "authData";
        public static readonly string getAppConfiguration_userId = "userId";
        
        public static readonly string sendToPrint = "sendToPrint";
        public static readonly string sendToPrint_authData = "authData";
        public static readonly string sendToPrint_document = "documentToPrintPdf";
        
        public static readonly string generateCoverPage = "generateCoverPage";
        public static readonly string generateCoverPage_authData = "authData";
        public static readonly string generateCoverPage_result = "result";
    }
}
