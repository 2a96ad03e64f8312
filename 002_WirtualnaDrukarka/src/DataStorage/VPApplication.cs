/*
 * Holds the application-wide configuration singleton: page addresses, PDF validation rules and the
 * critical and recommended application versions. The instance is created on first access to
 * Instance with empty ApplicationUrl and DocumentValidationRules objects, which other code fills
 * in through the internal setters. Separate static methods install a process-wide
 * ServicePointManager callback that decides whether HTTPS server certificates are accepted. One
 * callback relies on the framework's verdict; the other checks the host name against the
 * certificate name and builds its chain.
 */
using System;
using System.Net.Security;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.Globalization;

namespace WirtualnaDrukarka.DataStorage
{
    public class VPApplication
    {
        private static VPApplication instance;

        public ApplicationUrl ApplicationUrls { get; internal set; }

        public DocumentValidationRules PdfValidationRules { get; internal set; }

        public string CriticalAppVersion { get; set; }

        public string RecommendedAppVersion { get; set; }

        /// <summary>
        /// Initialize runs before the first caller receives the instance, so ApplicationUrls and
        /// PdfValidationRules start as non-null empty objects.
        /// </summary>
        public static VPApplication Instance
        {
            get
            {
                if ( instance == null )
                {
                    instance = new VPApplication();
                    instance.Initialize();
                }
                return instance;
            }
        }

        protected void Initialize()
        {
            ApplicationUrls = new ApplicationUrl();
            PdfValidationRules = new DocumentValidationRules();
        }

        public static void SetupNoCertificateValidation()
        {
            Log.Logger.GetLog().Debug( "Setting no certificate validation" );
            // The callback accepts a certificate only when the framework reported no SSL policy
            // errors, so the platform's usual checks still decide.
            ServicePointManager.ServerCertificateValidationCallback = ( sender, certification, chain, sslPolicyErrors ) => sslPolicyErrors == SslPolicyErrors.None;        
        }

        public static void SetupCertificateValidation()
        {
            // A CheckCertificate resource value of exactly "0" installs the framework-only check;
            // any other value installs ValidateServerCertficate.
            if ( VPResources.Data.CheckCertificate.Equals( "0" ) )
            {
                Log.Logger.GetLog().Debug( "Setting no certificate validation" );
                ServicePointManager.ServerCertificateValidationCallback = ( sender, certification, chain, sslPolicyErrors ) => sslPolicyErrors == SslPolicyErrors.None;
            }
            else
            {
                Log.Logger.GetLog().Debug( "Setting certificate validation" );
                ServicePointManager.ServerCertificateValidationCallback = ValidateServerCertficate;
            }
        }

        /// <summary>
        /// Ignores sslPolicyErrors. Acceptance depends on the host-name match, Verify() and
        /// chain.Build(), and each check is skipped once an earlier one fails.
        /// </summary>
        private static bool ValidateServerCertficate( object sender, X509Certificate cert, X509Chain chain, SslPolicyErrors sslPolicyErrors )
        {
            Log.Logger.GetLog().Debug( "ValidateServerCertficate called" );
            X509Certificate2 certificate = new X509Certificate2( cert );

            // SimpleName gives the subject's common name, or another subject name when no common
            // name exists.
            String certificateCommonName = certificate.GetNameInfo( X509NameType.SimpleName, false );

            bool isOk = true;
            if ( sender is HttpWebRequest )
            {
                isOk = isOk && Match( ( (HttpWebRequest) sender ).Host, certificateCommonName );
            }
            else
            {
                Log.Logger.GetLog().Debug( "Unknown request type: [" + sender.GetType() + "], checking only certificates validity!" );
                // Any sender other than an HttpWebRequest is rejected without further checks.
                return false;
            }
            
            isOk = isOk && certificate.Verify(); // root ca is trusted
            isOk = isOk && chain.Build( certificate ); // this call enables to discover untrusted ca

            Log.Logger.GetLog().Debug( "Certficate validation result: " + isOk );

            return isOk;
        }

        /// <summary>
        /// Examples: "*.x.y" matches "a.x.y" (suffix ".x.y", ofs 1, first dot at 1) but not
        /// "a.b.x.y" (ofs 3, first dot at 1, which is less than 3). "w*.x.y" matches "web.x.y" by
        /// suffix ".x.y" and prefix "w". All comparisons ignore case.
        /// </summary>
        private static bool Match( String hostname, String pattern )
        {
            Log.Logger.GetLog().Debug( "Matching hostname=[" + hostname + "] with pattern=[" + pattern + "]" );

            int idx = pattern.IndexOf( '*' );
            if ( idx == -1 )
                return string.Compare( hostname, pattern, true, CultureInfo.InvariantCulture ) == 0;
            // The '*' must end the pattern or sit right before a dot, so "a*b.x.y" is refused.
            if ( idx != pattern.Length - 1 && pattern[idx + 1] != '.' )
                return false;
            // A second '*' anywhere after the first is refused.
            if ( pattern.IndexOf( '*', idx + 1 ) != -1 )
                return false;

            string name = pattern.Substring( idx + 1 );
            // check the post-* part
            int ofs = hostname.Length - name.Length;
            // The host must be strictly longer than the part after the '*', so "*.x.y" never
            // matches "x.y" or ".x.y".
            if ( ofs <= 0 )
                return false;
            if ( string.Compare( hostname, ofs, name, 0, name.Length, true, CultureInfo.InvariantCulture ) != 0 )
                return false;
            if ( idx == 0 ) // *.domain.com
            {
                // make sure there are no other dots - we don't accept a.b.domain.com on *.domain.com
                int dot = hostname.IndexOf( '.' );
                return ( dot == -1 || dot >= ofs );
            }

            // check the pre-* part
            string start = pattern.Substring( 0, idx );
            if ( string.Compare( hostname, 0, start, 0, start.Length, true, CultureInfo.InvariantCulture ) != 0 )
                return false;

            return true;
        }
    }
}
