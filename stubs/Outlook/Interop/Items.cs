// Stand-in for Outlook's MailItem, MeetingItem, AppointmentItem, Recipients, Recipient, AddressEntry, ExchangeUser,
// PropertyAccessor, Attachments, Attachment, UserProperties, Conversation and SimpleItems (Microsoft.Office.Interop.Outlook).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;

namespace Microsoft.Office.Interop.Outlook {
  /// <summary>What MailItem, MeetingItem and AppointmentItem share; holds the item's fields and MAPI properties.</summary>
  public abstract class OutlookItem : StandInObject {
    internal static string NewEntryID() { return "00000000" + Guid.NewGuid().ToString("N").ToUpperInvariant(); }
    Recipients recipients; Attachments attachments; PropertyAccessor props; UserProperties userProps; string body, index;
    MAPIFolder saveSent;

    protected OutlookItem() { EntryID = NewEntryID(); CreationTime = LastModificationTime = DateTime.Now; }
    public virtual string EntryID { get; internal set; }
    public abstract string MessageClass { get; }
    public virtual string Subject { get; set; } = "";
    /// <summary>
    /// When no plain body was set, it is derived from HTMLBody by removing style and script blocks
    /// and all tags and decoding only &amp;nbsp;, so other entities such as &amp;amp; stay as
    /// written and breaks from &lt;br&gt; or &lt;p&gt; are lost; Outlook renders the HTML to text
    /// instead.
    /// </summary>
    public virtual string Body { get { return body ?? Regex.Replace(Regex.Replace(HTMLBody ?? "", "<(style|script)[^>]*>.*?</\\1>|<[^>]+>", "", RegexOptions.Singleline | RegexOptions.IgnoreCase), "&nbsp;", " "); } set { body = value; } }
    public virtual string HTMLBody { get; set; } = "";
    public virtual string To { get { return Recipients.Names(1); } set { Recipients.SetNames(1, value); } }
    public virtual string CC { get { return Recipients.Names(2); } set { Recipients.SetNames(2, value); } }
    public virtual string BCC { get { return Recipients.Names(3); } set { Recipients.SetNames(3, value); } }
    public virtual Recipients Recipients { get { if (recipients == null) { recipients = Create<Recipients>(); } return recipients; } }
    public virtual Attachments Attachments { get { if (attachments == null) { attachments = Create<Attachments>(); attachments.Init(Self); } return attachments; } }
    public virtual PropertyAccessor PropertyAccessor { get { if (props == null) { props = Create<PropertyAccessor>(); props.Init(Computed); } return props; } }
    public virtual UserProperties UserProperties { get { return userProps ?? (userProps = Create<UserProperties>()); } }
    /// <summary>The folder holding the item (also before it is saved there).</summary>
    public virtual dynamic Parent { get { return parent; } internal set { parent = value; } }
    object parent;
    public virtual string ConversationIndex { get { return index ?? (index = "01" + DateTime.UtcNow.Ticks.ToString("X12").Substring(0, 10) + Guid.NewGuid().ToString("N").ToUpperInvariant()); } set { index = value; } }
    public virtual string ConversationTopic { get; set; }
    public virtual string ConversationID { get { return ConversationIndex.Length >= 44 ? ConversationIndex.Substring(12, 32) : ConversationIndex; } }
    public virtual DateTime CreationTime { get; internal set; }
    public virtual DateTime LastModificationTime { get; internal set; }
    public virtual DateTime ReceivedTime { get; set; } = new DateTime(4501, 1, 1);
    public virtual DateTime SentOn { get; set; } = new DateTime(4501, 1, 1);
    public virtual bool Sent { get; set; }
    public virtual bool Saved { get; private set; }
    public virtual bool UnRead { get; set; }
    public virtual AddressEntry Sender { get; set; }
    public virtual string SenderName { get { return Sender?.Name ?? ""; } }
    public virtual string SenderEmailAddress { get { return Sender?.Address ?? ""; } }
    public virtual string SenderEmailType { get { return Sender?.Type ?? ""; } }
    public virtual AddressEntry SentOnBehalfOf { get; set; }
    public virtual string SentOnBehalfOfName { get { return SentOnBehalfOf?.Name ?? SenderName; } }
    public virtual OlImportance Importance { get; set; } = OlImportance.olImportanceNormal;
    public virtual OlSensitivity Sensitivity { get; set; }
    public virtual string Categories { get; set; } = "";
    /// <summary>
    /// Unless set from outside, an estimate: two bytes per character of both bodies plus each
    /// attachment's size, e.g. a Body of 3 characters with an HTMLBody of 8 and no attachments
    /// gives (3 + 8) * 2 = 22; Outlook reports the stored size.
    /// </summary>
    public virtual int Size { get { return StoredSize > 0 ? StoredSize : (Body.Length + HTMLBody.Length) * 2 + Attachments.Cast<Attachment>().Sum(a => a.Size); } }
    internal virtual int StoredSize { get; set; }
    public virtual MAPIFolder SaveSentMessageFolder {
      get { return saveSent ?? Application.CurrentSession.GetDefaultFolder(OlDefaultFolders.olFolderSentMail); }
      set { saveSent = value; }
    }
    public virtual Account SendUsingAccount { get; set; } = Create<Account>();

