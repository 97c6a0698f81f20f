// Stand-in for Redemption (RDO: RedemptionLoader, RDOSession, RDOMail, RDORecipient(s), RDOAddressEntry,
// RDOAttachment(s), RDOFolder and its enums). It works on the Outlook stand-in's store: an RDOMail wraps the
// same Outlook item (fields and MAPI properties shared); .msg/.eml files go through the Outlook stand-in's MailFiles.
using System;
using System.Collections;
using System.IO;
using System.Linq;
using Microsoft.Office.Interop.Outlook;

namespace Redemption {
  public enum rdoAttachmentType { olByValue = 1, olEmbeddedItem = 5 }
  public enum rdoDefaultFolders { olFolderDeletedItems = 3, olFolderOutbox = 4, olFolderSentMail = 5, olFolderInbox = 6 }
  public enum rdoSensitivity { Normal = 0, Personal = 1, Private = 2, Confidential = 3 }

  public static class RedemptionLoader {
    public static RDOSession new_RDOSession() { return StandInObject.Create<RDOSession>(); }
  }

  public class RDOSession : StandInObject {
    static RDOSession() { RegisterComCallback(); }
    object mapiObject;
    /// <summary>Set to Outlook's Session.MAPIOBJECT: the session then works on that store.</summary>
    public virtual object MAPIOBJECT { get { return mapiObject; } set { mapiObject = value; } }
    /// <summary>
    /// Falls back to Application.CurrentSession, so calls work before MAPIOBJECT is set, whereas
    /// Redemption needs a logged-on session.
    /// </summary>
    NameSpace Store { get { return mapiObject as NameSpace ?? Microsoft.Office.Interop.Outlook.Application.CurrentSession; } }
    public virtual bool LoggedOn { get { return mapiObject != null; } }
    public virtual void Logoff() { mapiObject = null; }
    /// <summary>
    /// EntryIDStore and Flags are ignored; the ID is looked up in this one store only.
    /// </summary>
    public virtual RDOMail GetMessageFromID(string EntryIDMessage, object EntryIDStore = null, object Flags = null) {
      return RDOMail.Wrap(Store.GetItemFromID(EntryIDMessage));
    }
    public virtual RDOFolder GetDefaultFolder(rdoDefaultFolders FolderType) { return RDOFolder.Wrap(Store.GetDefaultFolder((OlDefaultFolders)(int)FolderType)); }
    /// <summary>
    /// Only Outlook items and folders convert here, and any other object throws, whereas Redemption
    /// also converts other Outlook objects.
    /// </summary>
    public virtual dynamic GetRDOObjectFromOutlookObject(object OutlookObject, object GetFromStore = null) {
      if (OutlookObject is OutlookItem i) return RDOMail.Wrap(i);
      if (OutlookObject is MAPIFolder f) return RDOFolder.Wrap(f);
      throw new ArgumentException("Not an Outlook item or folder.");
    }
    public virtual RDOMail GetMessageFromMsgFile(string FileName, object CreateNew = null) {
      var m = RDOMail.Wrap(CreateNew is bool b && b && !File.Exists(FileName) ? Create<MailItem>() : MailFiles.Load(FileName)); m.FilePath = FileName; return m;
    }
    /// <summary>A new message kept in a .msg file (written now and on each Save).</summary>
    public virtual RDOMail CreateMessageFromMsgFile(string FileName, object MessageClass = null, object FileFormat = null) {
      // MessageClass and FileFormat are ignored here, unlike in Redemption, where they set the new
      // message's class and the file's format.
      var m = RDOMail.Wrap(Create<MailItem>()); m.FilePath = FileName; m.Save(); return m;
    }
  }

  public class RDOMail : StandInObject {
    static RDOMail() { RegisterComCallback(); }
    const int olMSG = 3, olMSGUnicode = 9, olRFC822 = 1024;
    OutlookItem item;
    internal static RDOMail Wrap(OutlookItem item) { var m = Create<RDOMail>(); m.Init(item); return m; }
    internal virtual void Init(OutlookItem i) { item = i; }
    internal virtual string FilePath { get; set; }

