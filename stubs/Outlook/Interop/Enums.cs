// Stand-in for the enums of the Outlook interop assembly (Microsoft.Office.Interop.Outlook) that the code uses.
namespace Microsoft.Office.Interop.Outlook {
  public enum OlCategoryColor {
    olCategoryColorNone, olCategoryColorRed, olCategoryColorOrange, olCategoryColorPeach, olCategoryColorYellow,
    olCategoryColorGreen, olCategoryColorTeal, olCategoryColorOlive, olCategoryColorBlue, olCategoryColorPurple,
    olCategoryColorMaroon, olCategoryColorSteel, olCategoryColorDarkSteel, olCategoryColorGray, olCategoryColorDarkGray,
    olCategoryColorBlack, olCategoryColorDarkRed, olCategoryColorDarkOrange, olCategoryColorDarkPeach, olCategoryColorDarkYellow,
    olCategoryColorDarkGreen, olCategoryColorDarkTeal, olCategoryColorDarkOlive, olCategoryColorDarkBlue, olCategoryColorDarkPurple,
    olCategoryColorDarkMaroon
  }
  /// <summary>
  /// Only five of Outlook's default-folder values are declared, with Outlook's numbers;
  /// NameSpace.GetDefaultFolder turns any other value into Drafts.
  /// </summary>
  public enum OlDefaultFolders { olFolderDeletedItems = 3, olFolderOutbox = 4, olFolderSentMail = 5, olFolderInbox = 6, olFolderDrafts = 16 }
  public enum OlMailRecipientType { olOriginator = 0, olTo = 1, olCC = 2, olBCC = 3 }
  public enum OlMeetingRecipientType { olOrganizer = 0, olRequired = 1, olOptional = 2, olResource = 3 }
  public enum OlAddressEntryUserType { olExchangeUserAddressEntry = 0, olExchangeRemoteUserAddressEntry = 5, olSmtpAddressEntry = 30 }
  public enum OlAttachmentType { olByValue = 1, olEmbeddeditem = 5 }
  public enum OlItemType { olMailItem = 0, olAppointmentItem = 1 }
  public enum OlUserPropertyType { olText = 1 }
  public enum OlExchangeStoreType { olPrimaryExchangeMailbox = 0, olNotExchange = 3 }
  public enum OlImportance { olImportanceLow = 0, olImportanceNormal = 1, olImportanceHigh = 2 }
  public enum OlSensitivity { olNormal = 0, olPersonal = 1, olPrivate = 2, olConfidential = 3 }
  public enum OlSaveAsType { olTXT = 0, olMSG = 3, olHTML = 5, olMSGUnicode = 9 }
  public enum OlViewType { olTableView = 0 }
}
