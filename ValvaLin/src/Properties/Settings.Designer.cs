namespace ValvaLin.Properties {
    using System.Configuration;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// User settings of the add-in, saved in the user's config file. Window placement is written by
    /// the forms; the rest is read through VelviZoConfig, including the server URL.
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal sealed partial class Settings : ApplicationSettingsBase {
        private static readonly Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default => defaultInstance;

        /// <summary>
        /// Every setting is set before saving: Mono writes a setting left at its default as an empty value,
        /// which then reads back as whitespace (int.Parse of PopUpWidth threw in the picker).
        /// </summary>
        public override void Save()
        {
            foreach (SettingsProperty property in Properties) this[property.Name] = this[property.Name];
            base.Save();
        }

        // Window placement
        [UserScopedSetting, DefaultSettingValue("True")] public bool IsFirstRun { get => (bool)this["IsFirstRun"]; set => this["IsFirstRun"] = value; }
        [UserScopedSetting, DefaultSettingValue("False")] public bool CSisMoved { get => (bool)this["CSisMoved"]; set => this["CSisMoved"] = value; }
        [UserScopedSetting, DefaultSettingValue("0, 0")] public Size FormSize { get => (Size)this["FormSize"]; set => this["FormSize"] = value; }
        [UserScopedSetting, DefaultSettingValue("0, 0")] public Point FormLocation { get => (Point)this["FormLocation"]; set => this["FormLocation"] = value; }
        [UserScopedSetting, DefaultSettingValue("Normal")] public FormWindowState FormState { get => (FormWindowState)this["FormState"]; set => this["FormState"] = value; }
        [UserScopedSetting, DefaultSettingValue("True")] public bool SCIsFirstRun { get => (bool)this["SCIsFirstRun"]; set => this["SCIsFirstRun"] = value; }
        [UserScopedSetting, DefaultSettingValue("False")] public bool SCisMoved { get => (bool)this["SCisMoved"]; set => this["SCisMoved"] = value; }
        [UserScopedSetting, DefaultSettingValue("0, 0")] public Size SCWindowSize { get => (Size)this["SCWindowSize"]; set => this["SCWindowSize"] = value; }
        [UserScopedSetting, DefaultSettingValue("0, 0")] public Point SCWindowPosition { get => (Point)this["SCWindowPosition"]; set => this["SCWindowPosition"] = value; }
        [UserScopedSetting, DefaultSettingValue("Normal")] public FormWindowState SCWindowState { get => (FormWindowState)this["SCWindowState"]; set => this["SCWindowState"] = value; }
        [UserScopedSetting, DefaultSettingValue("0")] public int ScreenIndex { get => (int)this["ScreenIndex"]; set => this["ScreenIndex"] = value; }
        [UserScopedSetting, DefaultSettingValue("0, 0")] public Point WindowPosition { get => (Point)this["WindowPosition"]; set => this["WindowPosition"] = value; }
        [UserScopedSetting, DefaultSettingValue("0, 0")] public Size WindowSize { get => (Size)this["WindowSize"]; set => this["WindowSize"] = value; }
        [UserScopedSetting, DefaultSettingValue("Normal")] public FormWindowState WindowState { get => (FormWindowState)this["WindowState"]; set => this["WindowState"] = value; }
        [UserScopedSetting, DefaultSettingValue("0, 0, 0, 0")] public Rectangle WindowBounds { get => (Rectangle)this["WindowBounds"]; set => this["WindowBounds"] = value; }

        // Server and logon
        [UserScopedSetting, DefaultSettingValue("")] public string LocalUserServiceURL { get => (string)this["LocalUserServiceURL"]; set => this["LocalUserServiceURL"] = value; }
        [UserScopedSetting, DefaultSettingValue("")] public string ClientEditionServiceUrl { get => (string)this["ClientEditionServiceUrl"]; set => this["ClientEditionServiceUrl"] = value; }
        [UserScopedSetting, DefaultSettingValue("")] public string LastLogin { get => (string)this["LastLogin"]; set => this["LastLogin"] = value; }
        [UserScopedSetting, DefaultSettingValue("")] public string LastLoginPwd { get => (string)this["LastLoginPwd"]; set => this["LastLoginPwd"] = value; }
        [UserScopedSetting, DefaultSettingValue("http://127.0.0.1:18091/ValvaLin/Command")] public string CommandServiceUrl { get => (string)this["CommandServiceUrl"]; set => this["CommandServiceUrl"] = value; }

        // Folders
        [UserScopedSetting, DefaultSettingValue("")] public string InstallPath { get => (string)this["InstallPath"]; set => this["InstallPath"] = value; }
        [UserScopedSetting, DefaultSettingValue("Not Found")] public string CacheLocation { get => (string)this["CacheLocation"]; set => this["CacheLocation"] = value; }
        [UserScopedSetting, DefaultSettingValue("")] public string LocalCacheLocation { get => (string)this["LocalCacheLocation"]; set => this["LocalCacheLocation"] = value; }
        [UserScopedSetting, DefaultSettingValue("")] public string GarneRoCachePath { get => (string)this["GarneRoCachePath"]; set => this["GarneRoCachePath"] = value; }
        [UserScopedSetting, DefaultSettingValue("")] public string GarneRoDownloads { get => (string)this["GarneRoDownloads"]; set => this["GarneRoDownloads"] = value; }
        [UserScopedSetting, DefaultSettingValue("")] public string DesktopAgentInstallPath { get => (string)this["DesktopAgentInstallPath"]; set => this["DesktopAgentInstallPath"] = value; }
        [UserScopedSetting, DefaultSettingValue("")] public string OneDriveFolder { get => (string)this["OneDriveFolder"]; set => this["OneDriveFolder"] = value; }

        // Behaviour
        [UserScopedSetting, DefaultSettingValue("True")] public bool AllowBackFilerRetry { get => (bool)this["AllowBackFilerRetry"]; set => this["AllowBackFilerRetry"] = value; }
        [UserScopedSetting, DefaultSettingValue("True")] public bool AllowCreateKmrFiles { get => (bool)this["AllowCreateKmrFiles"]; set => this["AllowCreateKmrFiles"] = value; }
        [UserScopedSetting, DefaultSettingValue("False")] public bool AllowDeleteWithoutFiling { get => (bool)this["AllowDeleteWithoutFiling"]; set => this["AllowDeleteWithoutFiling"] = value; }
        [UserScopedSetting, DefaultSettingValue("ARCHIVE")] public string ArchiveName { get => (string)this["ArchiveName"]; set => this["ArchiveName"] = value; }
        [UserScopedSetting, DefaultSettingValue("")] public string ArchivedCheckBoxName { get => (string)this["ArchivedCheckBoxName"]; set => this["ArchivedCheckBoxName"] = value; }
        [UserScopedSetting, DefaultSettingValue("100")] public int ArtifactChunkSize { get => (int)this["ArtifactChunkSize"]; set => this["ArtifactChunkSize"] = value; }
        [UserScopedSetting, DefaultSettingValue("False")] public bool AutoLockOnOpen { get => (bool)this["AutoLockOnOpen"]; set => this["AutoLockOnOpen"] = value; }
        [UserScopedSetting, DefaultSettingValue("True")] public bool CanSendAndDoNotFile { get => (bool)this["CanSendAndDoNotFile"]; set => this["CanSendAndDoNotFile"] = value; }
        [UserScopedSetting, DefaultSettingValue("False")] public bool CheckUncheckFileAndDelete { get => (bool)this["CheckUncheckFileAndDelete"]; set => this["CheckUncheckFileAndDelete"] = value; }
        [UserScopedSetting, DefaultSettingValue("False")] public bool DisableCreateDeteleFolder { get => (bool)this["DisableCreateDeteleFolder"]; set => this["DisableCreateDeteleFolder"] = value; }
        [UserScopedSetting, DefaultSettingValue("DMS Id")] public string DmsIdColumnName { get => (string)this["DmsIdColumnName"]; set => this["DmsIdColumnName"] = value; }
        [UserScopedSetting, DefaultSettingValue("")] public string DmsIdentifier { get => (string)this["DmsIdentifier"]; set => this["DmsIdentifier"] = value; }
        [UserScopedSetting, DefaultSettingValue("")] public string DomainName { get => (string)this["DomainName"]; set => this["DomainName"] = value; }
        [UserScopedSetting, DefaultSettingValue("10")] public int EmailsSelectedForFilingCount { get => (int)this["EmailsSelectedForFilingCount"]; set => this["EmailsSelectedForFilingCount"] = value; }
        [UserScopedSetting, DefaultSettingValue("True")] public bool EnableOneDriveUploaderForPrivateWorkSpace { get => (bool)this["EnableOneDriveUploaderForPrivateWorkSpace"]; set => this["EnableOneDriveUploaderForPrivateWorkSpace"] = value; }
        [UserScopedSetting, DefaultSettingValue("False")] public bool ExternalTagOnly { get => (bool)this["ExternalTagOnly"]; set => this["ExternalTagOnly"] = value; }
        [UserScopedSetting, DefaultSettingValue("120")] public int FilenameLengthLimit { get => (int)this["FilenameLengthLimit"]; set => this["FilenameLengthLimit"] = value; }
        [UserScopedSetting, DefaultSettingValue("False")] public bool FolderPathOnly { get => (bool)this["FolderPathOnly"]; set => this["FolderPathOnly"] = value; }
        [UserScopedSetting, DefaultSettingValue("False")] public bool HidePrivateWorkspaces { get => (bool)this["HidePrivateWorkspaces"]; set => this["HidePrivateWorkspaces"] = value; }
        [UserScopedSetting, DefaultSettingValue("False")] public bool HideSuggested { get => (bool)this["HideSuggested"]; set => this["HideSuggested"] = value; }
        [UserScopedSetting, DefaultSettingValue("False")] public bool HideWorkspaceCode { get => (bool)this["HideWorkspaceCode"]; set => this["HideWorkspaceCode"] = value; }
        [UserScopedSetting, DefaultSettingValue("False")] public bool IsGroupByClient { get => (bool)this["IsGroupByClient"]; set => this["IsGroupByClient"] = value; }
        [UserScopedSetting, DefaultSettingValue("False")] public bool IsKmDataMigratedToDms { get => (bool)this["IsKmDataMigratedToDms"]; set => this["IsKmDataMigratedToDms"] = value; }
        [UserScopedSetting, DefaultSettingValue("False")] public bool IsSalesforceIntegrationEnabled { get => (bool)this["IsSalesforceIntegrationEnabled"]; set => this["IsSalesforceIntegrationEnabled"] = value; }
        [UserScopedSetting, DefaultSettingValue("0")] public string PopUpWidth { get => (string)this["PopUpWidth"]; set => this["PopUpWidth"] = value; }
        [UserScopedSetting, DefaultSettingValue("0")] public string PopUpHeight { get => (string)this["PopUpHeight"]; set => this["PopUpHeight"] = value; }
        [UserScopedSetting, DefaultSettingValue("False")] public bool QuickTreeLoad { get => (bool)this["QuickTreeLoad"]; set => this["QuickTreeLoad"] = value; }
        [UserScopedSetting, DefaultSettingValue("0")] public int ReadRegOutlookHKCU { get => (int)this["ReadRegOutlookHKCU"]; set => this["ReadRegOutlookHKCU"] = value; }
        [UserScopedSetting, DefaultSettingValue("10")] public int RecentLookupsCount { get => (int)this["RecentLookupsCount"]; set => this["RecentLookupsCount"] = value; }
        [UserScopedSetting, DefaultSettingValue("1024")] public int RedemptionImportType { get => (int)this["RedemptionImportType"]; set => this["RedemptionImportType"] = value; }
        [UserScopedSetting, DefaultSettingValue("True")] public bool ReturnPublicWorkspaces { get => (bool)this["ReturnPublicWorkspaces"]; set => this["ReturnPublicWorkspaces"] = value; }
        [UserScopedSetting, DefaultSettingValue("False")] public bool ReturnPublicWorkspacesPaging { get => (bool)this["ReturnPublicWorkspacesPaging"]; set => this["ReturnPublicWorkspacesPaging"] = value; }
        [UserScopedSetting, DefaultSettingValue("")] public string SalesforceLoginURL { get => (string)this["SalesforceLoginURL"]; set => this["SalesforceLoginURL"] = value; }
        [UserScopedSetting, DefaultSettingValue("")] public string SalesforcePassword { get => (string)this["SalesforcePassword"]; set => this["SalesforcePassword"] = value; }
        [UserScopedSetting, DefaultSettingValue("")] public string SalesforceUsername { get => (string)this["SalesforceUsername"]; set => this["SalesforceUsername"] = value; }
        [UserScopedSetting, DefaultSettingValue("")] public string SalesforceVisualForceURL { get => (string)this["SalesforceVisualForceURL"]; set => this["SalesforceVisualForceURL"] = value; }
        [UserScopedSetting, DefaultSettingValue("-1")] public int ShareExternalLimit { get => (int)this["ShareExternalLimit"]; set => this["ShareExternalLimit"] = value; }
        [UserScopedSetting, DefaultSettingValue("False")] public bool ShowArchivedCheckBox { get => (bool)this["ShowArchivedCheckBox"]; set => this["ShowArchivedCheckBox"] = value; }
        [UserScopedSetting, DefaultSettingValue("True")] public bool ShowFileAndDeleteOption { get => (bool)this["ShowFileAndDeleteOption"]; set => this["ShowFileAndDeleteOption"] = value; }
        [UserScopedSetting, DefaultSettingValue("1")] public int TabOptions { get => (int)this["TabOptions"]; set => this["TabOptions"] = value; }
    }
}
