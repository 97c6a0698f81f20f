namespace ValvaLin.UserControls
{
    /// <summary>
    /// Named values of the int setting VelviZoConfig.TabOptions (see TabPages).
    /// </summary>
    public static class TabOptions
    {
        public const int EmailsOnly = (int)TabPages.EmailsOnly;
        public const int TwoTabView = (int)TabPages.EmailsAndDocuments;
        public const int All = (int)TabPages.All;
    }
}