    public virtual dynamic this[object PropTag] {
      get { return item.PropertyAccessor.Get(Tag(PropTag)); }
      set { item.PropertyAccessor.SetProperty(Tag(PropTag), value); }
    }
    internal static string Tag(object t) { return t is string s ? s : "http://schemas.microsoft.com/mapi/proptag/0x" + Convert.ToInt32(t).ToString("X8"); }

    public virtual string EntryID { get { return item.EntryID; } }
    public virtual string MessageClass { get { return item.MessageClass; } }
    public virtual string Subject { get { return item.Subject; } set { item.Subject = value; } }
    public virtual string Body { get { return item.Body; } set { item.Body = value; } }
    public virtual string HTMLBody { get { return item.HTMLBody; } set { item.HTMLBody = value; } }
    public virtual string To { get { return item.To; } set { item.To = value; } }
    public virtual string CC { get { return item.CC; } set { item.CC = value; } }
    public virtual string BCC { get { return item.BCC; } set { item.BCC = value; } }
    public virtual string ConversationIndex { get { return item.ConversationIndex; } }
    public virtual string ConversationTopic { get { return item.ConversationTopic; } }
    public virtual int Importance { get { return (int)item.Importance; } set { item.Importance = (OlImportance)value; } }
    public virtual rdoSensitivity Sensitivity { get { return (rdoSensitivity)(int)item.Sensitivity; } set { item.Sensitivity = (OlSensitivity)(int)value; } }
    public virtual DateTime ReceivedTime { get { return item.ReceivedTime; } }
    /// <summary>Throws for a message that was never sent (no PR_CLIENT_SUBMIT_TIME).</summary>
    public virtual DateTime SentOn { get { if (!item.Sent) throw new System.Runtime.InteropServices.COMException("The message has no sent date.", unchecked((int)0x8004010F)); return item.SentOn; } }
    public virtual bool Sent { get { return item.Sent; } }
    public virtual int Size { get { return item.Size; } }
    public virtual RDOAddressEntry Sender { get { return RDOAddressEntry.Wrap(item.Sender); } }
    public virtual string SenderName { get { return item.SenderName; } }
    public virtual string SenderEmailAddress { get { return item.SenderEmailAddress; } }
    public virtual string SenderEmailType { get { return item.SenderEmailType; } }
    public virtual RDOAddressEntry SentOnBehalfOf { get { return RDOAddressEntry.Wrap(item.SentOnBehalfOf ?? item.Sender); } }
    public virtual string SentOnBehalfOfName { get { return SentOnBehalfOf?.Name ?? ""; } }
    public virtual string SentOnBehalfOfEmailAddress { get { return SentOnBehalfOf?.Address ?? ""; } }
    public virtual string SentOnBehalfOfEmailType { get { return SentOnBehalfOf?.Type ?? ""; } }
    public virtual RDORecipients Recipients { get { var r = Create<RDORecipients>(); r.Init(item.Recipients); return r; } }
    public virtual RDOAttachments Attachments { get { var a = Create<RDOAttachments>(); a.Init(item.Attachments); return a; } }

    public virtual void Save() { if (FilePath != null) MailFiles.Save(item, FilePath, true); else item.Save(); }
    /// <summary>Type 1024 (olRFC822) writes .eml, 3/9 (olMSG/olMSGUnicode) .msg; otherwise the extension decides.</summary>
    public virtual void SaveAs(string Path, object Type = null) {
      int t = Type == null ? 0 : Convert.ToInt32(Type);
      MailFiles.Save(item, Path, t == olMSG || t == olMSGUnicode || (t != olRFC822 && Path.EndsWith(".msg", StringComparison.OrdinalIgnoreCase)));
    }
    /// <summary>Replaces the content with that of an .eml or .msg file.</summary>
    public virtual void Import(string Path, object Type = null) { MailFiles.Read(item, Path); }
    /// <summary>
    /// Returns this same wrapper over the item Move was called on and discards what item.Move
    /// returns, whereas Redemption returns the message as it now is in the destination folder.
    /// </summary>
    public virtual RDOMail Move(RDOFolder DestFolder) { item.Move(DestFolder.Folder); return (RDOMail)Self; }
    /// <summary>
    /// DeleteFlags is ignored; Redemption uses it to choose between a soft delete, a hard delete
    /// and a move to Deleted Items.
    /// </summary>
    public virtual void Delete(object DeleteFlags = null) { item.Delete(); }
  }

