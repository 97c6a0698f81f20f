/*
 * Reports whether the desktop agent executable at the configured path exists and whether a process
 * with the agent's name is running, and launches it only when it is installed but not yet running.
 */
using System.Diagnostics;
using System.IO;
using System.Linq;

namespace ValvaLin
{
    public class KmdaIntegration
    {
        public static bool IsInstalled()
        {
            var file = VelviZoConfig.DesktopAgentInstallPath;

            // A null or empty configured path counts as not installed, so Start then does nothing.
            return !string.IsNullOrEmpty(file) && File.Exists(file);
        }

        public static bool IsRunning()
        {
            const string procName = "GarneRo.DesktopAgent";

            var processes = Process.GetProcessesByName(procName);

            // Any process with this name counts, whichever file it was started from.
            return processes.Any();
        }

        public static void Start()
        {
            var file = VelviZoConfig.DesktopAgentInstallPath;

            if (IsInstalled() && !IsRunning())
            {
                Process.Start(file);
            }
        }
    }
}