    /// <summary>
    /// Only these property ids answer from the item's fields; the id is the four characters before
    /// the last four, so the type part is not checked, e.g. ".../proptag/0x0037001f" gives Subject;
    /// any other tag is unknown unless set, whereas Outlook holds many more.
    /// </summary>
    object Computed(string key) {
      if (!key.Contains("/proptag/") || key.Length < 8) return null;
      switch (key.Substring(key.Length - 8, 4)) {
        case "0037": return Subject;
        case "0c1a": return SenderName;
        case "5d01": return Sender?.SmtpAddress;
        case "0070": return ConversationTopic;
        case "001a": return MessageClass;
        case "1000": return Body;
        default: return null;
      }
    }

    public virtual void Save() { Saved = true; LastModificationTime = DateTime.Now; (parent as MAPIFolder)?.Items.Put(Self); }
    /// <summary>
    /// Does nothing, so SaveMode is ignored and olSave does not store the item as it would in
    /// Outlook.
    /// </summary>
    public virtual void Close(object SaveMode) { }
    public virtual void Display(object Modal = null) { Application.RequestDisplay(Self); }
    public virtual dynamic Move(MAPIFolder DestFolder) {
      (parent as MAPIFolder)?.Items.Take(Self); parent = DestFolder; DestFolder.Items.Put(Self); return Self;
    }
    public virtual void Delete() {
      var bin = Application.CurrentSession.GetDefaultFolder(OlDefaultFolders.olFolderDeletedItems);
      if (bin.Equals(parent)) { bin.Items.Take(Self); parent = null; } else Move(bin);
    }
    public virtual dynamic Copy() { var c = MailFiles.Clone((OutlookItem)Self); c.Parent = parent; return c; }
    /// <summary>Raises ItemSend; unless cancelled, the mail goes out: sender and dates set, stored in the sent folder.</summary>
    public virtual void Send() {
      if (Application.RaiseItemSend(Self)) return;
      Sender = SendUsingAccount.CurrentUser.AddressEntry; Sent = true; SentOn = ReceivedTime = DateTime.Now;
      if (!PropertyAccessor.Has("http://schemas.microsoft.com/mapi/proptag/0x1035001F"))
        PropertyAccessor.SetProperty("http://schemas.microsoft.com/mapi/proptag/0x1035001F", "<" + Guid.NewGuid().ToString("N") + "@" + Environment.MachineName + ">");
      // No mail is transmitted and the item goes straight to SaveSentMessageFolder; Outlook hands
      // it to the Outbox for the transport to send.
      Move(SaveSentMessageFolder);
    }
    public virtual void SaveAs(string Path, object Type = null) {
      // Without a type, only a .msg extension gives MSG and anything else EML; with a type, every
      // value but olMSG and olMSGUnicode, olTXT and olHTML included, writes EML here, where
      // Outlook writes text or HTML.
      bool eml = Type == null ? !Path.EndsWith(".msg", StringComparison.OrdinalIgnoreCase) : Convert.ToInt32(Type) != (int)OlSaveAsType.olMSG && Convert.ToInt32(Type) != (int)OlSaveAsType.olMSGUnicode;
      MailFiles.Save((OutlookItem)Self, Path, !eml);
    }
    public virtual Conversation GetConversation() { var c = Create<Conversation>(); c.Init((OutlookItem)Self); return c; }
  }