  public class RDOAddressEntry : StandInObject {
    static RDOAddressEntry() { RegisterComCallback(); }
    AddressEntry entry;
    internal static RDOAddressEntry Wrap(AddressEntry e) { if (e == null) return null; var a = Create<RDOAddressEntry>(); a.Init(e); return a; }
    internal virtual void Init(AddressEntry e) { entry = e; }
    public virtual string Name { get { return entry.Name; } }
    public virtual string Address { get { return entry.Address; } }
    public virtual string Type { get { return entry.Type; } }
    public virtual string SMTPAddress { get { return entry.SmtpAddress; } }
    public virtual dynamic this[object PropTag] { get { return entry.PropertyAccessor.Get(RDOMail.Tag(PropTag)); } }
  }

  public class RDORecipient : StandInObject {
    static RDORecipient() { RegisterComCallback(); }
    Recipient r;
    internal virtual void Init(Recipient r) { this.r = r; }
    public virtual string Name { get { return r.Name; } }
    public virtual string Address { get { return r.Address; } }
    public virtual string SMTPAddress { get { return r.AddressEntry.SmtpAddress; } }
    public virtual int Type { get { return r.Type; } }
    public virtual RDOAddressEntry AddressEntry { get { return RDOAddressEntry.Wrap(r.AddressEntry); } }
  }

  public class RDORecipients : StandInObject, IEnumerable {
    static RDORecipients() { RegisterComCallback(); }
    Recipients list;
    internal virtual void Init(Recipients l) { list = l; }
    public virtual int Count { get { return list.Count; } }
    public virtual RDORecipient this[object Index] { get { var r = Create<RDORecipient>(); r.Init(list[Index]); return r; } }
    public virtual RDORecipient Add(string Name) { var r = Create<RDORecipient>(); r.Init(list.Add(Name)); return r; }
    public virtual IEnumerator GetEnumerator() { return Enumerable.Range(1, Count).Select(i => this[i]).ToList().GetEnumerator(); }
  }

  public class RDOAttachment : StandInObject {
    static RDOAttachment() { RegisterComCallback(); }
    Attachment a;
    internal virtual void Init(Attachment a) { this.a = a; }
    public virtual rdoAttachmentType Type { get { return (rdoAttachmentType)(int)a.Type; } }
    public virtual string FileName { get { return a.FileName; } }
    public virtual string DisplayName { get { return a.DisplayName; } }
    public virtual int Size { get { return a.Size; } }
    public virtual object AsArray { get { return a.Data; } }
    public virtual RDOMail EmbeddedMsg { get { return a.EmbeddedItem == null ? null : RDOMail.Wrap(a.EmbeddedItem); } }
    public virtual void SaveAsFile(string FileName) { a.SaveAsFile(FileName); }
  }

  public class RDOAttachments : StandInObject, IEnumerable {
    static RDOAttachments() { RegisterComCallback(); }
    Attachments list;
    internal virtual void Init(Attachments l) { list = l; }
    public virtual int Count { get { return list.Count; } }
    public virtual RDOAttachment this[object Index] { get { var r = Create<RDOAttachment>(); r.Init(list[Index]); return r; } }
    public virtual IEnumerator GetEnumerator() { return Enumerable.Range(1, Count).Select(i => this[i]).ToList().GetEnumerator(); }
  }

  public class RDOFolder : StandInObject {
    static RDOFolder() { RegisterComCallback(); }
    MAPIFolder f;
    internal static RDOFolder Wrap(MAPIFolder f) { var r = Create<RDOFolder>(); r.Init(f); return r; }
    internal virtual void Init(MAPIFolder f) { this.f = f; }
    internal virtual MAPIFolder Folder { get { return f; } }
    public virtual string Name { get { return f.Name; } }
    public virtual string EntryID { get { return f.EntryID; } }
    public virtual string FolderPath { get { return f.FolderPath; } }
  }
}
