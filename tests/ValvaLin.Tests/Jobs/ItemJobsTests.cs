/*
 * Exercises the add-in's item-grid context-menu handlers end to end and checks what each one
 * leaves behind in the server data, the audit log and the mail items the host was asked to
 * display. Show opens a container node, finds the grid on the tab of the wanted kind and selects
 * one artifact's row. Do and Run then queue a private handler on the UI thread with BeginInvoke,
 * so the test thread stays free to answer the handler's modal dialogs in order before it waits for
 * the handler to end. Assertions read server state through s.Read and use s.WaitFor to poll for
 * work that ends later, such as audits and grid refreshes. Each test owns its own AddInSession and
 * disposes it at the end.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Garnero.Services.ContextStore;
using Infragistics.Win.UltraWinGrid;
using LorviniaStandIn;
using Microsoft.Office.Interop.Outlook;
using ValvaLin.Forms;
using ValvaLin.Model.Grid;
using ValvaLin.Regions;
using ValvaLin.Ribbon;
using ValvaLin.UserControls;
using Xunit;
using Application = Microsoft.Office.Interop.Outlook.Application;
using TreeNode = Garnero.Services.ContextStore.TreeNode;

namespace ValvaLin.Tests.Jobs {
  /// <summary>Acting on emails and documents from the right pane's item grids.</summary>
  [Collection("AddIn")]
  public class ItemJobsTests {
    // ---- jobs ----

    [Fact]
    public void OpenAndForwardAnEmailAuditedOnSend() {
      using (var s = new AddInSession()) {
        var grid = Show(s, "Opponent", AllItem.KMType.EMAIL, "KNOW-EM-0001");
        // Displayed listens for the host's display request while the handler runs; the first
        // handler opens the email, and the second one forwards it.
        var shown = Displayed(() => Do(s, grid, "toolStripMenuItem2_Click"));
        Assert.Equal("Acme v Widget - disclosure timetable", shown.Subject);
        var forward = Displayed(() => Do(s, grid, "forwardToolStripMenuItem_Click"));
        Assert.Equal("FW: Acme v Widget - disclosure timetable", forward.Subject);
        // The forward carries an action-type MAPI property, so the send path can tell which kind
        // of audit entry to write.
        Assert.Equal("Forward", forward.GetMAPIProperty(Constants.MAPI_LORVINIA_ACTION_TYPE));
        Run(s, () => { forward.To = "carol@client.test"; Application.RaiseItemSend(forward); });   // what Send raises first; the forward carries its workspace, so no picker
        // The audit entry is written after the send event returns, so the check polls instead of
        // asserting at once.
        Assert.True(s.WaitFor(() => Audited(s, "KNOW-EM-0001", "FORWARD")), "the forward was not audited");
      }
    }

    [Fact]
    public void SendADocumentAsAttachmentAndAsKmrLink() {
      using (var s = new AddInSession()) {
        var grid = Show(s, "Pleadings", AllItem.KMType.MANAGED_DOC, "KNOW-MD-0002");
        // Reflection finds the handler only by its exact name, so it is spelled here exactly as
        // the grid class spells it.
        var mail = Displayed(() => Do(s, grid, "attachementToolStripMenuItem_Click"));
        // Index 1 is the first attachment, because Outlook's collections are 1-based.
        Assert.Equal("particulars.txt", mail.Attachments[1].FileName);
        Run(s, () => { mail.To = "carol@client.test"; Application.RaiseItemSend(mail); });
        // As with the forward, the send event triggers the audit, and the audit is polled for.
        Assert.True(s.WaitFor(() => Audited(s, "KNOW-MD-0002", "SEND_AS")), "send as was not audited");
        // Copy As puts the same files on the clipboard; Mono's X11 clipboard serves only the process's first UI thread.
        var kmr = Displayed(() => Do(s, grid, "KMRToolStripMenuItemOnClick"));
        // The second handler attaches a link file instead of the document itself.
        Assert.Equal("particulars.kmr", kmr.Attachments[1].FileName);
        // The link file is written to the temp folder, and its only text is the document's id.
        Assert.Equal("KNOW-MD-0002", File.ReadAllText(Path.Combine(Path.GetTempPath(), "particulars.kmr")));
      }
    }

    [Fact]
    public void SaveAnEmailAsMsg() {
      using (var s = new AddInSession()) {
        var grid = Show(s, "Opponent", AllItem.KMType.EMAIL, "KNOW-EM-0001");
        var file = Path.Combine(s.Folder, "saved.msg");
        // The answers run in order: the path goes into the save dialog, then the confirmation box
        // gets OK.
        Do(s, grid, "saveAsToolStripMenuItem1_Click", SaveAs(file), Box(DialogResult.OK));
        // Only the first four bytes of the file are compared with a fixed header, which is enough
        // to show that the handler wrote a message file and not plain text.
        Assert.Equal(new byte[] { 0xD0, 0xCF, 0x11, 0xE0 }, File.ReadAllBytes(file).Take(4).ToArray());
        Assert.True(s.WaitFor(() => Audited(s, "KNOW-EM-0001", "SAVE_AS_PRINT")), "save as was not audited");
      }
    }

    [Fact]
    public void MoveAnEmailWithThePickerAndCopyItByDraggingItsRow() {
      using (var s = new AddInSession()) {
        var grid = Show(s, "[HRB-002] Harbour Lease", AllItem.KMType.EMAIL, "KNOW-EM-0002");
        // Picker answers the container picker with the budget workspace node, which is the move's
        // target.
        Do(s, grid, "toolStripMenuItem5_Click", Picker(s.Node("[BUD-003] Budget 2027")));
        // A move leaves the email in the target container only.
        Assert.Equal(new[] { "KNOW-CX-BUDGET" }, Containers(s, "KNOW-EM-0002"));
        // The source grid is refreshed in the background, so the test waits until its row is gone.
        Assert.True(s.WaitFor(() => UG(grid).Rows.Count == 0), "the grid still lists the moved email");
        // Dragging its row from the grid onto a tree node with Ctrl held copies it there.
        s.Select("[BUD-003] Budget 2027");
        // The row is selected again in the new container's grid, because the email no longer
        // appears in the old one.
        grid = Show(s, "[BUD-003] Budget 2027", AllItem.KMType.EMAIL, "KNOW-EM-0002");
        // The data object is built on the UI thread from the selected rows; the drop goes onto the
        // Harbour node, and its confirmation box gets OK.
        Run(s, FilingJobsTests.DropOn(s, "[HRB-002] Harbour Lease", s.Ui(() => new DataObject(UG(grid).Selected.Rows)), 8), Box(DialogResult.OK));
        // The ids are sorted before the comparison, because the store may return the containers in
        // any order.
        Assert.Equal(new[] { "KNOW-CX-BUDGET", "KNOW-CX-HARB" }, Containers(s, "KNOW-EM-0002").OrderBy(c => c));
      }
    }

    [Fact]
    public void DeleteAnEmailFromItsFolder() {
      using (var s = new AddInSession()) {
        var grid = Show(s, "Opponent", AllItem.KMType.EMAIL, "KNOW-EM-0001");
        // Deleting needs one confirmation.
        Do(s, grid, "deleteToolStripMenuItem_Click", Box(DialogResult.OK));
        // The email's only folder was the one it was deleted from, so it is left in no container
        // at all.
        Assert.Empty(Containers(s, "KNOW-EM-0001"));
      }
    }

    [Fact]
    public void CommentOnAnEmailAndDeleteADocumentCommentInTheCommentsPane() {
      using (var s = new AddInSession()) {
        var grid = Show(s, "[HRB-002] Harbour Lease", AllItem.KMType.EMAIL, "KNOW-EM-0002");
        // Text fills the comment form's text box and presses OK.
        Do(s, grid, "toolStripMenuItem7_Click", Text("Heads of terms agreed."));
        // The comment is stored with the logged-on user as its author.
        Assert.Contains(s.Read(data => data.Comments.ToList()), c => c.LorviniaObjectId == "KNOW-EM-0002" && c.Body == "Heads of terms agreed." && c.Author.Id == "KNOW-US-ALICE");
        Show(s, "Pleadings", AllItem.KMType.MANAGED_DOC, "KNOW-MD-0002");
        // The comments view opens for the document selected in Pleadings, which already holds one
        // comment by another user.
        var view = s.Ui(() => VelviZoRibbon.ShowComments());
        // Single also checks that exactly one comment offers a delete link.
        var bobs = s.Ui(() => view.Controls.Find("deleteLinkLabel", true).Single());
        Assert.True(s.Ui(() => bobs.Visible), "an admin may delete another's comment");
        // The link's parent is the comment's control, and its handler is called with a null sender
        // and null arguments.
        s.Ui(() => Invoke(bobs.Parent, "deleteLinkLabel_LinkClicked", null, null));
        // The stored comment is gone from the server data.
        Assert.DoesNotContain(s.Read(data => data.Comments.ToList()), c => c.Id == "KNOW-CM-0001");
        // The view reloads without the deleted comment, so no delete link is left.
        Assert.Empty(s.Ui(() => view.Controls.Find("deleteLinkLabel", true)));
        // The form that hosts the view is closed, so that it does not stay open for later tests in
        // the shared collection.
        s.Ui(() => view.FindForm().Close());
      }
    }

    [Fact]
    public void DocumentLifecycleForcedReleaseMinorVersionAndHistory() {
      using (var s = new AddInSession()) {
        var drafts = Show(s, "Drafts", AllItem.KMType.MANAGED_DOC, "KNOW-MD-0003");
        // The draft starts locked by another user, so this release is a forced one; its dialog
        // gets OK.
        Do(s, drafts, "releaseLockToolStripMenuItem_Click", Box(DialogResult.OK));
        // After a forced release the document has no lock holder.
        Assert.Null(Doc(s, "KNOW-MD-0003").LockedBy);
        var grid = Show(s, "Pleadings", AllItem.KMType.MANAGED_DOC, "KNOW-MD-0002");
        // A minor version adds a working copy to the document's series.
        Do(s, grid, "minorVersionToolStripMenuItem_Click");
        var series = s.Read(data => data.Docs.Where(d => d.SeriesId == "KNOW-SE-0001").ToList());
        // Sorting the labels as strings puts them in the order 1.0, 2.0, 2.1.
        Assert.Equal(new[] { "1.0", "2.0", "2.1" }, series.Select(d => d.VersionLabel).OrderBy(v => v));
        Assert.True(series.Single(d => d.VersionLabel == "2.1").IsWorkingCopy);
        // The grid reloads in the background, so the test waits until it shows the series' three
        // rows.
        Assert.True(s.WaitFor(() => UG(grid).Rows.Count == 3), "the grid does not show the new version");
        // Replace Working Copy offers the file last downloaded for the document, and uploads it.
        var working = series.Single(d => d.VersionLabel == "2.1").Id;
        // The grid is shown again with the working copy's id, so that its row is the selected one.
        grid = Show(s, "Pleadings", AllItem.KMType.MANAGED_DOC, working);
        string file = Path.Combine(s.Folder, "particulars.txt");
        File.WriteAllText(file, "amended particulars");
        // The file is recorded as the working copy's last download location, which is what the
        // replace handler looks up.
        new DownloadLocationRepositry().PutDownloadLocationInRepositry(working, file);
        // Yes accepts the file that was offered, and OK closes the result message.
        Do(s, grid, "uploadNewDocumentToolStripMenuItem_Click", Box(DialogResult.Yes), Box(DialogResult.OK));
        // The uploaded content is read back from the server as UTF-8 and must match the text
        // written above.
        Assert.Equal("amended particulars", System.Text.Encoding.UTF8.GetString(s.Read(data => data.Contents.Single(b => b.Id == working)).Data));
        // The versions form is built for the series' first document; it loads its rows in the
        // background.
        var versions = s.Ui(() => new DocumentVersions(Doc(s, "KNOW-MD-0001")));
        // The form must list the three versions and one history entry.
        Assert.True(s.WaitFor(() => versions.VersionRows.Rows.Count == 3 && versions.History.Rows.Count == 1), "versions or history not listed");
        // The form is disposed on the UI thread that created it.
        s.Ui(() => versions.Dispose());
      }
    }

    // ---- rules and error paths ----

    [Fact]
    public void WithoutDeletePermissionTheEmailAndTheDocumentStay() {
      // This session logs on as a user without delete rights.
      using (var s = new AddInSession("bob", "bob-pw")) {
        var grid = Show(s, "Opponent", AllItem.KMType.EMAIL, "KNOW-EM-0001");
        // The first box is the delete confirmation, and the second is the refusal message.
        Do(s, grid, "deleteToolStripMenuItem_Click", Box(DialogResult.OK), Box(DialogResult.OK));
        // The email stays in its one folder.
        Assert.Equal(new[] { "KNOW-CF-ACMEOPP" }, Containers(s, "KNOW-EM-0001"));
        // The server refuses the move on the background task, and he is told.
        var docs = Show(s, "Pleadings", AllItem.KMType.MANAGED_DOC, "KNOW-MD-0002");
        // The picker chooses the target, and OK closes the box that reports the refusal.
        Do(s, docs, "moveToFolderToolStripMenuItem_Click", Picker(s.Node("[BUD-003] Budget 2027")), Box(DialogResult.OK));
        // The document stays in its one folder.
        Assert.Equal(new[] { "KNOW-CF-ACMEPLEAD" }, Containers(s, "KNOW-MD-0002"));
      }
    }

    [Fact]
    public void MenuItemsDisabledOfflineAreEnabledAgainOnline() {
      using (var s = new AddInSession()) {
        var grid = Show(s, "Pleadings", AllItem.KMType.MANAGED_DOC, "KNOW-MD-0002");
        // This reads a private menu item's Enabled flag by field name, on the UI thread.
        Func<string, bool> enabled = item => s.Ui(() => ((ToolStripItem)grid.GetType().GetField(item, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(grid)).Enabled);
        // The offline pass runs first, so the online pass shows that items disabled earlier are
        // enabled again.
        foreach (var offline in new[] { true, false }) {
          // The flag is set before the menu is built, and the menu builder reads it.
          s.AddIn.isOffline = offline;
          // The menu builder sets each item's Enabled state as the menu opens; the menu is closed
          // at once so that no popup stays open.
          s.Ui(() => { Invoke(grid, "ShowManagedDocContextMenu", UG(grid).ActiveRow, System.Drawing.Point.Empty); ((ContextMenuStrip)grid.GetType().GetField("documentContextMenu", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(grid)).Close(); });
          // Both items must follow the offline flag.
          Assert.Equal(!offline, enabled("openToolStripMenuItem"));
          Assert.Equal(!offline, enabled("asAttachmentToolStripMenuItem"));
        }
      }
    }

    [Fact]
    public void LockHeldByAnotherUser() {
      using (var s = new AddInSession("bob", "bob-pw")) {
        // Looks up the other user in the server's user data.
        var alice = s.Server.S.D.Users.First(u => u.User.LogonId == "alice").User;
        // The lock is set directly in the server data, before the grid reads the document.
        Doc(s, "KNOW-MD-0003").LockedBy = alice;
        var grid = Show(s, "Drafts", AllItem.KMType.MANAGED_DOC, "KNOW-MD-0003");
        Do(s, grid, "aquireLockToolStripMenuItem_Click", Box(DialogResult.OK));   // 4004, not an admin: refused
        // The lock stays with the other user.
        Assert.Equal("KNOW-US-ALICE", Doc(s, "KNOW-MD-0003").LockedBy.Id);
        // Its message box gets OK.
        Do(s, grid, "requestLockReleaseToolStripMenuItem_Click", Box(DialogResult.OK));
        // A lock request is stored that links the document, the requester and the lock owner.
        Assert.Contains(s.Read(data => data.LockRequests.ToList()), r => r.ManagedDocId == "KNOW-MD-0003" && r.RequestorId == "KNOW-US-BOB" && r.LockOwnerId == "KNOW-US-ALICE");
        // A document deleted meanwhile: the server's 404 carries no error list, and he is told.
        grid = Show(s, "Pleadings", AllItem.KMType.MANAGED_DOC, "KNOW-MD-0002");
        // The document is removed after its row is shown, so the handler works on a row that the
        // server no longer knows.
        s.Read(data => data.Docs.RemoveAll(d => d.Id == "KNOW-MD-0002"));
        // The box that reports the error gets OK; the test passes if the handler ends.
        Do(s, grid, "aquireLockToolStripMenuItem_Click", Box(DialogResult.OK));
      }
    }

    [Fact]
    public void ForcedReleaseRefusedWhenTheServerForbidsIt() {
      using (var s = new AddInSession()) {
        // The server is set to refuse forced unlocks.
        s.Server.S.D.ForceUnlockAllowed = false;
        s.AddIn.IsSysAdmin = true;   // a SysAdmin always forces; the server answers 4003
        var grid = Show(s, "Drafts", AllItem.KMType.MANAGED_DOC, "KNOW-MD-0003");
        // The refusal is reported in a box, which gets OK.
        Do(s, grid, "releaseLockToolStripMenuItem_Click", Box(DialogResult.OK));
        // The lock is still held by the same user.
        Assert.Equal("KNOW-US-BOB", Doc(s, "KNOW-MD-0003").LockedBy.Id);
        // Any other failure, here a document deleted meanwhile, is reported too.
        s.Read(data => data.Docs.RemoveAll(d => d.Id == "KNOW-MD-0003"));
        // The second release fails because the document is gone; its box gets OK.
        Do(s, grid, "releaseLockToolStripMenuItem_Click", Box(DialogResult.OK));
      }
    }

    // ---- helpers ----

    /// <summary>Shows the node's items, and selects (activates) the row of this artifact in the tab of this kind.</summary>
    static AllItemsGrid Show(AddInSession s, string node, AllItem.KMType kind, string id) {
      var n = s.Node(node);
      // Setting the container fills the pane's grids for that node.
      s.Ui(() => ((Engine)s.AddIn.Engine).SetContainer(n, false));
      var region = s.AddIn.FormRegions.OfType<NewVelvizoRegion>().Single();
      // Every tab has its own grid with the same name, so the grid is chosen by the kind of its
      // enclosing tab.
      var grid = s.Ui(() => region.RightPaneView.Controls.Find("allItemsGrid1", true).OfType<AllItemsGrid>().First(g => Tab(g).Kind == kind));
      // Rows are matched on their Id cell.
      Func<UltraGridRow> row = () => UG(grid).Rows.FirstOrDefault(r => (string)r.Cells["Id"].Value == id);
      // Rows load in the background, so the test waits for the artifact's row.
      Assert.True(s.WaitFor(() => row() != null), "no row " + id + " in " + node);
      // Selection is cleared first, so that this row is both the only selected row and the active
      // one.
      s.Ui(() => { var r = row(); UG(grid).Selected.Rows.Clear(); UG(grid).Selected.Rows.Add(r); r.Activate(); });
      return grid;
    }

    /// <summary>
    /// Walks up the parent chain; the control must lie inside an ItemsTabView.
    /// </summary>
    static ItemsTabView Tab(Control c) { while (!(c is ItemsTabView)) c = c.Parent; return (ItemsTabView)c; }
    /// <summary>
    /// The first descendant with that name is returned.
    /// </summary>
    static UltraGrid UG(AllItemsGrid g) { return (UltraGrid)g.Controls.Find("ultraGrid1", true)[0]; }
    /// <summary>
    /// Only non-public instance methods are looked up, and they are invoked with the given
    /// arguments.
    /// </summary>
    static object Invoke(object o, string method, params object[] args) {
      return o.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);
    }

    /// <summary>Runs a menu item's handler on the UI thread, answering the dialogs it opens in turn.</summary>
    static void Do(AddInSession s, AllItemsGrid grid, string handler, params Func<Form, bool>[] answers) {
      // Handlers are called as click handlers, with a null sender and empty event arguments.
      Run(s, () => Invoke(grid, handler, null, EventArgs.Empty), answers);
    }

    static void Run(AddInSession s, System.Action action, params Func<Form, bool>[] answers) {
      // BeginInvoke queues the action and returns at once, so the answers below can run while the
      // action's dialogs are modal.
      var done = s.Window.BeginInvoke(action);
      // This records forms that have already been answered, so that a dialog still closing is not
      // taken for the next one.
      var answered = new System.Collections.Generic.HashSet<Form>();
      // Each answer polls the visible, unanswered forms until it accepts one; a form is marked as
      // answered only when it is accepted. ToList takes a snapshot, because an answer can close a
      // form while OpenForms is being read.
      foreach (var answer in answers)
        Assert.True(s.WaitFor(() => System.Windows.Forms.Application.OpenForms.Cast<Form>().Where(f => f.Visible && !answered.Contains(f)).ToList().Any(f => answer(f) && answered.Add(f))), "no dialog to answer");
      // The action gets 30 seconds to finish. If it does not, the message lists every visible
      // form's type and caption, and the text of any message box.
      Assert.True(done.AsyncWaitHandle.WaitOne(30000), "the action did not finish; open: " + s.Ui(() => string.Join(" | ", System.Windows.Forms.Application.OpenForms.Cast<Form>().Where(f => f.Visible).Select(f => f.GetType().Name + ":" + f.Text + ":" + f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(f)))));
      // EndInvoke throws again any exception that the action raised on the UI thread.
      s.Window.EndInvoke(done);
    }

    static Func<Form, bool> Box(DialogResult result) {
      // A message box is recognised by its type name; setting DialogResult closes the modal form.
      return f => { if (f.GetType().Name != "MessageBoxForm") return false; f.DialogResult = result; return true; };
    }
    static Func<Form, bool> Picker(TreeNode node) {
      // The node is set directly and the form is closed with OK, as if it had been picked.
      return f => { var c = f as ContextSelector; if (c == null) return false; c.SelectedTNode = node; c.DialogResult = DialogResult.OK; return true; };
    }
    static Func<Form, bool> Text(string text) {
      return f => {
        // Any other form is refused, so that Run keeps polling.
        if (!(f is TextInputForm)) return false;
        // Fills the text box, then presses OK through PerformClick so that the form's own OK
        // handler runs.
        f.Controls.Find("textBox", true).Single().Text = text;
        ((Button)f.Controls.Find("okButton", true).Single()).PerformClick();
        return true;
      };
    }
    /// <summary>Mono's file dialog: its file name box and its Save button.</summary>
    static Func<Form, bool> SaveAs(string file) {
      return f => {
        var all = Controls(f).ToList();
        // The Save button is found by its text with the mnemonic ampersand removed.
        var save = all.OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == "Save");
        // Until the Save button exists this returns false, so Run polls again.
        if (save == null) return false;
        // The file-name box is the combo box whose text ends in the suggested .msg name.
        all.OfType<ComboBox>().First(c => c.Text.EndsWith(".msg")).Text = file;
        save.PerformClick();
        return true;
      };
    }
    static System.Collections.Generic.IEnumerable<Control> Controls(Control c) {
      // Yields each control before its children, depth first, at every level.
      foreach (Control x in c.Controls) { yield return x; foreach (var y in Controls(x)) yield return y; }
    }

    /// <summary>The item the add-in asked the host to display while the action ran.</summary>
    static MailItem Displayed(System.Action action) {
      MailItem shown = null;
      // Keeps the last item that was asked to be displayed.
      Action<object> h = item => shown = (MailItem)item;
      // The handler is attached before the action runs. Do waits for its handler to finish, so the
      // subscription covers the whole run.
      Application.DisplayRequested += h;
      // finally removes the handler even when the action throws.
      try { action(); } finally { Application.DisplayRequested -= h; }
      Assert.NotNull(shown);
      return shown;
    }

    /// <summary>
    /// Single throws if the id is missing or repeated.
    /// </summary>
    static ManagedDocArtifact Doc(AddInSession s, string id) { return s.Read(data => data.Docs.Single(d => d.Id == id)); }
    /// <summary>
    /// Reads the ids of the artifact's containers from the server store.
    /// </summary>
    static string[] Containers(AddInSession s, string id) { return s.Read(_ => LorviniaStandIn.Store.ContainerIds(s.Server.S.Artifact(id)).ToArray()); }
    static bool Audited(AddInSession s, string id, string type) {
      // True once any audit entry has both this object id and this audit type.
      return s.Read(data => data.Audit.Any(m => m.LorviniaObjectId == id && m.AuditType == type));
    }
  }
}