  public class MailItem : OutlookItem {
    static MailItem() { RegisterComCallback(); }
    public override string MessageClass { get { return "IPM.Note"; } }
    public virtual MailItem Reply() { return Respond("RE: ", false, true); }
    public virtual MailItem ReplyAll() { return Respond("RE: ", true, true); }
    public virtual MailItem Forward() { return Respond("FW: ", false, false); }
    public virtual void PrintOut() { Application.RequestPrint(Self); }
    /// <summary>A new draft in the same conversation (index one level down), quoting this mail.</summary>
    MailItem Respond(string prefix, bool all, bool reply) {
      var r = Create<MailItem>();
      r.Parent = Application.CurrentSession.GetDefaultFolder(OlDefaultFolders.olFolderDrafts);
      r.Subject = prefix + ConversationTopic; r.ConversationTopic = ConversationTopic;
      r.ConversationIndex = ConversationIndex + (DateTime.UtcNow.Ticks & 0xFFFFFFFFFF).ToString("X10");
      var quote = "\r\n\r\nFrom: " + SenderName + "\r\nSent: " + SentOn + "\r\nTo: " + To + "\r\nSubject: " + Subject + "\r\n\r\n";
      r.Body = quote + Body;
      if (!string.IsNullOrEmpty(HTMLBody)) r.HTMLBody = "<p></p><hr>" + System.Net.WebUtility.HtmlEncode(quote).Replace("\r\n", "<br>") + HTMLBody;
      var me = Application.CurrentSession.CurrentUser.AddressEntry.SmtpAddress;
      if (reply) {
        var to = SentOnBehalfOf ?? Sender;
        if (to != null) r.Recipients.Add(to.Name, to.SmtpAddress, 1);
        if (all) foreach (Recipient x in Recipients)
            if (x.Type != 3 && !string.Equals(x.AddressEntry.SmtpAddress, me, StringComparison.OrdinalIgnoreCase)) r.Recipients.Add(x.Name, x.Address, x.Type);
        var id = PropertyAccessor.Get("http://schemas.microsoft.com/mapi/proptag/0x1035001F") as string;
        if (id != null) {
          r.PropertyAccessor.SetProperty("http://schemas.microsoft.com/mapi/proptag/0x1042001F", id);
          r.PropertyAccessor.SetProperty("http://schemas.microsoft.com/mapi/proptag/0x1039001F", ((PropertyAccessor.Get("http://schemas.microsoft.com/mapi/proptag/0x1039001F") as string) + " " + id).Trim());
        }
      } else foreach (Attachment a in Attachments) r.Attachments.AddData(a.FileName, a.EmbeddedItem == null ? a.Data : null, a.EmbeddedItem == null ? null : MailFiles.Clone(a.EmbeddedItem));
      return r;
    }
  }
  public class MeetingItem : OutlookItem { static MeetingItem() { RegisterComCallback(); } public override string MessageClass { get { return "IPM.Schedule.Meeting.Request"; } } }
  public class AppointmentItem : OutlookItem { static AppointmentItem() { RegisterComCallback(); } public override string MessageClass { get { return "IPM.Appointment"; } } }

  public class Recipients : StandInObject, IEnumerable {
    static Recipients() { RegisterComCallback(); }
    List<Recipient> list = new List<Recipient>();
    public virtual int Count { get { return list.Count; } }
    public virtual Recipient this[object Index] { get { return Index is string s ? list.FirstOrDefault(r => r.Name == s) : list[Convert.ToInt32(Index) - 1]; } }
    public virtual Recipient Add(string Name) { return Add(Name, Name, 1); }
    public virtual Recipient Add(string name, string address, int type) { var r = Recipient.New(name, address, type, false); list.Add(r); return r; }
    public virtual void Remove(int Index) { list.RemoveAt(Index - 1); }
    public virtual bool ResolveAll() { return list.ToList().All(r => r.Resolve()); }
    internal virtual string Names(int type) { return string.Join("; ", list.Where(r => r.Type == type).Select(r => string.IsNullOrEmpty(r.Name) ? r.Address : r.Name)); }
    /// <summary>A typed line: each part keeps the recipient shown under that name, or is read as "Name &lt;address&gt;"
    /// or an address; any other part stays an unresolved recipient.</summary>
    internal virtual void SetNames(int type, string value) {
      var shown = list.Where(r => r.Type == type).ToList();
      list.RemoveAll(r => r.Type == type);
      foreach (var a in (value ?? "").Split(';', ',').Select(x => x.Trim()).Where(x => x.Length > 0)) {
        var kept = shown.FirstOrDefault(r => r.Name == a || r.Address == a);
        var box = Recipient.Mailbox(a);
        if (kept != null) list.Add(kept);
        else if (box != null) Add(string.IsNullOrEmpty(box.Name) ? box.Address : box.Name, box.Address, type);
        else Add(a, a, type);
      }
    }
    public virtual IEnumerator GetEnumerator() { return list.ToList().GetEnumerator(); }
  }

