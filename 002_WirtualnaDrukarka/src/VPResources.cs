using System.Configuration;

namespace VPResources
{
    /// <summary>
    /// Where the printing service is and the account the program uses there, read from the
    /// appSettings of the program's App.config. WsUser and WsPassword are kept encrypted
    /// (DataProtectionExtensions.DecryptText).
    /// </summary>
    public static class Data
    {
        public static string EndpointUrl { get { return ConfigurationManager.AppSettings["EndpointUrl"]; } }

        public static string WsUser { get { return ConfigurationManager.AppSettings["WsUser"]; } }

        public static string WsPassword { get { return ConfigurationManager.AppSettings["WsPassword"]; } }

        public static string CheckCertificate { get { return ConfigurationManager.AppSettings["CheckCertificate"]; } }

        public static string UpdateRequiredPage { get { return ConfigurationManager.AppSettings["UpdateRequiredPage"]; } }
    }
}
