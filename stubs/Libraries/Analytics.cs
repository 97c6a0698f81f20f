// Stand-in for EQATEC.Analytics: Analytics.Instance.TrackFeature, each call appended as a line to a local file.
using System;
using System.IO;

namespace EQATEC.Analytics
{
    public class Analytics
    {
        public static Analytics Instance { get; } = new Analytics();

        // Where tracked features go: one line "UTC time<TAB>feature" each.
        public static string FilePath { get; set; } = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "EQATEC", "analytics.log");

        public void TrackFeature(string featureName)
        {
            lock (this)
            {
                try
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
                    File.AppendAllText(FilePath, DateTime.UtcNow.ToString("o") + "\t" + featureName + Environment.NewLine);
                }
                catch (IOException) { } // tracking never stops the caller
            }
        }
    }
}
