// Stand-in part of the Outlook interop assembly: what Outlook does when it opens or saves .msg/.eml files
// (CreateItemFromTemplate, SaveAs, attachments of mail). .msg is read with MsgReader and written with MsgKit,
// .eml is read and written with MimeKit. Also the host's way to put a mail file into a folder.
using System;
using System.IO;
using System.Linq;
using MimeKit;
using MsgReader.Outlook;

namespace Microsoft.Office.Interop.Outlook {
  public static class MailFiles {
    const string Tag = "http://schemas.microsoft.com/mapi/proptag/";
    const string MessageId = Tag + "0x1035001F", References = Tag + "0x1039001F", InReplyTo = Tag + "0x1042001F", Headers = Tag + "0x007D001F";

    /// <summary>Host: loads an .eml or .msg file as a new item of folder (received mail).</summary>
    public static OutlookItem AddToFolder(MAPIFolder folder, string path) {
      var i = Load(path); i.Parent = folder; i.UnRead = true; i.Save(); return i;
    }

    public static OutlookItem Load(string path) {
      if (path.EndsWith(".msg", StringComparison.OrdinalIgnoreCase) || IsCompoundFile(path)) {
        using (var m = new Storage.Message(path)) { var i = New(m.Type.ToString()); Fill(i, m); i.StoredSize = (int)new FileInfo(path).Length; return i; }
      }
      var mime = MimeMessage.Load(path);
      var item = New(mime.BodyParts.Any(p => p.ContentType.IsMimeType("text", "calendar")) ? "Meeting" : "Email");
      Fill(item, mime); item.StoredSize = (int)new FileInfo(path).Length; return item;
    }
    /// <summary>Replaces the content of item with that of the file (Redemption's Import).</summary>
    public static void Read(OutlookItem item, string path) {
      var src = Load(path);
      using (var s = new MemoryStream(ToBytes(src, false))) Fill(item, MimeMessage.Load(s));
      item.StoredSize = src.StoredSize;
    }
    /// <summary>
    /// Unlike Outlook's SaveAs to .msg, which writes the item's own MAPI properties, both formats
    /// here are built from ToMime's MIME message. Only what ToMime copies reaches the file:
    /// addresses, subject, sent date, the Message-ID, References and In-Reply-To properties, thread
    /// headers, importance, sensitivity, categories, bodies and attachments. ReceivedTime, UnRead
    /// and the item's other properties are dropped.
    /// </summary>
    public static void Save(OutlookItem item, string path, bool msg) { File.WriteAllBytes(path, ToBytes(item, msg)); }
    public static OutlookItem Clone(OutlookItem item) {
      var c = New(item.MessageClass); using (var s = new MemoryStream(ToBytes(item, false))) Fill(c, MimeMessage.Load(s)); return c;
    }

    static bool IsCompoundFile(string path) {
      using (var f = File.OpenRead(path)) { var b = new byte[4]; return f.Read(b, 0, 4) == 4 && b[0] == 0xD0 && b[1] == 0xCF && b[2] == 0x11 && b[3] == 0xE0; }
    }
    static OutlookItem New(string kind) {
      return kind.Contains("Meeting") ? (OutlookItem)StandInObject.Create<MeetingItem>() : kind.Contains("Appointment") ? StandInObject.Create<AppointmentItem>() : StandInObject.Create<MailItem>();
    }
    static void Clear(OutlookItem i) {
      while (i.Recipients.Count > 0) i.Recipients.Remove(1);
      while (i.Attachments.Count > 0) i.Attachments.Remove(1);
    }

