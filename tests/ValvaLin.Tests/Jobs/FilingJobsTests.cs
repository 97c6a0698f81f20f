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
  [Collection("AddIn")]
  public class FilingJobsTests {
    const BindingFlags Hidden = BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

    /// <summary>A session with these mails in the Inbox. The Outlook stand-in's explorer outlives a
    /// session in this process, so the form regions of earlier sessions are dropped from it.</summary>
    static AddInSession Start(params string[] mails) {
      var s = new AddInSession(mails: mails);
      s.Ui(() => Globals.FormRegions[s.Outlook.ActiveExplorer()].Base.RemoveAll(r => !s.AddIn.FormRegions.Contains(r)));
      return s;
    }

    static string Mail(string subject, string id, string from = "opp@widget.test", string extra = "", string body = null) {
      return "From: " + from + "\r\nTo: alice@lorvinia.test\r\nSubject: " + subject + "\r\nMessage-ID: <" + id + "@test>\r\nDate: Mon, 7 Dec 2026 10:00:00 +0000\r\n" + extra
        + (body ?? "\r\nBody of " + subject + "\r\n");
    }

    static string Meeting(string subject, string id) {
      return Mail(subject, id, extra: "MIME-Version: 1.0\r\nContent-Type: multipart/alternative; boundary=\"b\"\r\n",
        body: "\r\n--b\r\nContent-Type: text/plain\r\n\r\nHearing\r\n--b\r\nContent-Type: text/calendar; method=REQUEST\r\n\r\nBEGIN:VCALENDAR\r\nBEGIN:VEVENT\r\nSUMMARY:" + subject + "\r\nEND:VEVENT\r\nEND:VCALENDAR\r\n--b--\r\n");
    }

    /// <summary>Clicks a ribbon button without waiting, as the user does.</summary>
    static void Click(AddInSession s, string label) {
      s.Window.BeginInvoke((Action)(() => s.Window.Ribbon.Items.Cast<ToolStripItem>().First(i => i.Text == label).PerformClick()));
    }

    static T Open<T>(AddInSession s) where T : Form {
      Assert.True(s.WaitFor(() => Application.OpenForms.OfType<T>().Any(f => f.Visible)), "no " + typeof(T).Name);
      return s.Ui(() => Application.OpenForms.OfType<T>().First());
    }

    /// <summary>Answers the workspace picker with this node through OK (null: Cancel), or another button.</summary>
    static void Pick(AddInSession s, string node, bool fileDelete = false, string button = null) {
      var picker = Open<ContextSelector>(s);
      var target = node == null ? null : s.Node(node);
      s.Ui(() => {
        picker.SelectedTNode = target;
        picker.chbFileDelete.Checked = fileDelete;
        var b = (Infragistics.Win.Misc.UltraButton)typeof(ContextSelector).GetField(button ?? (node == null ? "cancelButton" : "okButton"), Hidden).GetValue(picker);
        b.Enabled = true;
        b.PerformClick();
      });
    }

    /// <summary>Closes the next message box and gives its text.</summary>
    static string Message(AddInSession s) {
      Assert.True(s.WaitFor(() => Application.OpenForms.Cast<Form>().Any(f => f.GetType().Name == "MessageBoxForm")), "no message");
      return s.Ui(() => {
        var box = Application.OpenForms.Cast<Form>().First(f => f.GetType().Name == "MessageBoxForm");
        var text = (string)box.GetType().GetField("msgbox_text", Hidden).GetValue(box);
        box.Close();
        return text;
      });
    }

    /// <summary>Selects the mails with these subjects in the host's mail list.</summary>
    static void Select(AddInSession s, params string[] subjects) {
      s.Ui(() => {
        s.Window.ShowFolder();
        foreach (ListViewItem i in s.Window.MailList.Items) i.Selected = subjects.Contains(i.SubItems[1].Text);
      });
    }

    static T Item<T>(AddInSession s, Outlook.OlDefaultFolders folder, string subject) {
      return s.Ui(() => Folder(s, folder).Items.Cast<object>().OfType<T>().FirstOrDefault(m => ((dynamic)m).Subject == subject));
    }

    static Outlook.MAPIFolder Folder(AddInSession s, Outlook.OlDefaultFolders f) { return s.Outlook.Session.GetDefaultFolder(f); }

    static EmailArtifact[] Emails(AddInSession s, string container) {
      // The emails filed in this session, not the seeded ones.
      return s.Server.S.D.Emails.Where(e => e.Id.Length > "KNOW-EM-0001".Length && e.Containers != null && e.Containers.Any(c => c.Id == container)).ToArray();
    }

    static bool HasContent(AddInSession s, Artifact a) { return s.Server.S.D.Contents.Any(b => b.Id == a.Id && b.Data.Length > 0); }

    /// <summary>Drops data on the tree node of this name in the docked workspace tree.</summary>
    static void Drop(AddInSession s, string node, IDataObject data) {
      s.Node(node);
      s.Ui(() => {
        var tree = (TreeView)((Engine)s.AddIn.Engine).LookUpControl.Controls.Find("contextTreeView", true)[0];
        var target = Flatten(tree.Nodes).First(n => (n.Tag as Garnero.Services.ContextStore.TreeNode)?.Name == node);
        target.EnsureVisible();
        var at = tree.PointToScreen(new Point(target.Bounds.X + 4, target.Bounds.Y + 4));
        typeof(Control).GetMethod("OnDragDrop", Hidden).Invoke(tree, new object[] { new DragEventArgs(data, 0, at.X, at.Y, DragDropEffects.All, DragDropEffects.Move) });
      });
    }

    static System.Collections.Generic.IEnumerable<System.Windows.Forms.TreeNode> Flatten(TreeNodeCollection nodes) {
      return nodes.Cast<System.Windows.Forms.TreeNode>().SelectMany(n => new[] { n }.Concat(Flatten(n.Nodes)));
    }

    [Fact]
    public void FileEmailsTagsUploadsAndShowsThemInTheContextAndFileAndDeleteDeletes() {
      using (var s = Start(Mail("Disclosure list", "m1"), Mail("Witness statements", "m2", "carol@client.test"), Meeting("Directions hearing", "m3"), Mail("Lease plan", "m4"))) {
        var region = s.AddIn.FormRegions.OfType<NewVelvizoRegion>().Single();
        var pleadings = s.Node("Pleadings");
        s.Ui(() => ((Engine)s.AddIn.Engine).SetContainer(pleadings, false));
        Select(s, "Disclosure list", "Witness statements", "Directions hearing");
        Click(s, "File Emails");
        Pick(s, "Pleadings");
        Assert.True(s.WaitFor(() => Emails(s, "KNOW-CF-ACMEPLEAD").Length == 3), "filed: " + Emails(s, "KNOW-CF-ACMEPLEAD").Length);
        Assert.All(Emails(s, "KNOW-CF-ACMEPLEAD"), e => Assert.True(HasContent(s, e), e.Subject));
        Assert.Equal(new[] { "Directions hearing", "Disclosure list", "Witness statements" }, Emails(s, "KNOW-CF-ACMEPLEAD").Select(e => e.Subject).OrderBy(x => x));
        var first = Item<Outlook.MailItem>(s, Outlook.OlDefaultFolders.olFolderInbox, "Disclosure list");
        Assert.Contains("KNOW-CF-ACMEPLEAD", s.Ui(() => MapiUtils.GetContainerId(first)));
        // The form region was refreshed with the selected node (its Emails tab fills from the server;
        // in this test process only the first session's tabs load, see BrowseTests).
        Assert.Same(pleadings, s.Ui(() => region.RightPaneView.GridCtrlr.LastSelectedTreeNode));

        Select(s, "Lease plan");
        Click(s, "File Emails");
        Pick(s, "Drafts", fileDelete: true);
        Assert.True(s.WaitFor(() => Emails(s, "KNOW-CF-HARBDRAFTS").Any(e => e.Subject == "Lease plan")));
        Assert.Null(Item<Outlook.MailItem>(s, Outlook.OlDefaultFolders.olFolderInbox, "Lease plan"));
        Assert.NotNull(Item<Outlook.MailItem>(s, Outlook.OlDefaultFolders.olFolderDeletedItems, "Lease plan"));
      }
    }

    [Fact]
    public void ThePickerSuggestsWhereLikeMailWasFiledAndCancelFilesNothing() {
      using (var s = Start(Mail("Re: Acme v Widget - disclosure timetable", "m1"))) {
        Select(s, "Re: Acme v Widget - disclosure timetable");
        Click(s, "File Emails");
        var picker = Open<ContextSelector>(s);
        var suggested = s.Ui(() => (TreeView)typeof(ContextSelector).GetField("suggestedTreeView", Hidden).GetValue(picker));
        s.WaitFor(() => suggested.Nodes.Count > 0 && suggested.Nodes[0].Tag != null);
        var first = s.Ui(() => suggested.Nodes.Count == 0 ? null : suggested.Nodes[0].Tag as Garnero.Services.ContextStore.TreeNode);
        Pick(s, null);
        Assert.Equal("KNOW-CF-ACMEOPP", first?.ContainerId);
        Assert.True(s.WaitFor(() => Application.OpenForms.OfType<ContextSelector>().Count() == 0));
        Assert.Equal(2, s.Server.S.D.Emails.Count);
      }
    }

    [Fact]
    public void AMailTheBackgroundFilerIsGivenIsTaggedAndUploaded() {
      using (var s = Start(Mail("Queued", "m1"))) {
        var budget = s.Node("[BUD-003] Budget 2027");
        string id = Item<Outlook.MailItem>(s, Outlook.OlDefaultFolders.olFolderInbox, "Queued").EntryID;
        BackFiler.Instance.AddDelayedFilingJob(id, budget);
        Assert.True(s.WaitFor(() => Emails(s, "KNOW-CX-BUDGET").Any(e => e.Subject == "Queued" && HasContent(s, e))));
      }
    }

    [Fact]
    public void DraggingMailsOntoATreeNodeFilesTheSelection() {
      using (var s = Start(Mail("Opponent letter", "m1"), Mail("Opponent reply", "m2"))) {
        Select(s, "Opponent letter", "Opponent reply");
        Drop(s, "Opponent", new DataObject("RenPrivateMessages", new MemoryStream()));
        Assert.True(s.WaitFor(() => Emails(s, "KNOW-CF-ACMEOPP").Length == 2), string.Join(";", s.Server.S.D.Emails.Select(e => e.Id + " " + e.Subject + "@" + string.Join(",", (e.Containers ?? new Container[0]).Select(c => c.Id)))));
      }
    }
  }
}
