/*
 * Builds the page addresses the application navigates to by appending query parameters to
 * configured base addresses. Every page gets appVersion from the entry assembly version. The
 * status and error pages also get the current requestId from InstanceData. The status page adds
 * the demo flag and the escaped user login. The base addresses must be set in
 * VPApplication.Instance.ApplicationUrls before GetUrl is called; only the update page's address
 * comes from VPResources.
 */
using System;

using WirtualnaDrukarka.Communication.Data;
using WirtualnaDrukarka.DataStorage;
using System.Reflection;

namespace WirtualnaDrukarka.Communication
{
    public class Navigator
    {
        public enum NavigationPage
        {
            UpdateRequiredPage,
            ProductConfigurationPage,
            StatusPage,
            ErrorPage,
            AwaitingPage
        }

        public static String GetUrl( NavigationPage page )
        {
            switch(page)
            {
                case NavigationPage.UpdateRequiredPage:
                    return VPResources.Data.UpdateRequiredPage + "?appVersion=" + Assembly.GetEntryAssembly().GetName().Version.ToString();  
                case NavigationPage.ProductConfigurationPage:
                    return VPApplication.Instance.ApplicationUrls.ConfigurationPage + "?appVersion=" + Assembly.GetEntryAssembly().GetName().Version.ToString();
                case NavigationPage.StatusPage:
                    // Only the login is escaped; requestId and demo go in as their plain string
                    // forms. authData and its login must be set, because EscapeDataString rejects
                    // null.
                    return VPApplication.Instance.ApplicationUrls.StatusPage +
                        "?requestId=" + InstanceData.Instance.requestId +
                        "&appVersion=" + Assembly.GetEntryAssembly().GetName().Version.ToString() +
                        "&demo=" + InstanceData.Instance.demo.ToString() +
                        "&userLogin=" + Uri.EscapeDataString(InstanceData.Instance.authData.login);
                case NavigationPage.ErrorPage:
                    {
                        return VPApplication.Instance.ApplicationUrls.ErrorPage +
                              "?requestId=" + InstanceData.Instance.requestId +
                              "&appVersion=" + Assembly.GetEntryAssembly().GetName().Version.ToString();
                    }
                case NavigationPage.AwaitingPage:
                    return VPApplication.Instance.ApplicationUrls.AwaitingPage +
                        "?appVersion=" + Assembly.GetEntryAssembly().GetName().Version.ToString();         
                default:
                    // A value outside the enum's named members yields an empty string.
                    return @"";
            }            
        }
    }
}
