/*
 * Holds the shared log4net logger and loads its configuration from log4net.config in the install
 * folder when that file exists. With no install path or no file, Configure is never called.
 */
namespace ValvaLin
{
    using System;
    using System.IO;
    using log4net;
    using log4net.Config;

    public static class Logging
    {
        #region Public Properties

        public static ILog Log = LogManager.GetLogger("VelviZoFiler");

        #endregion

        #region Public Methods

        public static void ConfigureLog4Net()
        {
            if (
                VelviZoConfig.InstallPath!= null)
            {
                string path = Path.Combine(VelviZoConfig.InstallPath, "log4net.config");
                if (File.Exists(path))
                {
                    LoadLogConfig(path);
                }
            }
            
        }

        private static void LoadLogConfig(string logconfigpath)
        {
            var logconfig = new Uri(logconfigpath);
            // Configure runs before the first Info call, so the session-start message goes through
            // the newly loaded setup.
            XmlConfigurator.Configure(logconfig);
            Log.Info("Logging Session Started");
        }

        #endregion
    }
}
