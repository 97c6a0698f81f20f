using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Garnero.Services.ContextStore;
using ValvaLin;
using ValvaLin.Forms;
using ValvaLin.Regions;
using Xunit;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace ValvaLin.Tests.Jobs {
  /// <summary>
  /// In the AddIn collection, whose definition disables parallel runs, these tests run one at a
  /// time with the other add-in tests, since sessions share the one UI thread and static settings
  /// such as PickFolderHandler and the Settings.Default values.
  /// </summary>
  [Collection("AddIn")]
  public class FilingJobsTests {
    /// <summary>
    /// Reaches private and protected members, both instance and static: the picker's buttons and
    /// key handler, the message box's text field, Control.OnDragDrop and Filing.AsyncProcessing.
    /// </summary>
    const BindingFlags Hidden = BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

    /// <summary>A session with these mails in the Inbox. The Outlook stand-in's explorer outlives a
    /// session in this process, so the form regions of earlier sessions are dropped from it.</summary>
    static AddInSession Start(params string[] mails) {
      var s = new AddInSession(mails: mails);
      // Runs on the UI thread and keeps only the regions of this session's add-in. Without it,
      // regions left by disposed sessions would still be in the explorer's list.
      s.Ui(() => Globals.FormRegions[s.Outlook.ActiveExplorer()].Base.RemoveAll(r => !s.AddIn.FormRegions.Contains(r)));
      return s;
    }

    static string Mail(string subject, string id, string from = "opp@widget.test", string extra = "", string body = null) {
      return "From: " + from + "\r\nTo: alice@lorvinia.test\r\nSubject: " + subject + "\r\nMessage-ID: <" + id + "@test>\r\nDate: Mon, 7 Dec 2026 10:00:00 +0000\r\n" + extra
        + (body ?? "\r\nBody of " + subject + "\r\n");
    }

    static string Meeting(string subject, string id) {
      // A multipart/alternative mail, split on boundary "b", with a plain-text part and a
      // text/calendar part of method REQUEST. Its body starts with CRLF, as Mail requires.
      return Mail(subject, id, extra: "MIME-Version: 1.0\r\nContent-Type: multipart/alternative; boundary=\"b\"\r\n",
        body: "\r\n--b\r\nContent-Type: text/plain\r\n\r\nHearing\r\n--b\r\nContent-Type: text/calendar; method=REQUEST\r\n\r\nBEGIN:VCALENDAR\r\nBEGIN:VEVENT\r\nSUMMARY:" + subject + "\r\nEND:VEVENT\r\nEND:VCALENDAR\r\n--b--\r\n");
    }

    /// <summary>Clicks a ribbon button without waiting, as the user does.</summary>
    static void Click(AddInSession s, string label) {
      // BeginInvoke rather than Invoke: the click's handler may show the workspace picker modally,
      // and Invoke would not return until that dialog closed, so the test thread could never
      // answer it. First throws on the UI thread if no ribbon item has this label.
      s.Window.BeginInvoke((Action)(() => s.Window.Ribbon.Items.Cast<ToolStripItem>().First(i => i.Text == label).PerformClick()));
    }

    static T Open<T>(AddInSession s) where T : Form {
      // Waits until a form of this type is visible, then hands the form to the test thread for use
      // inside later Ui calls.
      Assert.True(s.WaitFor(() => Application.OpenForms.OfType<T>().Any(f => f.Visible)), "no " + typeof(T).Name);
      return s.Ui(() => Application.OpenForms.OfType<T>().First());
    }

    /// <summary>Answers the workspace picker with this node through OK (null: Cancel), or another button.</summary>
    internal static void Pick(AddInSession s, string node, bool fileDelete = false, string button = null) {
      // The picker is awaited before the node. s.Node polls with sleeps, so it has to run on the
      // test thread and not inside the Ui call below.
      var picker = Open<ContextSelector>(s);
      var target = node == null ? null : s.Node(node);
      s.Ui(() => {
        // The selection is set directly, not by a click in the picker's tree. The file-and-delete
        // box is set on every call, so it is unticked unless fileDelete is true.
        picker.SelectedTNode = target;
        picker.chbFileDelete.Checked = fileDelete;
        // An explicit button name wins. Otherwise a null node picks cancelButton and any other
        // node picks okButton. GetValue gives null for a name the picker has no such field for.
        var b = (Infragistics.Win.Misc.UltraButton)typeof(ContextSelector).GetField(button ?? (node == null ? "cancelButton" : "okButton"), Hidden).GetValue(picker);
        // Forced on so the click does not depend on whether the picker enabled the button after
        // SelectedTNode was set.
        b.Enabled = true;
        b.PerformClick();
      });
    }

    /// <summary>Closes the next message box and gives its text.</summary>
    static string Message(AddInSession s) {
      // The box's class is not public, so it is found by its type name and its text is read from a
      // private field through reflection.
      Assert.True(s.WaitFor(() => Application.OpenForms.Cast<Form>().Any(f => f.GetType().Name == "MessageBoxForm")), "no message");
      return s.Ui(() => {
        var box = Application.OpenForms.Cast<Form>().First(f => f.GetType().Name == "MessageBoxForm");
        var text = (string)box.GetType().GetField("msgbox_text", Hidden).GetValue(box);
        // Closing the box lets the call that showed it return on the UI thread.
        box.Close();
        return text;
      });
    }

    /// <summary>Selects the mails with these subjects in the host's mail list.</summary>
    static void Select(AddInSession s, params string[] subjects) {
      s.Ui(() => {
        // Refreshes the list first, so mails added since the last refresh have rows.
        s.Window.ShowFolder();
        // Column 1 holds the subject. Every row is set, so rows not named are deselected and the
        // selection is exactly these subjects, including any rows that share a subject.
        foreach (ListViewItem i in s.Window.MailList.Items) i.Selected = subjects.Contains(i.SubItems[1].Text);
      });
    }

    static T Item<T>(AddInSession s, Outlook.OlDefaultFolders folder, string subject) {
      // Gives the first item of type T in the folder with this subject, or the type's default
      // (null for the mail interface) when there is none. The filing test relies on that null for
      // a mail moved out of the Inbox.
      return s.Ui(() => Folder(s, folder).Items.Cast<object>().OfType<T>().FirstOrDefault(m => ((dynamic)m).Subject == subject));
    }

    static Outlook.MAPIFolder Folder(AddInSession s, Outlook.OlDefaultFolders f) { return s.Outlook.Session.GetDefaultFolder(f); }

    static EmailArtifact[] Emails(AddInSession s, string container) {
      // The emails filed in this session, not the seeded ones.
      return s.Read(data => data.Emails.Where(e => e.Id.Length > "KNOW-EM-0001".Length && e.Containers != null && e.Containers.Any(c => c.Id == container)).ToArray());
    }

    /// <summary>
    /// True only when a content record has the artifact's id and holds at least one byte.
    /// </summary>
    static bool HasContent(AddInSession s, Artifact a) { return s.Read(data => data.Contents.Any(b => b.Id == a.Id && b.Data.Length > 0)); }

    /// <summary>Drops data on the tree node of this name in the docked workspace tree.</summary>
    static void Drop(AddInSession s, string node, IDataObject data) { s.Window.BeginInvoke(DropOn(s, node, data, 0)); }

    /// <summary>The drop of data on the tree node of this name, to run on the UI thread.</summary>
    internal static Action DropOn(AddInSession s, string node, IDataObject data, int keyState) {
      // Waits on the test thread until the model node exists. The returned action runs later on
      // the UI thread, where waiting with sleeps would freeze the windows.
      s.Node(node);
      return () => {
        var tree = Tree(s);
        // Matched on the Tag's model-node Name, not on the displayed text that AddInSession.Select
        // uses. First throws if the docked tree has no such node yet.
        var target = Flatten(tree.Nodes).First(n => (n.Tag as Garnero.Services.ContextStore.TreeNode)?.Name == node);
        target.EnsureVisible();
        // Scrolled into view first, because Bounds are client coordinates of a visible node. A
        // point 4 pixels inside its top-left corner lands on the node.
        DropAt(tree, new Point(target.Bounds.X + 4, target.Bounds.Y + 4), data, keyState);
      };
    }

    /// <summary>
    /// Searches the engine's lookup control and all its children for the control named
    /// contextTreeView. Indexing [0] throws if there is none.
    /// </summary>
    static TreeView Tree(AddInSession s) { return (TreeView)((Engine)s.AddIn.Engine).LookUpControl.Controls.Find("contextTreeView", true)[0]; }

    /// <summary>The drop of data at this point of the tree, on the UI thread.</summary>
    static void DropAt(TreeView tree, Point point, IDataObject data, int keyState) {
      // DragEventArgs carries screen coordinates, so the client point is converted.
      var at = tree.PointToScreen(point);
      // OnDragDrop is protected and is invoked by reflection. This raises the tree's DragDrop
      // handlers directly, without a drag loop. All effects are allowed, the effect is Move, and
      // keyState 0 means no keys or buttons are held.
      typeof(Control).GetMethod("OnDragDrop", Hidden).Invoke(tree, new object[] { new DragEventArgs(data, keyState, at.X, at.Y, DragDropEffects.All, DragDropEffects.Move) });
    }

    static System.Collections.Generic.IEnumerable<System.Windows.Forms.TreeNode> Flatten(TreeNodeCollection nodes) {
      // Depth-first with each parent before its children, so First finds the uppermost match.
      return nodes.Cast<System.Windows.Forms.TreeNode>().SelectMany(n => new[] { n }.Concat(Flatten(n.Nodes)));
    }

    [Fact]
    public void FileEmailsTagsUploadsAndShowsThemInTheContextAndFileAndDeleteDeletes() {
      using (var s = Start(Mail("Disclosure list", "m1"), Mail("Witness statements", "m2", "carol@client.test"), Meeting("Directions hearing", "m3"), Mail("Lease plan", "m4"), Mail("Re: Acme v Widget - disclosure timetable", "m5"))) {
        var region = s.AddIn.FormRegions.OfType<NewVelvizoRegion>().Single();
        var pleadings = s.Node("Pleadings");
        // Sets the engine's current container to Pleadings before the emails pane is checked at
        // the end of this section.
        s.Ui(() => ((Engine)s.AddIn.Engine).SetContainer(pleadings, false));
        Select(s, "Disclosure list", "Witness statements", "Directions hearing");
        Click(s, "File Emails");
        Pick(s, "Pleadings");
        // Filing runs in the background, so the count is polled. The failure text shows how many
        // emails were filed.
        Assert.True(s.WaitFor(() => Emails(s, "KNOW-CF-ACMEPLEAD").Length == 3), "filed: " + Emails(s, "KNOW-CF-ACMEPLEAD").Length);
        Assert.All(Emails(s, "KNOW-CF-ACMEPLEAD"), e => Assert.True(HasContent(s, e), e.Subject));
        // Sorted, because the order in which the server stored them is not fixed.
        Assert.Equal(new[] { "Directions hearing", "Disclosure list", "Witness statements" }, Emails(s, "KNOW-CF-ACMEPLEAD").Select(e => e.Subject).OrderBy(x => x));
        var first = Item<Outlook.MailItem>(s, Outlook.OlDefaultFolders.olFolderInbox, "Disclosure list");
        // The Outlook item itself now carries the container id, besides the copy on the server.
        Assert.Contains("KNOW-CF-ACMEPLEAD", s.Ui(() => MapiUtils.GetContainerId(first)));
        Assert.True(s.WaitFor(() => region.RightPaneView.GridCtrlr.EmailDataSource.BackingStore.BackingEmails.Count == 3), "emails tab");

        Select(s, "Lease plan");
        Click(s, "File Emails");
        // With the file-and-delete box ticked, the mail ends up in Deleted Items instead of the
        // Inbox.
        Pick(s, "Drafts", fileDelete: true);
        Assert.True(s.WaitFor(() => Emails(s, "KNOW-CF-HARBDRAFTS").Any(e => e.Subject == "Lease plan")));
        Assert.Null(Item<Outlook.MailItem>(s, Outlook.OlDefaultFolders.olFolderInbox, "Lease plan"));
        Assert.NotNull(Item<Outlook.MailItem>(s, Outlook.OlDefaultFolders.olFolderDeletedItems, "Lease plan"));

        // The next picker, closed with Shift+1 on its first suggestion and the box unticked, files without deleting.
        Select(s, "Re: Acme v Widget - disclosure timetable");
        Click(s, "File Emails");
        var picker = Open<ContextSelector>(s);
        // A private field, read on the UI thread. Suggestions fill in later, so the wait below
        // checks that the first node has a Tag.
        var suggested = s.Ui(() => (TreeView)typeof(ContextSelector).GetField("suggestedTreeView", Hidden).GetValue(picker));
        Assert.True(s.WaitFor(() => suggested.Nodes.Count > 0 && suggested.Nodes[0].Tag != null), "no suggestion");
        // The private key handler is called directly with Shift+D1, on the UI thread.
        s.Ui(() => typeof(ContextSelector).GetMethod("ContextSelector_KeyDown", Hidden).Invoke(picker, new object[] { picker, new KeyEventArgs(Keys.D1 | Keys.Shift) }));
        Assert.True(s.WaitFor(() => Emails(s, "KNOW-CF-ACMEOPP").Any(e => e.Subject == "Re: Acme v Widget - disclosure timetable")));
        Assert.NotNull(Item<Outlook.MailItem>(s, Outlook.OlDefaultFolders.olFolderInbox, "Re: Acme v Widget - disclosure timetable"));
      }
    }

    [Fact]
    public void ThePickerSuggestsWhereLikeMailWasFiledAndCancelFilesNothing() {
      using (var s = Start(Mail("Re: Acme v Widget - disclosure timetable", "m1"))) {
        Select(s, "Re: Acme v Widget - disclosure timetable");
        Click(s, "File Emails");
        var picker = Open<ContextSelector>(s);
        var suggested = s.Ui(() => (TreeView)typeof(ContextSelector).GetField("suggestedTreeView", Hidden).GetValue(picker));
        // The wait's result is not asserted. If no suggestion came, first stays null and the
        // equality check below reports it.
        s.WaitFor(() => suggested.Nodes.Count > 0 && suggested.Nodes[0].Tag != null);
        // Read before Cancel, because the picker and its tree close with it.
        var first = s.Ui(() => suggested.Nodes.Count == 0 ? null : suggested.Nodes[0].Tag as Garnero.Services.ContextStore.TreeNode);
        Pick(s, null);
        Assert.Equal("KNOW-CF-ACMEOPP", first?.ContainerId);
        Assert.True(s.WaitFor(() => Application.OpenForms.OfType<ContextSelector>().Count() == 0));
        // The server data still holds two emails, so Cancel uploaded nothing.
        Assert.Equal(2, s.Read(data => data.Emails.Count));
      }
    }

    [Fact]
    public void AMailTheBackgroundFilerIsGivenIsTaggedAndUploaded() {
      using (var s = Start(Mail("Queued", "m1"))) {
        var budget = s.Node("[BUD-003] Budget 2027");
        string id = Item<Outlook.MailItem>(s, Outlook.OlDefaultFolders.olFolderInbox, "Queued").EntryID;
        // Hands the entry id and the target node straight to the background filer, with no picker.
        // The upload happens later, so the check polls.
        BackFiler.Instance.AddDelayedFilingJob(id, budget);
        Assert.True(s.WaitFor(() => Emails(s, "KNOW-CX-BUDGET").Any(e => e.Subject == "Queued" && HasContent(s, e))));
      }
    }

    [Fact]
    public void DraggingMailsOntoATreeNodeFilesTheSelection() {
      using (var s = Start(Mail("Opponent letter", "m1"), Mail("Opponent reply", "m2"))) {
        Select(s, "Opponent letter", "Opponent reply");
        // The drop carries only a "RenPrivateMessages" format with an empty stream. What is
        // expected to be filed is the selection made above, not anything in the stream.
        Drop(s, "Opponent", new DataObject("RenPrivateMessages", new MemoryStream()));
        Assert.True(s.WaitFor(() => Emails(s, "KNOW-CF-ACMEOPP").Length == 2));
      }
    }

    /// <summary>
    /// name may hold a subpath such as "drop/Scans/scan1.txt", and its folders are created. Inside
    /// this class the method named File hides the System.IO.File type, hence the full name below.
    /// </summary>
    static string File(AddInSession s, string name, string text) {
      string path = Path.Combine(s.Folder, name);
      Directory.CreateDirectory(Path.GetDirectoryName(path));
      System.IO.File.WriteAllText(path, text);
      return path;
    }

    /// <summary>
    /// Sorted with the default string comparer, so "RE: Settlement offer" comes before "Settlement
    /// offer".
    /// </summary>
    static string[] Subjects(AddInSession s, string container) { return Emails(s, container).Select(e => e.Subject).OrderBy(x => x).ToArray(); }

    [Fact]
    public void FileConversationFilesTheThreadOfTheSelectedMail() {
      // 22 bytes, 7, 14, … 154 (i times 7 for i from 1 to 22, all under 256), the length of a
      // Thread-Index root block.
      var root = Enumerable.Range(1, 22).Select(i => (byte)(i * 7)).ToArray();
      // The reply's index is the same root followed by a 5-byte child block, so both mails share
      // the root, while "Costs budget" has no Thread-Index at all.
      string thread = "Thread-Index: " + Convert.ToBase64String(root) + "\r\n", reply = "Thread-Index: " + Convert.ToBase64String(root.Concat(new byte[] { 9, 8, 7, 6, 5 }).ToArray()) + "\r\n";
      using (var s = Start(Mail("Settlement offer", "c1", extra: thread), Mail("RE: Settlement offer", "c2", "carol@client.test", reply), Mail("Costs budget", "c3"))) {
        Select(s, "RE: Settlement offer");
        Click(s, "File Conversation");
        Pick(s, "Correspondence");
        // Only the two thread mails are filed. Costs budget is left out.
        Assert.True(s.WaitFor(() => Subjects(s, "KNOW-CF-ACMECORR").SequenceEqual(new[] { "RE: Settlement offer", "Settlement offer" })), string.Join(",", Subjects(s, "KNOW-CF-ACMECORR")));
        Select(s, "Settlement offer", "Costs budget");
        Click(s, "File Conversation");
        // Two mails are selected, so no picker opens and a message box reports it.
        Assert.Equal("Multiple emails have been selected", Message(s));
      }
    }

    [Fact]
    public void FileOutlookFolderFilesEveryMailInThePickedFolder() {
      using (var s = Start()) {
        var folder = s.Ui(() => {
          var f = Folder(s, Outlook.OlDefaultFolders.olFolderInbox).Folders.Add("Lease " + Guid.NewGuid().ToString("N"));
          Outlook.MailFiles.AddToFolder(f, File(s, "f1.eml", Mail("Rent review", "f1")));
          Outlook.MailFiles.AddToFolder(f, File(s, "f2.eml", Mail("Break clause", "f2")));
          return f;
        });
        try {
          // PickFolderHandler is static and process-wide, so it is reset in finally. A handler
          // returning null stands for Cancel in the folder picker.
          Outlook.NameSpace.PickFolderHandler = () => null;
          Click(s, "File Outlook Folder");
          // The wait is expected to fail, so this step always takes the full 2 seconds.
          Assert.False(s.WaitFor(() => Application.OpenForms.OfType<ContextSelector>().Any(), 2000), "cancelling the folder picker opens no workspace picker");
          Outlook.NameSpace.PickFolderHandler = () => folder;
          Click(s, "File Outlook Folder");
          Pick(s, "[HRB-002] Harbour Lease");
          Assert.True(s.WaitFor(() => Subjects(s, "KNOW-CX-HARB").SequenceEqual(new[] { "Break clause", "Rent review" })));
        } finally { Outlook.NameSpace.PickFolderHandler = null; }
      }
    }

    [Fact]
    public void FilePcFolderUploadsMailsAndDocumentsAndCreatesItsSubfolders() {
      using (var s = Start()) {
        File(s, "Matter/letter.eml", Mail("PC letter", "p1"));
        // Loads the .eml file and saves it again as memo.msg, so the walk meets one mail of each
        // extension.
        Outlook.MailFiles.Save(Outlook.MailFiles.Load(File(s, "memo.eml", Mail("PC memo", "p2"))), Path.Combine(s.Folder, "Matter", "memo.msg"), true);
        File(s, "Matter/Exhibits/plan.txt", "site plan");
        // The folder the user picked in the folder browser, then the workspace picked. A document
        // another program holds open is skipped, and the walk goes on to the subfolders.
        using (new FileStream(File(s, "Matter/notes.txt", "in use"), FileMode.Open, FileAccess.Read, FileShare.None))
          s.Ui(() => typeof(Filing).GetMethod("AsyncProcessing", Hidden).Invoke(null, new object[] { Path.Combine(s.Folder, "Matter"), "KNOW-CF-ACMEPLEAD" }));
        Assert.DoesNotContain(s.Read(data => data.Docs.Select(d => d.Name).ToList()), n => n == "notes.txt");
        Assert.Equal(new[] { "PC letter", "PC memo" }, Subjects(s, "KNOW-CF-ACMEPLEAD"));
        Assert.All(Emails(s, "KNOW-CF-ACMEPLEAD"), e => Assert.True(HasContent(s, e)));
        // The walk made a server folder for the Exhibits subfolder, under the container it was
        // given, and put plan.txt in it.
        var exhibits = s.Read(data => data.Folders.Single(f => f.Name == "Exhibits"));
        Assert.Equal("KNOW-CF-ACMEPLEAD", exhibits.Pid);
        var plan = s.Read(data => data.Docs.Single(d => d.Name == "plan.txt"));
        Assert.Equal(exhibits.Id, plan.Containers.Single().Id);
        Assert.True(HasContent(s, plan));
      }
    }

    [Fact]
    public void SendingAsksWhereToFileAndDoNotFileSendsTheMailUnfiled() {
      using (var s = Start()) {
        Func<string, Outlook.MailItem> draft = subject => s.Ui(() => {
          var m = (Outlook.MailItem)s.Outlook.CreateItem(Outlook.OlItemType.olMailItem);
          m.To = "carol@client.test"; m.Subject = subject; m.Body = "Please see the draft.";
          return m;
        });
        var filed = draft("Draft order");
        // Send raises ItemSend, whose handler shows the picker modally, so it is queued rather
        // than invoked.
        s.Window.BeginInvoke((Action)(() => filed.Send()));
        Pick(s, "Pleadings");
        Assert.True(s.WaitFor(() => Emails(s, "KNOW-CF-ACMEPLEAD").Any(e => e.Subject.StartsWith("Draft order") && HasContent(s, e))), string.Join(";", s.Read(data => data.Emails.Select(e => e.Subject).ToList())));
        Assert.True(s.Ui(() => filed.Sent));
        // Filing on send appends a bracketed suffix to the subject.
        Assert.Matches(@"^Draft order \[.+\]$", s.Ui(() => filed.Subject));

        var unfiled = draft("Lunch");
        s.Window.BeginInvoke((Action)(() => unfiled.Send()));
        // The close button chooses to send without filing. The subject keeps its text, and the
        // static SendAndDoNotFile flag is left true.
        Pick(s, null, button: "closeButton");
        Assert.True(s.WaitFor(() => unfiled.Sent));
        Assert.True(Filing.SendAndDoNotFile);
        Assert.Equal("Lunch", s.Ui(() => unfiled.Subject));
        Assert.DoesNotContain(s.Read(data => data.Emails.ToList()), e => e.Subject == "Lunch");
      }
    }

    [Fact]
    public void CancelInTheSendPickerLeavesTheMailUnsentAndUnfiled() {
      using (var s = Start()) {
        // With sending unfiled not allowed, Cancel stops the send. The setting is static, so
        // finally puts it back for later tests.
        ValvaLin.Properties.Settings.Default.CanSendAndDoNotFile = false;
        try {
          var mail = s.Ui(() => {
            var m = (Outlook.MailItem)s.Outlook.CreateItem(Outlook.OlItemType.olMailItem);
            m.To = "carol@client.test"; m.Subject = "Lease draft"; m.Body = "Not yet.";
            return m;
          });
          s.Window.BeginInvoke((Action)(() => mail.Send()));
          Pick(s, null);
          Assert.False(s.Ui(() => mail.Sent));
          Assert.DoesNotContain(s.Read(data => data.Emails.ToList()), e => e.Subject.StartsWith("Lease draft"));
        } finally { ValvaLin.Properties.Settings.Default.CanSendAndDoNotFile = true; }
      }
    }

    [Fact]
    public void IncomingMailTaggedWithAWorkspaceIsFiledThere() {
      using (var s = Start()) {
        s.Ui(() => {
          // Three mails are added and NewMailEx is raised for each: one tagged [LV0000002], one
          // untagged and one tagged [LV0000009].
          foreach (var subject in new[] { "Heads of terms [LV0000002]", "Heads of terms", "Heads of terms [LV0000009]" }) {
            var item = Outlook.MailFiles.AddToFolder(Folder(s, Outlook.OlDefaultFolders.olFolderInbox), File(s, subject + ".eml", Mail(subject, Guid.NewGuid().ToString("N"))));
            Outlook.Application.RaiseNewMailEx(((dynamic)item).EntryID);
          }
        });
        Assert.True(s.WaitFor(() => Emails(s, "KNOW-CX-HARB").Any()));
        // Of the three, only the mail with [LV0000002] reaches the server.
        Assert.Equal(new[] { "Heads of terms [LV0000002]" }, s.Read(data => data.Emails.Where(e => e.Subject.StartsWith("Heads of terms")).Select(e => e.Subject).ToList()));
      }
    }

    [Fact]
    public void FilesDroppedOnTheTreeAreUploadedIntoTheNodeAndNewSubfolders() {
      using (var s = Start()) {
        // dir is the Scans folder itself, so the drop holds one file and one folder.
        string report = File(s, "drop/report.txt", "report"), dir = Path.GetDirectoryName(File(s, "drop/Scans/scan1.txt", "scan"));
        Drop(s, "Pleadings", new DataObject(DataFormats.FileDrop, new[] { report, dir }));
        var form = Open<UploadToLorviniaForm>(s);
        s.Ui(() => ((Button)form.Controls.Find("uploadButton", true)[0]).PerformClick());
        // The upload form's button uploads the dropped files, and a message box confirms the
        // result.
        Assert.Equal("All files were uploaded.", Message(s));
        s.Ui(() => form.Close());
        var scans = s.Read(data => data.Folders.Single(f => f.Name == "Scans"));
        Assert.Equal("KNOW-CF-ACMEPLEAD", scans.Pid);
        Assert.Equal("KNOW-CF-ACMEPLEAD", s.Read(data => data.Docs.Single(d => d.Name == "report.txt").Containers.Single().Id));
        Assert.True(HasContent(s, s.Read(data => data.Docs.Single(d => d.Name == "scan1.txt" && d.Containers.Single().Id == scans.Id))));
        // Dropped on the empty space below the last node, they go nowhere.
        s.Ui(() => {
          var tree = Tree(s);
          // A point 4 pixels above the bottom edge of the tree, where the assert confirms no node
          // lies. The drop there must upload nothing, leaving a single report.txt.
          var below = new Point(4, tree.ClientSize.Height - 4);
          Assert.Null(tree.GetNodeAt(below));
          DropAt(tree, below, new DataObject(DataFormats.FileDrop, new[] { report }), 0);
        });
        Assert.Single(s.Read(data => data.Docs.Where(d => d.Name == "report.txt").ToList()));
      }
    }

    [Fact]
    public void AnAttachmentIsSavedAsADocumentAndIntoAnExistingDocument() {
      // An attachment whose file name contains an ampersand, sent as a text/plain part of a
      // multipart/mixed mail.
      string lease = Mail("Signed lease", "a1", extra: "MIME-Version: 1.0\r\nContent-Type: multipart/mixed; boundary=\"m\"\r\n",
        body: "\r\n--m\r\nContent-Type: text/plain\r\n\r\nSee attached.\r\n--m\r\nContent-Type: text/plain; name=\"lease & plan.txt\"\r\nContent-Disposition: attachment; filename=\"lease & plan.txt\"\r\n\r\nLease terms v2\r\n--m--\r\n");
      using (var s = Start(lease)) {
        Select(s, "Signed lease");
        Click(s, "File Emails");
        Pick(s, "Drafts");
        Assert.True(s.WaitFor(() => Emails(s, "KNOW-CF-HARBDRAFTS").Length == 1));
        var attached = Emails(s, "KNOW-CF-HARBDRAFTS")[0].AttachedDocs.Single();
        var drafts = s.Node("Drafts");
        var list = new ValvaLin.Model.AttachedDocList();
        list.Add(attached);
        // Queued, because saving opens the picker and then the title dialog, both modal.
        s.Window.BeginInvoke((Action)(() => new ValvaLin.Model.Decorator.AttachedDocListDecorator(list, ThisAddIn.LorviniaSession, drafts).SaveAsManagedDocuments()));
        Pick(s, "Drafts");
        var title = Open<DocumentTitle>(s);
        s.Ui(() => { title.Title = "Lease (signed)"; ((Button)title.Controls.Find("okButton", true)[0]).PerformClick(); });
        Assert.StartsWith("Document Uploaded", Message(s));
        Func<Artifact, string> content = a => System.Text.Encoding.UTF8.GetString(s.Read(data => data.Contents.Single(b => b.Id == a.Id)).Data);
        var doc = s.Read(data => data.Docs.Single(d => d.Title == "Lease (signed)"));
        Assert.Equal("KNOW-CF-HARBDRAFTS", doc.Containers.Single().Id);
        // StartsWith, since the stored content may carry more than the part's text, such as a
        // trailing line end.
        Assert.StartsWith("Lease terms v2", content(doc));

        // The first working copy in Pleadings becomes the document whose version series takes the
        // attachment.
        var existing = s.Read(data => data.Docs.First(d => d.IsWorkingCopy && d.Containers.Any(c => c.Id == "KNOW-CF-ACMEPLEAD")));
        // The attachment pane hands on its rows' AttachedDocEx.
        var row = new ValvaLin.Model.AttachedDocEx(attached, "Signed lease", DateTime.Now, null, null);
        // Runs through Ui, so it has finished when this returns and the series can be read at
        // once.
        s.Ui(() => new ValvaLin.Model.Decorator.AttachedDocDecorator(row, ThisAddIn.LorviniaSession, drafts).SaveIntoVersionSeries(existing));
        // The series' working copy now holds the attachment's text.
        Assert.StartsWith("Lease terms v2", content(s.Read(data => data.Docs.Single(d => d.SeriesId == existing.SeriesId && d.IsWorkingCopy))));
      }
    }
  }
}