  public class Recipient : StandInObject {
    static Recipient() { RegisterComCallback(); }
    internal static Recipient New(string name, string address, int type, bool exchange) {
      var r = Create<Recipient>(); r.Name = name; r.Address = address; r.Type = type; r.AddressEntry = AddressEntry.New(name, address, exchange); return r;
    }
    public virtual string Name { get; set; } = "";
    public virtual string Address { get; set; } = "";
    public virtual int Type { get; set; }
    /// <summary>Resolved when the address is one mail address.</summary>
    public virtual bool Resolved { get { return Mailbox(Address)?.Address == Address; } }
    /// <summary>
    /// Resolve and ResolveAll search no address book: a recipient added by a plain display name
    /// stays unresolved, where Outlook would look the name up.
    /// </summary>
    public virtual bool Resolve() { return Resolved; }
    internal static MimeKit.MailboxAddress Mailbox(string text) {
      return MimeKit.MailboxAddress.TryParse(text ?? "", out var box) && box.Address.IndexOf('@') > 0 ? box : null;
    }
    public virtual AddressEntry AddressEntry { get; set; }
    public virtual PropertyAccessor PropertyAccessor { get { return AddressEntry.PropertyAccessor; } }
  }

  public class AddressEntry : StandInObject {
    static AddressEntry() { RegisterComCallback(); }
    PropertyAccessor props;
    /// <summary>An SMTP entry, or with exchange an Exchange user entry whose primary SMTP address is address.</summary>
    public static AddressEntry New(string name, string address, bool exchange) {
      // For Exchange entries Address holds the SMTP address itself, while Outlook gives an
      // Exchange distinguished name there; Type "EX" and ExchangeUser mark them.
      var e = Create<AddressEntry>(); e.Name = name ?? ""; e.Address = address ?? ""; e.Type = exchange ? "EX" : "SMTP";
      e.AddressEntryUserType = exchange ? OlAddressEntryUserType.olExchangeUserAddressEntry : OlAddressEntryUserType.olSmtpAddressEntry;
      if (exchange) { e.ExchangeUser = Create<ExchangeUser>(); e.ExchangeUser.Name = name; e.ExchangeUser.PrimarySmtpAddress = address; }
      return e;
    }
    public virtual string Name { get; set; } = "";
    public virtual string Address { get; set; } = "";
    public virtual string Type { get; set; } = "SMTP";
    public virtual string ID { get; set; } = OutlookItem.NewEntryID();
    public virtual OlAddressEntryUserType AddressEntryUserType { get; set; } = OlAddressEntryUserType.olSmtpAddressEntry;
    public virtual ExchangeUser ExchangeUser { get; set; }
    public virtual ExchangeUser GetExchangeUser() { return ExchangeUser; }
    internal virtual string SmtpAddress { get { return ExchangeUser?.PrimarySmtpAddress ?? Address; } }
    public virtual PropertyAccessor PropertyAccessor {
      get { if (props == null) { props = Create<PropertyAccessor>(); props.Init(k => k.EndsWith("0x39fe001f") ? SmtpAddress : k.EndsWith("0x3001001f") ? Name : null); } return props; }
    }
  }

  public class ExchangeUser : StandInObject {
    static ExchangeUser() { RegisterComCallback(); }
    public virtual string Name { get; set; } = "";
    public virtual string PrimarySmtpAddress { get; set; } = "";
  }

