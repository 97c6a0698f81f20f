/*
 * Exposes the add-in's user settings as static properties over the shared Settings.Default
 * instance, so every caller reads and writes one process-wide copy. Most getters pass values
 * through unchanged, while a few turn empty text into null, add a fallback path or clamp a number.
 * Each setter goes through Save, which assigns the value and then persists the settings, so the
 * change is stored before the setter returns.
 */
using System;
using System.IO;
using ValvaLin.Properties;

namespace ValvaLin
{
    /// <summary>
    /// The add-in's configuration, read from the user settings (Properties.Settings). Values the
    /// add-in changes (logon, group-by, pop-up size, cache location) are saved at once. Empty
    /// folder settings fall back to folders under local application data.
    /// </summary>
    public static class VelviZoConfig
    {
        /// <summary>
        /// Evaluated on every access, so each property reflects the current in-memory settings,
        /// including changes made directly through Settings.Default.
        /// </summary>
        private static Settings S => Settings.Default;

        /// <summary>
        /// The assignment runs before Save, so if saving throws, the new value still stays in
        /// memory for this process.
        /// </summary>
        private static void Save(Action set)
        {
            set();
            S.Save();
        }

        /// <summary>
        /// Null and empty both become null, but a value of only spaces is kept as it is.
        /// </summary>
        private static string OrNull(string value) => string.IsNullOrEmpty(value) ? null : value;

        /// <summary>
        /// A non-empty setting wins outright; otherwise the path is local application data, then a
        /// fixed subfolder, then name, so an empty GarneRoDownloads gives that subfolder's
        /// Downloads folder. Nothing here creates the folder.
        /// </summary>
        private static string DataFolder(string setting, string name) =>
            OrNull(setting) ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "GarneRo", name);

        // Server and logon. The server URL is a setting; nothing in code names an address.
        public static string LocalUserServiceURL { get => OrNull(S.LocalUserServiceURL); set => Save(() => S.LocalUserServiceURL = value); }
        /// <summary>
        /// Read-only here; like LocalUserServiceURL, an empty value comes back as null rather than
        /// as empty text.
        /// </summary>
        public static string ClientEditionServiceUrl => OrNull(S.ClientEditionServiceUrl);
        public static string LastLogin { get => S.LastLogin; set => Save(() => S.LastLogin = value); }
        public static string LastLoginPwd { get => S.LastLoginPwd; set => Save(() => S.LastLoginPwd = value); }
        /// <summary>Where the add-in hosts CommandService for outside callers.</summary>
        public static string CommandServiceUrl { get => S.CommandServiceUrl; set => Save(() => S.CommandServiceUrl = value); }

        // Folders
        public static string InstallPath => OrNull(S.InstallPath) ?? Path.GetDirectoryName(typeof(VelviZoConfig).Assembly.Location);
        /// <summary>
        /// Unlike the folder properties, an empty setting yields the literal text Not Found rather
        /// than a path, so the result is never null but is not a directory.
        /// </summary>
        public static string CacheLocation => OrNull(S.CacheLocation) ?? "Not Found";
        /// <summary>
        /// The getter falls back to a sql_cache.sqlite file path, while the setter stores the value
        /// raw, so assigning null or empty brings back the fallback on the next read.
        /// </summary>
        public static string LocalCacheLocation { get => DataFolder(S.LocalCacheLocation, "sql_cache.sqlite"); set => Save(() => S.LocalCacheLocation = value); }
        public static string GarneRoCachePath => DataFolder(S.GarneRoCachePath, "Cache");
        public static string GarneRoDownloads => DataFolder(S.GarneRoDownloads, "Downloads");
        public static string DesktopAgentInstallPath => S.DesktopAgentInstallPath;
        public static string OneDriveFolder => DataFolder(S.OneDriveFolder, "OneDrive");

        // Behaviour
        public static bool AllowBackFilerRetry => S.AllowBackFilerRetry;
        public static bool AllowCreateKmrFiles => S.AllowCreateKmrFiles;
        public static bool AllowDeleteWithoutFiling => S.AllowDeleteWithoutFiling;
        public static string ArchiveName => S.ArchiveName;
        public static string ArchivedCheckBoxName => S.ArchivedCheckBoxName;
        /// <summary>
        /// Clamped from below, so a stored 0 or -5 both give 1.
        /// </summary>
        public static int ArtifactChunkSize => Math.Max(1, S.ArtifactChunkSize);
        public static bool AutoLockOnOpen => S.AutoLockOnOpen;
        public static bool CanSendAndDoNotFile => S.CanSendAndDoNotFile;
        public static bool CheckUncheckFileAndDelete => S.CheckUncheckFileAndDelete;
        public static bool DisableCreateDeteleFolder => S.DisableCreateDeteleFolder;
        public static string DmsIdColumnName => S.DmsIdColumnName;
        public static string DmsIdentifier => S.DmsIdentifier;
        /// <summary>
        /// Null becomes empty text, but unlike the OrNull properties an empty value stays empty, so
        /// this never returns null.
        /// </summary>
        public static string DomainName => S.DomainName ?? "";
        public static int EmailsSelectedForFilingCount => S.EmailsSelectedForFilingCount;
        public static bool EnableOneDriveUploaderForPrivateWorkSpace => S.EnableOneDriveUploaderForPrivateWorkSpace;
        public static bool ExternalTagOnly => S.ExternalTagOnly;
        public static int FilenameLengthLimit => S.FilenameLengthLimit;
        public static bool FolderPathOnly => S.FolderPathOnly;
        public static bool HidePrivateWorkspaces => S.HidePrivateWorkspaces;
        public static bool HideSuggested => S.HideSuggested;
        public static bool HideWorkspaceCode => S.HideWorkspaceCode;
        public static bool IsGroupByClient { get => S.IsGroupByClient; set => Save(() => S.IsGroupByClient = value); }
        public static bool IsKmDataMigratedToDms => S.IsKmDataMigratedToDms;
        public static bool IsSalesforceIntegrationEnabled => S.IsSalesforceIntegrationEnabled;
        public static string PopUpWidth { get => S.PopUpWidth; set => Save(() => S.PopUpWidth = value); }
        public static string PopUpHeight { get => S.PopUpHeight; set => Save(() => S.PopUpHeight = value); }
        public static bool QuickTreeLoad => S.QuickTreeLoad;
        public static int ReadRegOutlookHKCU => S.ReadRegOutlookHKCU;
        public static int RecentLookupsCount => S.RecentLookupsCount;
        public static int RedemptionImportType => S.RedemptionImportType;
        public static bool ReturnPublicWorkspaces => S.ReturnPublicWorkspaces;
        public static bool ReturnPublicWorkspacesPaging => S.ReturnPublicWorkspacesPaging;
        public static string SalesforceLoginURL => S.SalesforceLoginURL;
        public static string SalesforcePassword => S.SalesforcePassword;
        public static string SalesforceUsername => S.SalesforceUsername;
        public static string SalesforceVisualForceURL => S.SalesforceVisualForceURL;
        public static int ShareExternalLimit => S.ShareExternalLimit;
        public static bool ShowArchivedCheckBox => S.ShowArchivedCheckBox;
        public static bool ShowFileAndDeleteOption => S.ShowFileAndDeleteOption;
        /// <summary>
        /// Returned as the stored int; TabOptions and TabPages give names to 0, 1 and 2.
        /// </summary>
        public static int TabOptions => S.TabOptions;
    }
}
