/*
 * Holds the base addresses of the application's web pages; VPApplication creates an empty instance
 * and Navigator reads the addresses to build full URLs.
 */
namespace WirtualnaDrukarka.DataStorage
{
    public class ApplicationUrl
    {
        public string ConfigurationPage { get; set; }
        public string StatusPage { get; set; }
        public string UpdatePage { get; set; }
        public string AwaitingPage { get; set; }
        public string ErrorPage { get; set; }
    }
}
