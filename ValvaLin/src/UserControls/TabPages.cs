namespace ValvaLin.UserControls
{
    /// <summary>
    /// Values of VelviZoConfig.TabOptions. EmailsOnly and All both leave only the Emails tab in
    /// the right pane; EmailsAndDocuments shows all three tabs.
    /// </summary>
    public enum TabPages
    {
        EmailsOnly = 0,
        EmailsAndDocuments = 1,
        All = 2
    }
}
