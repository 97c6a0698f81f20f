namespace ValvaLin.Properties {
    using System.Drawing;
    using System.Globalization;
    using System.Resources;

    /// <summary>Strongly-typed access to Resources.resx (strings, and blank placeholder images).</summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        private static ResourceManager resourceMan;

        internal Resources() { }

        internal static ResourceManager ResourceManager =>
            resourceMan ?? (resourceMan = new ResourceManager("ValvaLin.Properties.Resources", typeof(Resources).Assembly));

        internal static CultureInfo Culture { get; set; }

        internal static string AppName => ResourceManager.GetString("AppName", Culture);
        internal static string VelviZoName => ResourceManager.GetString("VelviZoName", Culture);
        internal static string Are_you_sure_you_want_to_move_this_folder_ => ResourceManager.GetString("Are_you_sure_you_want_to_move_this_folder_", Culture);
        internal static string AttachmentFileLockedByOtherProcess => ResourceManager.GetString("AttachmentFileLockedByOtherProcess", Culture);
        internal static string ContextSelectorTitle => ResourceManager.GetString("ContextSelectorTitle", Culture);
        internal static string CopyEmailAsAttachmentLabel => ResourceManager.GetString("CopyEmailAsAttachmentLabel", Culture);
        internal static string CopyEmailsAsAttachmentLabel => ResourceManager.GetString("CopyEmailsAsAttachmentLabel", Culture);
        internal static string CopyingAttachedDoc => ResourceManager.GetString("CopyingAttachedDoc", Culture);
        internal static string CopyingAttachedDocAsLink => ResourceManager.GetString("CopyingAttachedDocAsLink", Culture);
        internal static string CopyingAttachedDocs => ResourceManager.GetString("CopyingAttachedDocs", Culture);
        internal static string CopyingAttachedDocsAsLink => ResourceManager.GetString("CopyingAttachedDocsAsLink", Culture);
        internal static string CopyingAttachementsToClipBoardError => ResourceManager.GetString("CopyingAttachementsToClipBoardError", Culture);
        internal static string CopyingEmailAsKMR => ResourceManager.GetString("CopyingEmailAsKMR", Culture);
        internal static string CopyingEmailAsLink => ResourceManager.GetString("CopyingEmailAsLink", Culture);
        internal static string CopyingEmailsAsKMR => ResourceManager.GetString("CopyingEmailsAsKMR", Culture);
        internal static string CopyingEmailsAsLink => ResourceManager.GetString("CopyingEmailsAsLink", Culture);
        internal static string DocumentGridView_SaveAsPdfError => ResourceManager.GetString("DocumentGridView_SaveAsPdfError", Culture);
        internal static string DocumentGridView_SaveAsPdfSuccess => ResourceManager.GetString("DocumentGridView_SaveAsPdfSuccess", Culture);
        internal static string DownloadCompleteMessage => ResourceManager.GetString("DownloadCompleteMessage", Culture);
        internal static string ErrorForwardingAttachmentsMessage => ResourceManager.GetString("ErrorForwardingAttachmentsMessage", Culture);
        internal static string ErrorForwardingManagedDocuments => ResourceManager.GetString("ErrorForwardingManagedDocuments", Culture);
        internal static string Folder_Name_Exists => ResourceManager.GetString("Folder_Name_Exists", Culture);
        internal static string ForwardEmailAsAttachmentLabel => ResourceManager.GetString("ForwardEmailAsAttachmentLabel", Culture);
        internal static string ForwardEmailAsLink => ResourceManager.GetString("ForwardEmailAsLink", Culture);
        internal static string ForwardEmailsAsAttachmentLabel => ResourceManager.GetString("ForwardEmailsAsAttachmentLabel", Culture);
        internal static string ForwardEmailsAsLinks => ResourceManager.GetString("ForwardEmailsAsLinks", Culture);
        internal static string GarneRo_Sent_To_View => ResourceManager.GetString("GarneRo_Sent_To_View", Culture);
        internal static string GarneRo_View => ResourceManager.GetString("GarneRo_View", Culture);
        internal static string ImportIntoExsitingSeriesLabel => ResourceManager.GetString("ImportIntoExsitingSeriesLabel", Culture);
        internal static string ImportisComplete => ResourceManager.GetString("ImportisComplete", Culture);
        internal static string LORVINIALogon_ValidationError => ResourceManager.GetString("LORVINIALogon_ValidationError", Culture);
        internal static string LockAcquiredFailedMessage => ResourceManager.GetString("LockAcquiredFailedMessage", Culture);
        internal static string LockAquiredMessage => ResourceManager.GetString("LockAquiredMessage", Culture);
        internal static string LockReleaseFailedMessage => ResourceManager.GetString("LockReleaseFailedMessage", Culture);
        internal static string LockReleaseRequestFailedMessage => ResourceManager.GetString("LockReleaseRequestFailedMessage", Culture);
        internal static string LockReleaseRequestSubmitted => ResourceManager.GetString("LockReleaseRequestSubmitted", Culture);
        internal static string NewLogonForm_ChangeUrlPrompt => ResourceManager.GetString("NewLogonForm_ChangeUrlPrompt", Culture);
        internal static string NewLogonForm_IncorrectDetails => ResourceManager.GetString("NewLogonForm_IncorrectDetails", Culture);
        internal static string NewLogonForm_LogonSuccessfulPleaseRestart => ResourceManager.GetString("NewLogonForm_LogonSuccessfulPleaseRestart", Culture);
        internal static string NewLogonForm_PasswordResetUnavailable => ResourceManager.GetString("NewLogonForm_PasswordResetUnavailable", Culture);
        internal static string NoPermissiontoSeeContextFolder => ResourceManager.GetString("NoPermissiontoSeeContextFolder", Culture);
        internal static string PageOfFormat => ResourceManager.GetString("PageOfFormat", Culture);
        internal static string SAveCompeleMessage => ResourceManager.GetString("SAveCompeleMessage", Culture);
        internal static string SaveIntoVersionSeriesSucess => ResourceManager.GetString("SaveIntoVersionSeriesSucess", Culture);
        internal static string SendAsAttachmentLabel => ResourceManager.GetString("SendAsAttachmentLabel", Culture);
        internal static string SendAsAttahmentsLabel => ResourceManager.GetString("SendAsAttahmentsLabel", Culture);
        internal static string SendAsLink => ResourceManager.GetString("SendAsLink", Culture);
        internal static string SendAsLinks => ResourceManager.GetString("SendAsLinks", Culture);
        internal static string UnrecognisedContextFolder => ResourceManager.GetString("UnrecognisedContextFolder", Culture);
        internal static string You_do_not_have_permission_to_move_this_folder_ => ResourceManager.GetString("You_do_not_have_permission_to_move_this_folder_", Culture);
        internal static string You_do_not_have_the_required_permissions_to_complete_this_action => ResourceManager.GetString("You_do_not_have_the_required_permissions_to_complete_this_action", Culture);

        internal static Bitmap Document1Add => (Bitmap)ResourceManager.GetObject("Document1Add", Culture);
        internal static Bitmap Document_1_Check_Out => (Bitmap)ResourceManager.GetObject("Document_1_Check_Out", Culture);
        internal static Bitmap Document_1_Check_in => (Bitmap)ResourceManager.GetObject("Document_1_Check_in", Culture);
        internal static Bitmap Email => (Bitmap)ResourceManager.GetObject("Email", Culture);
        internal static Bitmap Symbol_Delete => (Bitmap)ResourceManager.GetObject("Symbol_Delete", Culture);
        internal static Bitmap Symbol_Delete_hot => (Bitmap)ResourceManager.GetObject("Symbol_Delete_hot", Culture);
        internal static Bitmap _class => (Bitmap)ResourceManager.GetObject("_class", Culture);
        internal static Bitmap clear => (Bitmap)ResourceManager.GetObject("clear", Culture);
        internal static Bitmap compareRev => (Bitmap)ResourceManager.GetObject("compareRev", Culture);
        internal static Bitmap compareoriginal => (Bitmap)ResourceManager.GetObject("compareoriginal", Culture);
        internal static Bitmap compareprevious => (Bitmap)ResourceManager.GetObject("compareprevious", Culture);
        internal static Bitmap compareversion => (Bitmap)ResourceManager.GetObject("compareversion", Culture);
        internal static Bitmap field => (Bitmap)ResourceManager.GetObject("field", Culture);
        internal static Bitmap groupbox => (Bitmap)ResourceManager.GetObject("groupbox", Culture);
        internal static Bitmap groupby => (Bitmap)ResourceManager.GetObject("groupby", Culture);
        internal static Bitmap lock_icon => (Bitmap)ResourceManager.GetObject("lock_icon", Culture);
        internal static Bitmap majorVersion => (Bitmap)ResourceManager.GetObject("majorVersion", Culture);
        internal static Bitmap mini_lock => (Bitmap)ResourceManager.GetObject("mini_lock", Culture);
        internal static Bitmap minorVersion => (Bitmap)ResourceManager.GetObject("minorVersion", Culture);
        internal static Bitmap sort => (Bitmap)ResourceManager.GetObject("sort", Culture);
        internal static Bitmap spy => (Bitmap)ResourceManager.GetObject("spy", Culture);
        internal static Bitmap star48 => (Bitmap)ResourceManager.GetObject("star48", Culture);
    }
}