    static void Fill(OutlookItem i, Storage.Message m) {
      Clear(i);
      i.Subject = m.Subject ?? ""; i.HTMLBody = m.BodyHtml ?? ""; i.Body = m.BodyText;
      if (m.Sender != null) i.Sender = AddressEntry.New(m.Sender.DisplayName, m.Sender.Email, false);
      if (m.SenderRepresenting != null && !string.Equals(m.SenderRepresenting.Email, m.Sender?.Email, StringComparison.OrdinalIgnoreCase))
        i.SentOnBehalfOf = AddressEntry.New(m.SenderRepresenting.DisplayName, m.SenderRepresenting.Email, false);
      foreach (var r in m.Recipients)
        i.Recipients.Add(r.DisplayName ?? r.Email, r.Email ?? r.DisplayName, r.Type == RecipientType.Cc ? 2 : r.Type == RecipientType.Bcc ? 3 : 1);
      if (m.SentOn.HasValue) { i.SentOn = m.SentOn.Value.LocalDateTime; i.Sent = true; }
      i.ReceivedTime = m.ReceivedOn?.LocalDateTime ?? i.SentOn;
      if (!string.IsNullOrEmpty(m.ConversationIndex)) i.ConversationIndex = m.ConversationIndex.ToUpperInvariant();
      else if (m.Headers?.UnknownHeaders["Thread-Index"] is string ti) i.ConversationIndex = Hex(ti);
      i.ConversationTopic = m.ConversationTopic ?? m.SubjectNormalized ?? i.Subject;
      if (m.Importance.HasValue) i.Importance = (OlImportance)(int)m.Importance.Value;
      i.Categories = m.Categories == null ? "" : string.Join(", ", m.Categories);
      var p = i.PropertyAccessor;
      if (!string.IsNullOrEmpty(m.Id)) p.SetProperty(MessageId, m.Id.StartsWith("<") ? m.Id : "<" + m.Id + ">");
      if (m.Headers != null) {
        if (m.Headers.References.Count > 0) p.SetProperty(References, string.Join(" ", m.Headers.References.Select(r => "<" + r.Trim('<', '>') + ">")));
        if (m.Headers.InReplyTo.Count > 0) p.SetProperty(InReplyTo, "<" + m.Headers.InReplyTo[0].Trim('<', '>') + ">");
      }
      if (!string.IsNullOrEmpty(m.TransportMessageHeaders)) p.SetProperty(Headers, m.TransportMessageHeaders);
      foreach (var a in m.Attachments) {
        if (a is Storage.Message e) { var sub = New(e.Type.ToString()); Fill(sub, e); i.Attachments.AddData((e.Subject ?? "message") + ".msg", null, sub); }
        else if (a is Storage.Attachment f) i.Attachments.AddData(f.FileName, f.Data ?? new byte[0], null);
      }
    }

