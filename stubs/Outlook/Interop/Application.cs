// Stand-in for Outlook's Application, NameSpace, Explorer, Selection, AttachmentSelection, Account, Categories and Category
// (Microsoft.Office.Interop.Outlook): one in-memory session per process, events raised by the host.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Outlook {
  public delegate void ApplicationEvents_11_ItemSendEventHandler(object Item, ref bool Cancel);
  public delegate void ApplicationEvents_11_NewMailExEventHandler(string EntryIDCollection);
  public delegate void ExplorerEvents_10_SelectionChangeEventHandler();
  public delegate void ExplorerEvents_10_FolderSwitchEventHandler();

  public class Application : StandInObject {
    static Application() { RegisterComCallback(); }
    static ApplicationEvents_11_ItemSendEventHandler itemSend;
    static ApplicationEvents_11_NewMailExEventHandler newMailEx;

    /// <summary>The one session of this process; every Application sees the same store.</summary>
    public static NameSpace CurrentSession { get; set; } = Create<NameSpace>();
    /// <summary>Raised by Display(); the host shows an inspector window for the item.</summary>
    public static event Action<object> DisplayRequested;
    internal static void RequestDisplay(object item) { DisplayRequested?.Invoke(item); }
    /// <summary>Raised by MailItem.PrintOut(); the host prints the item.</summary>
    public static event Action<object> PrintRequested;
    internal static void RequestPrint(object item) { PrintRequested?.Invoke(item); }

    public virtual NameSpace Session { get { return CurrentSession; } }
    /// <summary>
    /// The type argument is ignored and the one shared session always comes back; Outlook itself
    /// supports only "MAPI" here.
    /// </summary>
    public virtual NameSpace GetNamespace(string type) { return CurrentSession; }
    /// <summary>
    /// Never null in this stub, since the session's Explorer is created on first use; Outlook
    /// returns null when no explorer window is open.
    /// </summary>
    public virtual Explorer ActiveExplorer() { return CurrentSession.Explorer; }
    public virtual string Name { get { return "Outlook"; } }
    public virtual string Version { get { return "16.0.0.0"; } }

    /// <summary>
    /// Only appointments and mail are made: any item type other than olAppointmentItem yields a
    /// MailItem here, where Outlook would create a contact, task or other item.
    /// </summary>
    public virtual dynamic CreateItem(OlItemType ItemType) {
      OutlookItem i = ItemType == OlItemType.olAppointmentItem ? (OutlookItem)Create<AppointmentItem>() : Create<MailItem>();
      i.Parent = CurrentSession.GetDefaultFolder(OlDefaultFolders.olFolderDrafts);
      return i;
    }
    public virtual dynamic CreateItemFromTemplate(string TemplatePath, object InFolder = null) {
      var i = MailFiles.Load(TemplatePath);
      i.Parent = InFolder as MAPIFolder ?? CurrentSession.GetDefaultFolder(OlDefaultFolders.olFolderDrafts);
      return i;
    }

    public event ApplicationEvents_11_ItemSendEventHandler ItemSend { add { itemSend += value; } remove { itemSend -= value; } }
    public event ApplicationEvents_11_NewMailExEventHandler NewMailEx { add { newMailEx += value; } remove { newMailEx -= value; } }
    /// <summary>Raises ItemSend (MailItem.Send calls it); true when a handler cancelled.</summary>
    public static bool RaiseItemSend(object item) { bool cancel = false; itemSend?.Invoke(item, ref cancel); return cancel; }
    /// <summary>The host calls this when mail arrives (comma-separated entry IDs).</summary>
    public static void RaiseNewMailEx(string entryIds) { newMailEx?.Invoke(entryIds); }
  }

  public class NameSpace : StandInObject {
    static NameSpace() { RegisterComCallback(); }
    Folders folders; Explorer explorer; Categories categories; Recipient user;

    MAPIFolder Root { get { return Folders[1]; } }
    public virtual string Type { get { return "MAPI"; } }
    public virtual Recipient CurrentUser { get { if (user == null) SetCurrentUser(Environment.UserName, Environment.UserName + "@localhost"); return user; } set { user = value; } }
    /// <summary>Host: the signed-in Exchange user; the mailbox root is named after the address, as in Outlook.</summary>
    public virtual void SetCurrentUser(string name, string smtpAddress) {
      user = Recipient.New(name, smtpAddress, (int)OlMailRecipientType.olOriginator, true);
      Root.Name = smtpAddress;
    }
    public virtual Folders Folders {
      get {
        if (folders != null) return folders;
        folders = Create<Folders>();
        var root = MAPIFolder.New("Mailbox", null, Create<Store>());
        folders.Attach(root);
        foreach (var n in new[] { "Inbox", "Outbox", "Sent Items", "Deleted Items", "Drafts" }) root.Folders.Add(n);
        return folders;
      }
    }
    public virtual object MAPIOBJECT { get { return Self; } }
    public virtual Categories Categories { get { return categories ?? (categories = Create<Categories>()); } }
    public virtual Explorer Explorer { get { return explorer ?? (explorer = Create<Explorer>()); } }

    public virtual MAPIFolder GetDefaultFolder(OlDefaultFolders FolderType) {
      string name = FolderType == OlDefaultFolders.olFolderInbox ? "Inbox" : FolderType == OlDefaultFolders.olFolderOutbox ? "Outbox"
        : FolderType == OlDefaultFolders.olFolderSentMail ? "Sent Items" : FolderType == OlDefaultFolders.olFolderDeletedItems ? "Deleted Items" : "Drafts";
      return Root.Folders[name];
    }
    public virtual IEnumerable<MAPIFolder> AllFolders() { return Root.AllFolders(); }
    public virtual dynamic GetItemFromID(string EntryIDItem, object EntryIDStore = null) {
      foreach (var f in AllFolders()) { var i = f.Items.FindByEntryID(EntryIDItem); if (i != null) return i; }
      throw new COMException("The item could not be found.", unchecked((int)0x8004010F));
    }
    public virtual MAPIFolder GetFolderFromID(string EntryIDFolder, object EntryIDStore = null) {
      return AllFolders().FirstOrDefault(f => f.EntryID == EntryIDFolder) ?? throw new COMException("The folder could not be found.", unchecked((int)0x8004010F));
    }
    /// <summary>Host: shows its folder picker; null means cancelled.</summary>
    public static Func<MAPIFolder> PickFolderHandler { get; set; }
    /// <summary>
    /// Returns null without showing anything when the host has set no handler, where Outlook always
    /// shows its folder dialog.
    /// </summary>
    public virtual MAPIFolder PickFolder() { return PickFolderHandler?.Invoke(); }
  }

  public class Explorer : StandInObject {
    static Explorer() { RegisterComCallback(); }
    List<object> selected = new List<object>(); List<Attachment> attachments = new List<Attachment>(); MAPIFolder current;
    /// <summary>
    /// Settable in this stub (the CurrentFolder setter rewrites it), while Outlook's
    /// Explorer.Caption is read-only.
    /// </summary>
    public virtual string Caption { get; set; } = "Inbox - Outlook";
    public virtual MAPIFolder CurrentFolder {
      get { return current ?? Application.CurrentSession.GetDefaultFolder(OlDefaultFolders.olFolderInbox); }
      set { current = value; Caption = value.Name + " - Outlook"; selected.Clear(); FolderSwitch?.Invoke(); }
    }
    public virtual Selection Selection { get { var s = Create<Selection>(); s.Fill(selected); return s; } }
    public virtual AttachmentSelection AttachmentSelection { get { var s = Create<AttachmentSelection>(); s.Fill(attachments); return s; } }
    public event ExplorerEvents_10_SelectionChangeEventHandler SelectionChange;
    public event ExplorerEvents_10_FolderSwitchEventHandler FolderSwitch;
    /// <summary>Host: the user selected these items in the mail list.</summary>
    public virtual void SetSelection(IEnumerable<object> items) { selected = items.ToList(); attachments.Clear(); SelectionChange?.Invoke(); }
    /// <summary>Host: the user selected these attachments of the item in the reading pane.</summary>
    public virtual void SetAttachmentSelection(IEnumerable<Attachment> items) { attachments = items.ToList(); SelectionChange?.Invoke(); }
  }

  public class Selection : StandInObject, IEnumerable {
    static Selection() { RegisterComCallback(); }
    List<object> items = new List<object>();
    internal virtual void Fill(IEnumerable<object> from) { items.AddRange(from); }
    public virtual int Count { get { return items.Count; } }
    public virtual dynamic this[object Index] { get { return items[Convert.ToInt32(Index) - 1]; } }
    public virtual IEnumerator GetEnumerator() { return items.ToList().GetEnumerator(); }
  }

  public class AttachmentSelection : StandInObject, IEnumerable {
    static AttachmentSelection() { RegisterComCallback(); }
    List<Attachment> items = new List<Attachment>();
    internal virtual void Fill(IEnumerable<Attachment> from) { items.AddRange(from); }
    public virtual int Count { get { return items.Count; } }
    public virtual Attachment this[object Index] { get { return items[Convert.ToInt32(Index) - 1]; } }
    public virtual IEnumerator GetEnumerator() { return items.ToList().GetEnumerator(); }
  }

  public class Account : StandInObject {
    static Account() { RegisterComCallback(); }
    public virtual Recipient CurrentUser { get { return Application.CurrentSession.CurrentUser; } }
    public virtual string SmtpAddress { get { return CurrentUser.Address; } }
    public virtual string DisplayName { get { return SmtpAddress; } }
  }

  public class Categories : StandInObject, IEnumerable {
    static Categories() { RegisterComCallback(); }
    List<Category> list = new List<Category>();
    public virtual int Count { get { return list.Count; } }
    public virtual Category this[object Index] { get { return Index is string s ? list.FirstOrDefault(c => c.Name == s) : list[Convert.ToInt32(Index) - 1]; } }
    public virtual Category Add(string Name, object Color = null, object ShortcutKey = null) {
      // ShortcutKey is ignored, whereas Outlook assigns the category that keyboard shortcut.
      var c = Create<Category>(); c.Name = Name; c.Color = Color is OlCategoryColor k ? k : OlCategoryColor.olCategoryColorNone; list.Add(c); return c;
    }
    public virtual void Remove(object Index) { list.Remove(this[Index]); }
    public virtual IEnumerator GetEnumerator() { return list.ToList().GetEnumerator(); }
  }

  public class Category : StandInObject {
    static Category() { RegisterComCallback(); }
    public virtual string Name { get; set; }
    public virtual OlCategoryColor Color { get; set; }
    public virtual string CategoryID { get; } = "{" + Guid.NewGuid().ToString().ToUpper() + "}";
  }
}