  /// <summary>MAPI properties by schema name (proptag, id or string form); string tags 001E and 001F are the same property.</summary>
  public class PropertyAccessor : StandInObject {
    static PropertyAccessor() { RegisterComCallback(); }
    Dictionary<string, object> values = new Dictionary<string, object>();
    Func<string, object> computed;
    internal virtual void Init(Func<string, object> computed) { this.computed = computed; }
    internal static string Key(string name) {
      var k = (name ?? "").Trim().ToLowerInvariant();
      return Regex.Replace(k, "(/proptag/0x[0-9a-f]{4}|/id/\\{[^}]+\\}/[0-9a-f]{4}|^0x[0-9a-f]{4})(0|1)01e$", "${1}${2}01f");
    }
    public virtual bool Has(string SchemaName) { return values.ContainsKey(Key(SchemaName)) || computed?.Invoke(Key(SchemaName)) != null; }
    public virtual object Get(string SchemaName) { var k = Key(SchemaName); return values.TryGetValue(k, out var v) ? v : computed?.Invoke(k); }
    public virtual dynamic GetProperty(string SchemaName) {
      return Get(SchemaName) ?? throw new COMException("The property \"" + SchemaName + "\" is unknown or cannot be found.", unchecked((int)0x8004010F));
    }
    public virtual void SetProperty(string SchemaName, object Value) { values[Key(SchemaName)] = Value; }
    public virtual void DeleteProperty(string SchemaName) { values.Remove(Key(SchemaName)); }
    public virtual IEnumerable<string> Names { get { return values.Keys.ToList(); } }
  }

  public class Attachments : StandInObject, IEnumerable {
    static Attachments() { RegisterComCallback(); }
    List<Attachment> list = new List<Attachment>(); object owner;
    internal virtual void Init(object owner) { this.owner = owner; }
    public virtual int Count { get { return list.Count; } }
    public virtual dynamic Parent { get { return owner; } }
    public virtual Attachment this[object Index] { get { return list[Convert.ToInt32(Index) - 1]; } }
    /// <summary>Source is a file path or an item; a .msg/.eml path with olEmbeddeditem becomes an embedded item.</summary>
    public virtual Attachment Add(object Source, object Type = null, object Position = null, object DisplayName = null) {
      // Position is ignored, whereas Outlook uses it to place the attachment in a rich-text body.
      var type = Type is OlAttachmentType t ? t : Type is int n ? (OlAttachmentType)n : OlAttachmentType.olByValue;
      var a = Create<Attachment>();
      if (Source is OutlookItem item) a.Init(item.Subject + ".msg", null, MailFiles.Clone(item));
      else {
        var path = (string)Source;
        bool mail = type == OlAttachmentType.olEmbeddeditem && Regex.IsMatch(path, "\\.(msg|eml)$", RegexOptions.IgnoreCase);
        a.Init(System.IO.Path.GetFileName(path), mail ? null : File.ReadAllBytes(path), mail ? MailFiles.Load(path) : null);
        a.PathName = path;
      }
      if (DisplayName is string d) a.DisplayName = d;
      list.Add(a); return a;
    }
    internal virtual Attachment AddData(string fileName, byte[] data, OutlookItem embedded) { var a = Create<Attachment>(); a.Init(fileName, data, embedded); list.Add(a); return a; }
    public virtual void Remove(int Index) { list.RemoveAt(Index - 1); }
    internal virtual void Drop(Attachment a) { list.Remove(a); }
    public virtual IEnumerator GetEnumerator() { return list.ToList().GetEnumerator(); }
  }

