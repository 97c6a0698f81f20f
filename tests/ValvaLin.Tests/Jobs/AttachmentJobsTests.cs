using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Garnero.Services.ContextStore;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinListView;
using Microsoft.Office.Tools.Ribbon;
using ValvaLin.Export;
using ValvaLin.Forms;
using ValvaLin.Model;
using ValvaLin.Model.Decorator;
using ValvaLin.One_Drive;
using ValvaLin.UserControls;
using Xunit;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace ValvaLin.Tests.Jobs {
  /// <summary>Attachments, the attachment cart, export, share externally, sync with OneDrive.</summary>
  [Collection("AddIn")]
  public class AttachmentJobsTests {
    // ---- helpers ----

    /// <summary>An internal email in Opponent, not to the user, with two attachments (beside the seed's external one).</summary>
    static void AddWitnessEmail(AddInSession s) {
      // The email is filed in KNOW-CF-ACMEOPP, the Opponent folder, and is sent from bob to a team
      // address, so it is not addressed to alice. With it, the Attachments window lists three
      // rows: its two attachments plus the seed's timetable.txt.
      var e = new EmailArtifact {
        Id = "KNOW-EM-T003", ArtifactType = "EMAIL", Subject = "Witness list", From = "bob@lorvinia.test", To = "team@lorvinia.test",
        ReceivedDate = new DateTime(2026, 11, 20, 9, 55, 0), receivedDateSpecified = true, HasAttachment = true, Format = "eml",
        Containers = new Container[] { new Container { Id = "KNOW-CF-ACMEOPP" } },
        AttachedDocs = new[] { Doc("KNOW-AD-T002", "witnesses.txt", "text/plain"), Doc("KNOW-AD-T003", "costs.csv", "text/csv") }
      };
      // The server's requests take the same lock, so the add-in never sees the email without its
      // blobs.
      lock (s.Server.RequestLock) {
        s.Server.S.D.Emails.Add(e);
        // The email's own content is an .eml blob keyed by its artifact id. Each attachment gets a
        // blob keyed by its AttachedDocId, holding "content of " plus the file name.
        s.Server.S.D.Contents.Add(new LorviniaStandIn.Blob { Id = e.Id, FileName = e.Id + ".eml", ContentType = "message/rfc822", Data = System.Text.Encoding.UTF8.GetBytes("From: bob@lorvinia.test\r\nTo: team@lorvinia.test\r\nSubject: Witness list\r\n\r\nAttached.\r\n") });
        foreach (var d in e.AttachedDocs)
          s.Server.S.D.Contents.Add(new LorviniaStandIn.Blob { Id = d.AttachedDocId, FileName = d.Filename, ContentType = d.ContentType, Data = System.Text.Encoding.UTF8.GetBytes("content of " + d.Filename) });
      }
    }

    /// <summary>
    /// Every attachment is tied to KNOW-EM-T003, and its extension comes from the name without the
    /// dot, e.g. "costs.csv" gives "csv".
    /// </summary>
    static AttachedDoc Doc(string id, string name, string type) {
      return new AttachedDoc { AttachedDocId = id, EmailArtifactId = "KNOW-EM-T003", Filename = name, Name = name, ContentType = type, Extension = Path.GetExtension(name).TrimStart('.'), DocType = "ATTACHMENT" };
    }

    /// <summary>
    /// Waits for the workspace node by name through Node, then sets it as the engine's container on
    /// the UI thread. Unlike AddInSession.Select, this goes around the docked tree.
    /// </summary>
    static void Select(AddInSession s, string name) {
      var node = s.Node(name);
      s.Ui(() => ((Engine)s.AddIn.Engine).SetContainer(node, false));
    }

    /// <summary>Clicks the ribbon button and returns the window it opened.</summary>
    static Form OpenWindow(AddInSession s, string label) {
      // Searches every ribbon, tab and group in order for a button with this label. First throws
      // if none matches.
      var button = s.AddIn.Ribbons.SelectMany(r => r.Tabs).SelectMany(t => t.Groups).SelectMany(g => g.Items).OfType<RibbonButton>().First(b => b.Label == label);
      s.Ui(() => button.PerformClick());
      // The window is taken to be the last open form whose caption equals the button's label.
      return s.Ui(() => System.Windows.Forms.Application.OpenForms.Cast<Form>().Last(f => f.Text == label));
    }

    /// <summary>
    /// Depth-first search that returns the control itself if it is a T, otherwise the first match
    /// among its children in order, or null.
    /// </summary>
    static T Find<T>(Control c) where T : Control {
      return c as T ?? c.Controls.Cast<Control>().Select(Find<T>).FirstOrDefault(x => x != null);
    }

    /// <summary>
    /// Only visible rows are read, so the filters' effect shows. The names are sorted so that the
    /// assertions do not depend on the grid's row order.
    /// </summary>
    static List<string> Shown(AddInSession s, UltraGrid grid) {
      return s.Ui(() => Enumerable.Range(0, grid.Rows.VisibleRowCount).Select(i => (string)grid.Rows.GetRowAtVisibleIndex(i).Cells["Filename"].Value).OrderBy(n => n).ToList());
    }

    static void SelectRows(AddInSession s, UltraGrid grid, params string[] names) { // the grid selects one row at a time (SingleAutoDrag)
      s.Ui(() => {
        // The earlier selection is cleared first, so only the named rows end up selected. Names
        // that match no row select nothing.
        grid.Selected.Rows.Clear();
        foreach (var row in Enumerable.Range(0, grid.Rows.VisibleRowCount).Select(i => grid.Rows.GetRowAtVisibleIndex(i)).Where(r => names.Contains((string)r.Cells["Filename"].Value))) {
          grid.ActiveRow = row;
          row.Selected = true;
        }
      });
    }

    static void Click(AddInSession s, object owner, string menuItem) {
      // The field is looked up on the owner's runtime type. A wrong name makes GetField return
      // null, and the call then throws.
      var item = (ToolStripMenuItem)owner.GetType().GetField(menuItem, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
      s.Ui(() => item.PerformClick());
    }

    /// <summary>Answers the next message box, on whatever thread it shows, with the button of this text; returns the box's texts.</summary>
    static Task<string> Answer(string button) {
      // Polls every 100 ms for up to 60 seconds on a pool thread. It must therefore be started
      // before the action that shows the box, and its Result read afterwards. It gives null if no
      // box appeared.
      return Task.Run(() => {
        for (var end = DateTime.UtcNow.AddSeconds(60); DateTime.UtcNow < end; Thread.Sleep(100)) {
          Form box;
          // A message box is taken to be a visible open form whose type is named MessageBoxForm.
          try { box = System.Windows.Forms.Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm" && f.Visible); }
          catch (InvalidOperationException) { continue; } // the UI thread opened or closed a form meanwhile
          if (box == null) continue;
          // All private string fields of the box are joined with " | ", so tests check the message
          // with Contains rather than equality.
          var texts = string.Join(" | ", box.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance).Where(f => f.FieldType == typeof(string)).Select(f => f.GetValue(box)));
          box.Invoke(new Action(() => {
            // Ampersands mark access keys in button text, so "&Yes" matches "Yes". If no button
            // matches, the box is simply closed.
            var b = box.Controls.OfType<Button>().FirstOrDefault(x => x.Text.Replace("&", "") == button);
            if (b != null) b.PerformClick(); else box.Close();
          }));
          return texts;
        }
        return null;
      });
    }

    static string OneDrive(AddInSession s) {
      var dir = Path.Combine(s.Folder, "OneDrive");
      // Points the OneDriveFolder setting inside the session's folder, so uploads land where the
      // test can read them and are deleted when the session is disposed.
      ValvaLin.Properties.Settings.Default.OneDriveFolder = dir;
      return dir;
    }

    // ---- one test a job ----

    [Fact]
    public void AttachmentsWindowListsTheFoldersAttachmentsAndFiltersThem() {
      using (var s = new AddInSession()) {
        AddWitnessEmail(s);
        Select(s, "Opponent");
        var form = OpenWindow(s, "Attachments");
        var grid = s.Ui(() => Find<UltraGrid>(form));
        // The rows load in the background, hence the wait for all three.
        Assert.True(s.WaitFor(() => grid.Rows.Count == 3), "rows: " + s.Ui(() => grid.Rows.Count));
        // The first ComboBox and the first CheckBox in the form's control tree are used as the
        // kind filter and the filter for the user's own items.
        var kind = s.Ui(() => Find<ComboBox>(form));
        var mine = s.Ui(() => Find<CheckBox>(form));
        // Index 2 must keep only timetable.txt and index 1 only the internal email's two
        // attachments. With index 0, the checked box keeps only timetable.txt, because the witness
        // email is not addressed to alice.
        s.Ui(() => kind.SelectedIndex = 2);
        Assert.Equal(new[] { "timetable.txt" }, Shown(s, grid));
        s.Ui(() => kind.SelectedIndex = 1);
        Assert.Equal(new[] { "costs.csv", "witnesses.txt" }, Shown(s, grid));
        s.Ui(() => { kind.SelectedIndex = 0; mine.Checked = true; });
        Assert.Equal(new[] { "timetable.txt" }, Shown(s, grid));
        s.Ui(() => mine.Checked = false);
        Assert.Equal(3, Shown(s, grid).Count);
        s.Ui(() => form.Close());
      }
    }

    [Fact]
    public void AttachmentActionsOpenTheParentEmailAndSendAsAttachments() {
      using (var s = new AddInSession()) {
        var shown = new List<object>();
        Action<object> display = item => shown.Add(item);
        Outlook.Application.DisplayRequested += display;
        try {
          AddWitnessEmail(s);
          Select(s, "Opponent");
          var form = OpenWindow(s, "Attachments");
          var grid = s.Ui(() => Find<UltraGrid>(form));
          var view = s.Ui(() => Find<AttachmentPane>(form).AttachmentView);
          Assert.True(s.WaitFor(() => grid.Rows.Count == 3));
          SelectRows(s, grid, "costs.csv");
          Click(s, view, "openParentEmailToolStripMenuItem");
          // The first action displays one item, the parent email, and dynamic reads its Subject.
          Assert.Equal("Witness list", (string)((dynamic)shown.Single()).Subject);
          SelectRows(s, grid, "witnesses.txt");
          Click(s, view, "attachementToolStripMenuItem");
          // Sending as an attachment displays a second item: a new mail carrying only the selected
          // file. Outlook's Attachments are indexed from 1.
          Assert.Equal(2, shown.Count);
          Outlook.MailItem mail = (Outlook.MailItem)shown[1];
          Assert.Equal("witnesses.txt", mail.Attachments[1].FileName);
          Assert.Equal(1, mail.Attachments.Count);
          s.Ui(() => form.Close());
        } finally { Outlook.Application.DisplayRequested -= display; }
      }
    }

    [Fact]
    public void CartCollectsRenamesAndPutsItsItemsIntoANewMail() {
      using (var s = new AddInSession()) {
        var shown = new List<object>();
        Action<object> display = item => shown.Add(item);
        Outlook.Application.DisplayRequested += display;
        try {
          AddWitnessEmail(s);
          Select(s, "Opponent");
          var form = OpenWindow(s, "Attachment Cart");
          var grid = s.Ui(() => Find<UltraGrid>(form));
          var view = s.Ui(() => Find<AttachmentPane>(form).AttachmentView);
          var cart = s.Ui(() => Find<AttachmentCart>(form));
          var list = s.Ui(() => Find<UltraListView>(cart));
          Assert.True(s.WaitFor(() => grid.Rows.Count == 3));
          // costs.csv is added twice, but the cart keeps one entry per item, so it holds two.
          foreach (var name in new[] { "costs.csv", "witnesses.txt", "costs.csv" }) {
            SelectRows(s, grid, name);
            Click(s, view, "addToCartToolStripMenuItem");
          }
          Assert.Equal(2, s.Ui(() => cart.GetCartContents().Count));
          // Renames the costs.csv entry (key KNOW-AD-T003) in the list, and the new mail must
          // carry the new name.
          s.Ui(() => list.Items.Cast<UltraListViewItem>().First(i => i.Key == "KNOW-AD-T003").Value = "counsel-costs.csv");
          // The first Button in the form's control tree is taken as the one that builds the mail.
          s.Ui(() => Find<Button>(form).PerformClick());
          var mail = (Outlook.MailItem)shown.Single();
          Assert.Equal(new[] { "counsel-costs.csv", "witnesses.txt" }, Enumerable.Range(1, mail.Attachments.Count).Select(i => mail.Attachments[i].FileName).OrderBy(n => n).ToArray());
          s.Ui(() => form.Close());
        } finally { Outlook.Application.DisplayRequested -= display; }
      }
    }

    [Fact]
    public void ExportWritesTheWorkspacesWorkingCopiesAndEmailsAndIsAudited() {
      using (var s = new AddInSession()) {
        var acme = s.Node("[ACM-001] Acme v Widget");
        var target = Path.Combine(s.Folder, "export");
        var exporter = new ArtifactExporter(ThisAddIn.LorviniaSession);
        // Export runs on a pool task and is given up to 60 seconds.
        Task.Run(() => exporter.Export(acme.ContainerId, target)).Wait(60000);
        var root = Path.Combine(target, exporter.RootFolder);
        // Exactly two files are expected: the Opponent email as a .msg under Correspondence, and
        // the particulars working copy, whose name carries its version as "(2.0)". Paths are
        // compared relative to the export root.
        Assert.Equal(new[] { Path.Combine("Correspondence", "Opponent", "Acme v Widget - disclosure timetable.msg"), Path.Combine("Pleadings", "particulars(2.0).txt") },
          Directory.GetFiles(root, "*", SearchOption.AllDirectories).Select(f => f.Substring(root.Length + 1)).OrderBy(f => f).ToArray());
        var msg = File.ReadAllBytes(Path.Combine(root, "Correspondence", "Opponent", "Acme v Widget - disclosure timetable.msg"));
        // D0 CF 11 E0 begins the OLE compound file signature that .msg files use.
        Assert.Equal(new byte[] { 0xD0, 0xCF, 0x11, 0xE0 }, msg.Take(4).ToArray());
        // The audit record comes from a request that may still be running, so it is polled through
        // Read, which takes the server lock.
        Assert.True(s.WaitFor(() => s.Read(data => data.Audit.Any(a => a.AuditType == "EXPORT" && a.LorviniaObjectId == acme.ContainerId && a.Comments == "FILES TITLE"))));

        // A folder exported alone leaves out a sibling folder whose name begins with its own.
        var counsel = ThisAddIn.LorviniaSession.MainService.CreateContextFolder(new ContextFolder { Name = "Opponent counsel", Pid = "KNOW-CF-ACMECORR" });
        // The particulars working copy is also filed in the new sibling, so the sibling has a file
        // that the Opponent-only export below must not contain.
        lock (s.Server.RequestLock) {
          var particulars = s.Server.S.D.Docs.First(d => d.IsWorkingCopy && d.Containers.Any(c => c.Id == "KNOW-CF-ACMEPLEAD"));
          particulars.Containers = particulars.Containers.Concat(new[] { new Container { Id = counsel.Id } }).ToArray();
        }
        target = Path.Combine(s.Folder, "export-opponent");
        Task.Run(() => exporter.Export("KNOW-CF-ACMEOPP", target)).Wait(60000);
        // Exporting KNOW-CF-ACMEOPP alone gives one file directly under the root folder: the
        // timetable email.
        Assert.Equal(new[] { Path.Combine(exporter.RootFolder, "Acme v Widget - disclosure timetable.msg") }, Directory.GetFiles(target, "*", SearchOption.AllDirectories).Select(f => f.Substring(target.Length + 1)).ToArray());
      }
    }

    [Fact]
    public void ShareExternallyUploadsTheFolderAndInvitesTheRecipients() {
      using (var s = new AddInSession()) {
        var dir = OneDrive(s);
        AddWitnessEmail(s);
        var node = s.Node("Opponent");
        var form = s.Ui(() => new ShareExternally(node));
        // Recipients are separated by ";". The form is filled and shown on the UI thread before
        // the share button is clicked.
        s.Ui(() => { form.Controls.Find("folderNameTextBox", true)[0].Text = "Opponent shared"; form.Controls.Find("recipientsTextBox", true)[0].Text = "carol@client.test; dan@client.test"; form.Show(); });
        // Armed before the click, since the click shows the "Folder uploaded" box.
        var done = Answer("OK");
        s.Ui(() => ((Button)form.Controls.Find("shareButton", true)[0]).PerformClick());
        Assert.Contains("Folder uploaded", done.Result);
        // Both emails of the Opponent folder are uploaded as .eml files named by their subjects.
        Assert.Equal(new[] { "Acme v Widget - disclosure timetable.eml", "Witness list.eml" }, Directory.GetFiles(Path.Combine(dir, "Opponent shared")).Select(Path.GetFileName).OrderBy(n => n).ToArray());
        // Invitations are checked in the .invitations.xml file written into the OneDrive folder.
        var invitations = File.ReadAllText(Path.Combine(dir, ".invitations.xml"));
        Assert.Contains("carol@client.test", invitations);
        Assert.Contains("dan@client.test", invitations);
      }
    }

    [Fact]
    public void SyncWithOneDriveCopiesThePrivateWorkspaces() {
      using (var s = new AddInSession()) {
        var dir = OneDrive(s);
        var lease = s.Read(data => data.Docs.First(d => d.Id == "KNOW-MD-0003"));
        // Files the lease document, KNOW-MD-0003, in KNOW-CF-ALICENOTES too, so the sync has a
        // file to copy.
        lease.Containers = lease.Containers.Concat(new[] { new Container { Id = "KNOW-CF-ALICENOTES" } }).ToArray();
        Assert.True(s.WaitFor(() => FindTreeNode(s.AddIn.treeView1.Nodes, "Private Workspaces") != null));
        var label = s.Ui(() => FindTreeNode(s.AddIn.treeView1.Nodes, "Private Workspaces"));
        // Creating SyncWithOneDrive asks for confirmation at once, so "Yes" is armed first. The
        // confirmation text must name one private workspace.
        var confirm = Answer("Yes");
        var sync = s.Ui(() => new SyncWithOneDrive(label));
        Assert.Contains("1 private workspace", confirm.Result);
        // The "OK" for the box that reports the sync is armed after confirming, and SyncTask must
        // then end within 60 seconds.
        var done = Answer("OK");
        Assert.True(sync.SyncTask.Wait(60000));
        Assert.Contains("synced", done.Result);
        // The copy keeps the workspace, folder and file names as its path.
        Assert.True(File.Exists(Path.Combine(dir, "[ALI-PERS] Alice Personal", "Notes", "lease.txt")));
      }
    }

    /// <summary>
    /// Pre-order search: a node is tested before its children, and the first match in that order is
    /// returned, or null if none matches.
    /// </summary>
    static System.Windows.Forms.TreeNode FindTreeNode(TreeNodeCollection nodes, string text) {
      foreach (System.Windows.Forms.TreeNode n in nodes) {
        if (n.Text == text) return n;
        var f = FindTreeNode(n.Nodes, text);
        if (f != null) return f;
      }
      return null;
    }

    // ---- rules the jobs rest on ----

    [Fact]
    public void PreviewUrlAnswersOnlyWithTheSessionToken() {
      using (var s = new AddInSession()) {
        // Preview URL of the seed's attachment KNOW-AD-0001 within the Opponent folder.
        var url = s.Server.Url + "/LORVINIARest/stream/artifacts/emails/attacheddocs/KNOW-AD-0001/preview/dynamic?containerId=KNOW-CF-ACMEOPP";
        var request = (HttpWebRequest)WebRequest.Create(url);
        var header = Helper.GetSessionTokenHeader().Trim();
        // The token comes as one "Name: value" line, split at its first colon into a header name
        // and a trimmed value.
        request.Headers.Add(header.Substring(0, header.IndexOf(':')), header.Substring(header.IndexOf(':') + 1).Trim());
        using (var response = request.GetResponse())
        using (var reader = new StreamReader(response.GetResponseStream()))
          Assert.StartsWith("Disclosure by 1 December", reader.ReadToEnd());
        // The same URL without the header must fail with 401, which WebRequest raises as a
        // WebException that carries the response.
        var ex = Assert.Throws<WebException>(() => WebRequest.Create(url).GetResponse());
        Assert.Equal(HttpStatusCode.Unauthorized, ((HttpWebResponse)ex.Response).StatusCode);
      }
    }

    [Fact]
    public void CartKeepsOneEntryPerItemAndAddsEmailsAsMessages() {
      using (var s = new AddInSession()) {
        var cart = s.Ui(() => new AttachmentCart());
        var item = new AttachmentCartItem { Key = "A", ArtifactId = "KNOW-AD-0001", Filename = "timetable.txt", DisplayFileName = "timetable.txt", Type = AttachmentCartItem.ItemType.Attachment };
        // Adding the same item twice in one call must leave a single entry.
        s.Ui(() => cart.AddItems(new[] { item, item }));
        Assert.Single(s.Ui(() => cart.GetCartContents()));
        var mail = s.Ui(() => (Outlook.MailItem)s.AddIn.Application.CreateItem(Outlook.OlItemType.olMailItem));
        var email = new AttachmentCartItem { Key = "E", ArtifactId = "KNOW-EM-0001", Type = AttachmentCartItem.ItemType.Email, DisplayFileName = "disclosure" };
        // An email entry is attached to the mail as a .msg file. AddToMail runs on a pool task and
        // is given up to 60 seconds.
        Task.Run(() => new AttachmentCartItemDecorator(email, ThisAddIn.LorviniaSession).AddToMail(mail)).Wait(60000);
        Assert.Equal(1, mail.Attachments.Count);
        Assert.EndsWith(".msg", mail.Attachments[1].FileName);
      }
    }

    [Fact]
    public void ExportAsLinksWritesTheArtifactIdsAndSkipsOldVersionsUnlessAsked() {
      using (var s = new AddInSession()) {
        var pleadings = s.Node("Pleadings");
        // With LinksOnly, each document becomes a .kmr file holding its artifact id. With
        // IncludeVersions, Pleadings gives two ids, KNOW-MD-0001 and KNOW-MD-0002.
        var exporter = new ArtifactExporter(ThisAddIn.LorviniaSession) { LinksOnly = true, IncludeEmails = false, IncludeVersions = true };
        Task.Run(() => exporter.Export(pleadings.ContainerId, Path.Combine(s.Folder, "links"))).Wait(60000);
        var links = Directory.GetFiles(Path.Combine(s.Folder, "links"), "*.kmr", SearchOption.AllDirectories);
        Assert.Equal(new[] { "KNOW-MD-0001", "KNOW-MD-0002" }, links.Select(File.ReadAllText).OrderBy(t => t).ToArray());
        // Each link keeps the document's .txt name with ".kmr" appended.
        Assert.True(links.All(l => l.EndsWith(".txt.kmr")));
        Assert.Empty(exporter.Errors);
      }
    }

    [Fact]
    public void ShareExternallyRefusesAFolderOverTheItemLimitAndChecksRecipients() {
      using (var s = new AddInSession()) {
        var dir = OneDrive(s);
        // Input holding only a separator and spaces yields no recipient.
        Assert.Equal("Please enter at least one recipient.", ShareExternally.CheckRecipients(ShareExternally.ParseRecipients(" ; ")));
        Assert.Contains("not a valid email address", ShareExternally.CheckRecipients(ShareExternally.ParseRecipients("carol@client.test, nobody")));
        var node = s.Node("Pleadings");
        // ShareExternalLimit is a process-wide setting, so the finally resets it to -1. A limit of
        // 1 puts the Pleadings folder over it.
        ValvaLin.Properties.Settings.Default.ShareExternalLimit = 1;
        try {
          var refused = Answer("OK");
          // The upload runs on the UI thread and shows the refusal box, which is answered by the
          // task armed above.
          s.Ui(() => { var t = new OneDriveUploader(node, "Pleadings", new[] { "carol@client.test" }, "").UploadFolderToOneDrive(); });
          Assert.Contains("more items than the set limit", refused.Result);
          // A refused upload must leave no folder behind.
          Assert.False(Directory.Exists(Path.Combine(dir, "Pleadings")));
        } finally { ValvaLin.Properties.Settings.Default.ShareExternalLimit = -1; }
      }
    }
    [Theory]
    [InlineData("alice", "alice-pw", true)]
    [InlineData("bob", "bob-pw", false)]
    public void ExportAndShareExternallyAreOfferedOnlyToTheirRoles(string user, string password, bool offered) {
      // Alice must be offered Export and Share externally on a workspace's right-click menu, and
      // bob neither. The expected flag is therefore the same for both items.
      using (var s = new AddInSession(user, password)) {
        var lookUp = RightClick(s, "[HRB-002] Harbour Lease");
        var items = s.Ui(() => new[] { MenuItem(lookUp, "exportToolStripMenuItem").Available, MenuItem(lookUp, "mnuShare").Available });
        // Hides the context menu that the right click opened.
        s.Ui(() => MenuItem(lookUp, "mnuShare").Owner.Hide());
        Assert.Equal(new[] { offered, offered }, items);
      }
    }

    [Fact]
    public void ExportAndShareExternallyWorkOnTheRightClickedWorkspaceNotTheSelectedOne() {
      using (var s = new AddInSession()) {
        // Another workspace is selected first, so the right-clicked node differs from the selected
        // one.
        s.Select("[BUD-003] Budget 2027");
        var harbour = s.Node("[HRB-002] Harbour Lease").ContainerId;
        var lookUp = RightClick(s, "[HRB-002] Harbour Lease");
        // BeginInvoke queues the clicks without waiting, so the test thread is not held if the
        // click does not return while the wizard is open. The test then polls for the wizard.
        s.Window.BeginInvoke((Action)(() => { MenuItem(lookUp, "mnuShare").Owner.Hide(); MenuItem(lookUp, "exportToolStripMenuItem").PerformClick(); }));
        Assert.True(s.WaitFor(() => Application.OpenForms.OfType<ValvaLin.Forms.Export_Wizard.ExportWizard>().Any(f => f.Visible)), "no export wizard");
        // Closes the wizard and reads its ExportTreeNode in the same UI call.
        Assert.Equal(harbour, s.Ui(() => { var wizard = Application.OpenForms.OfType<ValvaLin.Forms.Export_Wizard.ExportWizard>().First(); wizard.Close(); return wizard.ExportTreeNode.ContainerId; }));
        s.Ui(() => MenuItem(lookUp, "mnuShare").PerformClick());
        var share = s.Ui(() => Application.OpenForms.OfType<ShareExternally>().First());
        // ShareExternally keeps its node in the private _treeNode field, which is read by
        // reflection.
        Assert.Equal(harbour, ((Garnero.Services.ContextStore.TreeNode)typeof(ShareExternally).GetField("_treeNode", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(share)).ContainerId);
      }
    }

    /// <summary>Right-clicks the docked tree's node with this text, as the mouse does.</summary>
    static ContextLookUpControl RightClick(AddInSession s, string text) {
      Assert.True(s.WaitFor(() => FindTreeNode(s.AddIn.treeView1.Nodes, text) != null));
      return s.Ui(() => {
        var node = FindTreeNode(s.AddIn.treeView1.Nodes, text);
        // Walks up the tree view's parents to the ContextLookUpControl that handles its clicks.
        Control lookUp = s.AddIn.treeView1;
        while (!(lookUp is ContextLookUpControl)) lookUp = lookUp.Parent;
        // A point 5 pixels right and 2 pixels down from the node's top-left corner, inside its
        // bounds, as a click on the node would give.
        var at = new System.Drawing.Point(node.Bounds.X + 5, node.Bounds.Y + 2);
        // Calls the private NodeMouseClick handler directly with a right-button event, standing in
        // for the mouse.
        lookUp.GetType().GetMethod("contextTreeView_NodeMouseClick", BindingFlags.NonPublic | BindingFlags.Instance)
          .Invoke(lookUp, new object[] { s.AddIn.treeView1, new TreeNodeMouseClickEventArgs(node, MouseButtons.Right, 1, at.X, at.Y) });
        return (ContextLookUpControl)lookUp;
      });
    }

    static ToolStripItem MenuItem(ContextLookUpControl lookUp, string name) {
      // A wrong field name makes GetField return null, and the call then throws.
      return (ToolStripItem)typeof(ContextLookUpControl).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(lookUp);
    }
  }
}