    static void Fill(OutlookItem i, MimeMessage m) {
      Clear(i);
      i.Subject = m.Subject ?? ""; i.HTMLBody = m.HtmlBody ?? ""; i.Body = m.TextBody;
      var from = m.From.Mailboxes.FirstOrDefault(); var sender = m.Sender ?? from;
      if (sender != null) i.Sender = AddressEntry.New(string.IsNullOrEmpty(sender.Name) ? sender.Address : sender.Name, sender.Address, false);
      if (m.Sender != null && from != null && !string.Equals(from.Address, m.Sender.Address, StringComparison.OrdinalIgnoreCase))
        i.SentOnBehalfOf = AddressEntry.New(from.Name, from.Address, false);
      foreach (var t in new[] { m.To, m.Cc, m.Bcc }.Select((l, n) => new { l, n }))
        foreach (var mb in t.l.Mailboxes) i.Recipients.Add(string.IsNullOrEmpty(mb.Name) ? mb.Address : mb.Name, mb.Address, t.n + 1);
      if (m.Date != DateTimeOffset.MinValue) { i.SentOn = i.ReceivedTime = m.Date.LocalDateTime; i.Sent = true; }
      var ti = m.Headers["Thread-Index"];
      if (!string.IsNullOrEmpty(ti)) i.ConversationIndex = Hex(ti);
      i.ConversationTopic = m.Headers["Thread-Topic"] ?? System.Text.RegularExpressions.Regex.Replace(i.Subject, "^((re|fw|fwd|aw|wg)\\s*:\\s*)+", "", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
      i.Importance = (OlImportance)(int)m.Importance;
      var sens = (m.Headers["Sensitivity"] ?? "").ToLowerInvariant();
      i.Sensitivity = sens == "private" ? OlSensitivity.olPrivate : sens == "personal" ? OlSensitivity.olPersonal : sens.Contains("confidential") ? OlSensitivity.olConfidential : OlSensitivity.olNormal;
      i.Categories = m.Headers["Keywords"] ?? "";
      var p = i.PropertyAccessor;
      if (!string.IsNullOrEmpty(m.MessageId)) p.SetProperty(MessageId, "<" + m.MessageId + ">");
      if (m.References.Count > 0) p.SetProperty(References, string.Join(" ", m.References.Select(r => "<" + r + ">")));
      if (!string.IsNullOrEmpty(m.InReplyTo)) p.SetProperty(InReplyTo, "<" + m.InReplyTo + ">");
      p.SetProperty(Headers, string.Join("\r\n", m.Headers.Select(h => h.ToString())));
      foreach (var a in m.Attachments) {
        if (a is MessagePart mp) { var sub = New("Email"); Fill(sub, mp.Message); i.Attachments.AddData((mp.Message.Subject ?? "message") + ".msg", null, sub); }
        else if (a is MimePart part) {
          using (var s = new MemoryStream()) { part.Content?.DecodeTo(s); i.Attachments.AddData(part.FileName ?? "attachment", s.ToArray(), null); }
        }
      }
    }

    static string Hex(string base64) {
      try { return BitConverter.ToString(Convert.FromBase64String(base64.Trim())).Replace("-", ""); } catch (FormatException) { return null; }
    }

    static MimeMessage ToMime(OutlookItem i) {
      var m = new MimeMessage();
      MailboxAddress Box(AddressEntry e) { return new MailboxAddress(e.Name, e.SmtpAddress); }
      if (i.SentOnBehalfOf != null) { m.From.Add(Box(i.SentOnBehalfOf)); if (i.Sender != null) m.Sender = Box(i.Sender); }
      else if (i.Sender != null) m.From.Add(Box(i.Sender));
      foreach (Recipient r in i.Recipients)
        (r.Type == 2 ? m.Cc : r.Type == 3 ? m.Bcc : m.To).Add(new MailboxAddress(r.Name, r.AddressEntry.SmtpAddress));
      m.Subject = i.Subject;
      if (i.Sent) m.Date = i.SentOn;
      var p = i.PropertyAccessor;
      if (p.Get(MessageId) is string id) m.MessageId = id.Trim('<', '>');
      if (p.Get(References) is string refs) foreach (var r in refs.Split(new[] { ' ', '\t', '\r', '\n', ',' }, StringSplitOptions.RemoveEmptyEntries)) m.References.Add(r.Trim('<', '>'));
      if (p.Get(InReplyTo) is string irt) m.InReplyTo = irt.Trim('<', '>');
      try { m.Headers.Add("Thread-Index", Convert.ToBase64String(Enumerable.Range(0, i.ConversationIndex.Length / 2).Select(n => Convert.ToByte(i.ConversationIndex.Substring(n * 2, 2), 16)).ToArray())); } catch (FormatException) { }
      if (!string.IsNullOrEmpty(i.ConversationTopic)) m.Headers.Add("Thread-Topic", i.ConversationTopic);
      m.Importance = (MimeKit.MessageImportance)(int)i.Importance;
      if (i.Sensitivity != OlSensitivity.olNormal) m.Headers.Add("Sensitivity", i.Sensitivity == OlSensitivity.olPrivate ? "Private" : i.Sensitivity == OlSensitivity.olPersonal ? "Personal" : "Company-Confidential");
      if (!string.IsNullOrEmpty(i.Categories)) m.Headers.Add("Keywords", i.Categories);
      var b = new BodyBuilder { TextBody = i.Body };
      if (!string.IsNullOrEmpty(i.HTMLBody)) b.HtmlBody = i.HTMLBody;
      foreach (Attachment a in i.Attachments) {
        if (a.EmbeddedItem != null) b.Attachments.Add(new MessagePart { Message = ToMime(a.EmbeddedItem) });
        else b.Attachments.Add(a.FileName, a.Data);
      }
      m.Body = b.ToMessageBody();
      return m;
    }

    public static byte[] ToBytes(OutlookItem item, bool msg) {
      using (var eml = new MemoryStream()) {
        ToMime(item).WriteTo(eml);
        if (!msg) return eml.ToArray();
        eml.Position = 0;
        using (var o = new MemoryStream()) { MsgKit.Converter.ConvertEmlToMsg(eml, o); return o.ToArray(); }
      }
    }
  }
}