  public class Attachment : StandInObject {
    static Attachment() { RegisterComCallback(); }
    byte[] data; PropertyAccessor props;
    internal virtual void Init(string fileName, byte[] data, OutlookItem embedded) {
      FileName = DisplayName = fileName; this.data = data; EmbeddedItem = embedded;
      Type = embedded != null ? OlAttachmentType.olEmbeddeditem : OlAttachmentType.olByValue;
    }
    public virtual string FileName { get; set; }
    public virtual string DisplayName { get; set; }
    public virtual string PathName { get; set; } = "";
    public virtual OlAttachmentType Type { get; private set; }
    /// <summary>The attached item of an olEmbeddeditem attachment.</summary>
    public virtual OutlookItem EmbeddedItem { get; private set; }
    public virtual byte[] Data { get { return data ?? (data = MailFiles.ToBytes(EmbeddedItem, true)); } }
    public virtual int Size { get { return EmbeddedItem != null && data == null ? EmbeddedItem.Size : Data.Length; } }
    public virtual PropertyAccessor PropertyAccessor {
      get { if (props == null) { props = Create<PropertyAccessor>(); props.Init(k => k.EndsWith("0x37010102") ? Data : k.EndsWith("0x3707001f") ? FileName : null); } return props; }
    }
    public virtual void SaveAsFile(string Path) { File.WriteAllBytes(Path, Data); }
  }

  public class UserProperties : StandInObject, IEnumerable {
    static UserProperties() { RegisterComCallback(); }
    List<UserProperty> list = new List<UserProperty>();
    public virtual int Count { get { return list.Count; } }
    public virtual UserProperty this[object Index] { get { return Index is string s ? Find(s) : list[Convert.ToInt32(Index) - 1]; } }
    /// <summary>
    /// AddToFolderFields is ignored, so the folder's UserDefinedProperties never gains the property
    /// and ViewFields.Insert cannot take it as a column; in Outlook the default adds it to the
    /// folder's fields.
    /// </summary>
    public virtual UserProperty Add(string Name, OlUserPropertyType Type, object AddToFolderFields = null, object DisplayFormat = null) {
      var p = Find(Name); if (p != null) return p;
      p = Create<UserProperty>(); p.Name = Name; p.Type = Type; list.Add(p); return p;
    }
    public virtual UserProperty Find(string Name, object Custom = null) { return list.FirstOrDefault(p => p.Name == Name); }
    public virtual void Remove(int Index) { list.RemoveAt(Index - 1); }
    public virtual IEnumerator GetEnumerator() { return list.ToList().GetEnumerator(); }
  }

  public class UserProperty : StandInObject {
    static UserProperty() { RegisterComCallback(); }
    public virtual string Name { get; set; }
    public virtual OlUserPropertyType Type { get; set; }
    public virtual dynamic Value { get; set; }
  }

  /// <summary>The items of the store that share the item's conversation (ConversationID); the parent of an item is the
  /// one whose ConversationIndex is the longest proper prefix of its own.</summary>
  public class Conversation : StandInObject {
    static Conversation() { RegisterComCallback(); }
    OutlookItem start;
    internal virtual void Init(OutlookItem item) { start = item; }
    public virtual string ConversationID { get { return start.ConversationID; } }
    List<OutlookItem> Members() {
      var id = start.ConversationID;
      return Application.CurrentSession.AllFolders().SelectMany(f => f.Items.Cast<object>()).OfType<OutlookItem>().Where(i => i.ConversationID == id).ToList();
    }
    static OutlookItem ParentOf(OutlookItem x, List<OutlookItem> all) {
      var ix = x.ConversationIndex;
      return all.Where(m => m.ConversationIndex.Length < ix.Length && ix.StartsWith(m.ConversationIndex)).OrderByDescending(m => m.ConversationIndex.Length).FirstOrDefault();
    }
    static SimpleItems Items(IEnumerable<OutlookItem> items) { var s = Create<SimpleItems>(); s.Fill(items.OrderBy(i => i.ReceivedTime)); return s; }
    public virtual SimpleItems GetRootItems() { var all = Members(); return Items(all.Where(m => ParentOf(m, all) == null)); }
    public virtual SimpleItems GetChildren(object Item) { var all = Members(); return Items(all.Where(m => Equals(ParentOf(m, all), Item))); }
    public virtual dynamic GetParent(object Item) { return Item is OutlookItem i ? ParentOf(i, Members()) : null; }
  }

  public class SimpleItems : StandInObject, IEnumerable {
    static SimpleItems() { RegisterComCallback(); }
    List<object> list = new List<object>();
    internal virtual void Fill(IEnumerable<object> items) { list.AddRange(items); }
    public virtual int Count { get { return list.Count; } }
    public virtual dynamic this[int Index] { get { return list[Index - 1]; } }
    public virtual IEnumerator GetEnumerator() { return list.ToList().GetEnumerator(); }
  }
}
