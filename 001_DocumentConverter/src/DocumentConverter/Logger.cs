/*
 * Configures log4net from XML once, through the static constructor, then hands out one named
 * application logger.
 */
namespace DocumentConverter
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
