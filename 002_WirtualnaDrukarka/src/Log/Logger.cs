/*
 * Configures log4net from the application configuration once, then hands every caller the shared
 * "VPAppLog" logger.
 */
namespace WirtualnaDrukarka.Log
{
    public class Logger
    {
        static Logger()
        {            
            log4net.Config.XmlConfigurator.Configure();
        }

        public static log4net.ILog GetLog()
        {
            return log4net.LogManager.GetLogger("VPAppLog");
        }
    }
}
