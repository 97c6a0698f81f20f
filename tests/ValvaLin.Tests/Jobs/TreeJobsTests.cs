/*
 * Drives the add-in's workspace tree end to end, as a user would. Each test opens an AddInSession
 * and waits for nodes to appear in the tree view. It right-clicks them through the lookup
 * control's private mouse handler, clicks menu entries, and answers the dialogs and message boxes
 * those entries open. Private fields and handlers are reached by reflection, and control reads and
 * writes go through s.Ui so they run on the UI thread. Clicks that may open a modal dialog are
 * posted with BeginInvoke instead, which leaves the test thread free to wait for the dialog with
 * WaitFor and answer it.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Garnero.Services.ContextStore;
using Microsoft.Office.Interop.Outlook;
using Microsoft.Win32;
using ValvaLin.Forms;
using ValvaLin.Regions;
using ValvaLin.Services;
using ValvaLin.UserControls;
using Xunit;
using ViewNode = System.Windows.Forms.TreeNode;

namespace ValvaLin.Tests.Jobs {
  /// <summary>The workspace tree's jobs, driven through its right-click menu and the dialogs it opens.</summary>
  [Collection("AddIn")]
  public class TreeJobsTests {
    /// <summary>
    /// The current session's main service; tests use it to set up and check server-side state
    /// directly, without going through the tree.
    /// </summary>
    static IMainService Ms { get { return ThisAddIn.LorviniaSession.MainService; } }

    /// <summary>
    /// Walks up the base types because GetField on one type does not return private fields declared
    /// in its ancestors, so a field declared in a base class is found on a later pass; throws
    /// MissingFieldException naming the runtime type when no level has the field.
    /// </summary>
    static object Field(object o, string name) {
      for (var t = o.GetType(); t != null; t = t.BaseType) {
        var f = t.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
        if (f != null) return f.GetValue(o);
      }
      throw new MissingFieldException(o.GetType().Name, name);
    }
    /// <summary>
    /// Invokes a non-public instance method looked up on the object's runtime type, synchronously
    /// on the calling thread; callers wrap it in s.Ui or a posted BeginInvoke so it runs on the UI
    /// thread.
    /// </summary>
    static void Call(object o, string method, params object[] args) { o.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args); }
    static ContextLookUpControl Lookup(AddInSession s) { return ((Engine)s.AddIn.Engine).LookUpControl; }
    /// <summary>
    /// The tree view and its context menu are private fields of the lookup control, so both are
    /// reached by reflection through Field.
    /// </summary>
    static TreeView Tree(AddInSession s) { return (TreeView)Field(Lookup(s), "contextTreeView"); }
    static ContextMenuStrip Menu(AddInSession s) { return (ContextMenuStrip)Field(Lookup(s), "contextMenuTree"); }
    /// <summary>
    /// Yields every node depth-first, each parent before its children, so callers can search the
    /// whole tree whether or not branches are expanded.
    /// </summary>
    static IEnumerable<ViewNode> All(TreeNodeCollection nodes) {
      foreach (ViewNode n in nodes) { yield return n; foreach (var c in All(n.Nodes)) yield return c; }
    }
    /// <summary>
    /// True when some node has this text and its direct parent has the parent text; a root node
    /// never matches because its Parent is null. It checks once without waiting, so callers that
    /// expect a change wrap it in WaitFor.
    /// </summary>
    static bool Shows(AddInSession s, string text, string parent) { return s.Ui(() => All(Tree(s).Nodes).Any(n => n.Text == text && n.Parent?.Text == parent)); }

    /// <summary>The tree view's node with this text (under a parent with that text), once the tree shows it.</summary>
    static ViewNode Shown(AddInSession s, string text, string parent = null) {
      // With no parent given, any node with the text matches and the first in depth-first order
      // wins; with a parent, only a node directly under a node with that text.
      Func<ViewNode> find = () => All(Tree(s).Nodes).FirstOrDefault(n => n.Text == text && (parent == null || n.Parent?.Text == parent));
      // Polls until the node appears and fails the test naming the text otherwise, then looks the
      // node up once more on the UI thread to return it.
      Assert.True(s.WaitFor(() => find() != null), "the tree shows no " + text);
      return s.Ui(find);
    }

    /// <summary>Right-clicks the node as the mouse does; the entries the menu then offers.</summary>
    static string[] RightClick(AddInSession s, ViewNode node) {
      return s.Ui(() => {
        // The node is scrolled into view first so Bounds gives real coordinates; the click point
        // is 4 pixels in from the left edge at half the height, e.g. bounds at Y 40 with height 18
        // give Y 49.
        node.EnsureVisible();
        var b = node.Bounds;
        // Calls the control's own click handler directly rather than raising a mouse event, so the
        // menu entries read next reflect whatever that handler set for this node.
        Call(Lookup(s), "contextTreeView_NodeMouseClick", Tree(s), new TreeNodeMouseClickEventArgs(node, MouseButtons.Right, 1, b.X + 4, b.Y + b.Height / 2));
        // Only entries that are both available and enabled are returned, so hidden or greyed-out
        // entries count as absent in the tests' Contains and DoesNotContain checks.
        return Menu(s).Items.OfType<ToolStripMenuItem>().Where(i => i.Available && i.Enabled).Select(i => i.Text).ToArray();
      });
    }

    /// <summary>Clicks a menu entry without waiting for it, as it may open a modal dialog.</summary>
    static void Choose(AddInSession s, string text) {
      // The item is captured before the menu closes; First throws when no entry has this text,
      // which fails the test.
      var item = s.Ui(() => Menu(s).Items.OfType<ToolStripItem>().First(i => i.Text == text));
      s.Ui(() => Menu(s).Close());
      // PerformClick is posted to the window's message loop rather than run through s.Ui, because
      // a modal dialog opened by the click would block Ui until it closed.
      s.Window.BeginInvoke(new System.Action(item.PerformClick));
    }

    static T Dialog<T>(AddInSession s) where T : Form {
      // Waits for a visible open form of type T; on timeout the failure lists every open form's
      // type name and visibility, to show what came up instead.
      Assert.True(s.WaitFor(() => System.Windows.Forms.Application.OpenForms.OfType<T>().Any(f => f.Visible)), "no " + typeof(T).Name + " among " + s.Ui(() => string.Join(",", System.Windows.Forms.Application.OpenForms.Cast<Form>().Select(f => f.GetType().Name + ":" + f.Visible))));
      // When several visible forms of this type are open, the first in Application.OpenForms order
      // is returned.
      return s.Ui(() => System.Windows.Forms.Application.OpenForms.OfType<T>().First(f => f.Visible));
    }
    /// <summary>
    /// Searches nested children as well; indexing [0] throws when no control has that name.
    /// </summary>
    static T Find<T>(AddInSession s, Control c, string name) where T : Control { return s.Ui(() => (T)c.Controls.Find(name, true)[0]); }
    static void Type(AddInSession s, Control c, string name, string text) { s.Ui(() => c.Controls.Find(name, true)[0].Text = text); }
    // The permissions grid's row for one name (call on the UI thread).
    static DataGridViewRow Row(DataGridView grid, string name) { return grid.Rows.Cast<DataGridViewRow>().Single(r => r.Cells[0].Value as string == name); }
    /// <summary>
    /// Finds the button synchronously but posts its click, so a dialog or message box the click
    /// opens does not block the test thread.
    /// </summary>
    static void Press(AddInSession s, Control c, string button) { var b = Find<Button>(s, c, button); s.Window.BeginInvoke(new System.Action(b.PerformClick)); }

    /// <summary>Answers the message box that comes up and returns its text.</summary>
    static string Answer(AddInSession s, DialogResult answer = DialogResult.OK) {
      // The message box is matched by its form's type name and must be visible.
      Func<Form> box = () => System.Windows.Forms.Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm" && f.Visible);
      Assert.True(s.WaitFor(() => box() != null), "no message box");
      // Reads the box's private text field first; setting DialogResult on a modal form then closes
      // it with that answer, and the default OK suits single-button boxes.
      return s.Ui(() => { var f = box(); var text = (string)Field(f, "msgbox_text"); f.DialogResult = answer; return text; });
    }

    [Fact]
    public void AnOfflineStartReadsBackTheTreeTheLastOnlineStartCached() {
      // Each run gets its own cache folder, so the first session's cache is the only one the
      // offline session could read.
      AddInSession.CacheFolder = Path.Combine(Path.GetTempPath(), "valvalin-cache-" + Guid.NewGuid().ToString("N"));
      try {
        // A normal online start; waiting for Pleadings means the tree was loaded before the
        // session is disposed.
        using (var s = new AddInSession()) Shown(s, "Pleadings");
        // The wrong password makes the second start run offline, yet the current user is still the
        // last one who logged on and the workspace tree is shown.
        using (var s = new AddInSession(password: "wrong")) {
          Assert.True(s.AddIn.isOffline);
          Assert.Equal("alice", ThisAddIn.CurrentUser.LogonId);
          Shown(s, "Pleadings", "[ACM-001] Acme v Widget");
          // Offline, the Favourites menu lacks this entry; the double ampersand is how a menu text
          // shows a literal ampersand rather than an access key.
          Assert.DoesNotContain("Find && Add Favourite ...", RightClick(s, Shown(s, "Favourites")));
        }
      } finally {
        // Only IOException is swallowed on cleanup; setting CacheFolder back to null keeps later
        // sessions off this folder.
        try { Directory.Delete(AddInSession.CacheFolder, true); } catch (IOException) { }
        AddInSession.CacheFolder = null;
      }
    }

    [Fact]
    public void TheLogonFormKeepsServerAndCredentialsOnlyWhenTheServerTakesThem() {
      using (var s = new AddInSession()) {
        // The logon form is shown non-modally, so its boxes can be filled and its button pressed
        // from the test thread.
        var form = s.Ui(() => { var f = new FreeLogonForm(); f.Show(); return f; });
        Type(s, form, "serviceUrlTextBox", s.Server.Url);
        Type(s, form, "usernameTextBox", "bob");
        Type(s, form, "passwordTextBox", "not-bobs");
        Press(s, form, "logonButton");
        // A refused logon leaves the stored last login as it was.
        Assert.Equal("The username or password is incorrect.", Answer(s));
        Assert.Equal("alice", VelviZoConfig.LastLogin);
        Type(s, form, "passwordTextBox", "bob-pw");
        Press(s, form, "logonButton");
        // Only after a successful logon are the server URL, user name and password all written to
        // the configuration.
        Assert.Equal("Logon successful. Please restart Outlook.", Answer(s));
        Assert.Equal(new[] { s.Server.Url, "bob", "bob-pw" }, new[] { VelviZoConfig.LocalUserServiceURL, VelviZoConfig.LastLogin, VelviZoConfig.LastLoginPwd });
      }
    }

    [Fact]
    public void TheTreeLoadsUnderTheUserRefreshesAndGroupsByCollection() {
      using (var s = new AddInSession()) {
        // My Profile is the logged-on user's root; the six sections and the saved search each sit
        // directly under it.
        Shown(s, "My Profile");
        foreach (var label in new[] { "Recent Items", "Private Workspaces", "Acme emails", "Favourites", "Public Workspaces", "Recently Filed Locations" })
          Assert.True(Shows(s, label, "My Profile"), label);
        Assert.True(Shows(s, "[ALI-PERS] Alice Personal", "Private Workspaces"));
        Assert.True(Shows(s, "Opponent", "Correspondence"));
        Assert.Contains(Globals.ThisAddIn.CacheController.ReadLorviniaSession(), n => n.ContainerId == "KNOW-CX-BUDGET");
        // A favourite added straight on the server appears in the tree after the Favourites menu's
        // Refresh.
        Ms.AddToFavouriteContexts("KNOW-CX-HARB");
        RightClick(s, Shown(s, "Favourites"));
        Choose(s, "Refresh");
        Shown(s, "[HRB-002] Harbour Lease", "Favourites");
        // Grouping by collection is a stored setting, so it is reset in finally and later tests
        // see ungrouped workspaces.
        try {
          RightClick(s, Shown(s, "Public Workspaces"));
          Choose(s, "Group by Collection");
          // Once grouped, a public workspace sits under its collection's node, and workspaces with
          // none go under <No Collection>.
          Shown(s, "[HRB-002] Harbour Lease", "Property");
          Assert.True(VelviZoConfig.IsGroupByClient);
          Assert.True(Shows(s, "Litigation", "Public Workspaces") && Shows(s, "<No Collection>", "Public Workspaces"));
        } finally { VelviZoConfig.IsGroupByClient = false; }
      }
    }

    /// <summary>
    /// Builds a minimal message with the subject in its header and, with spaces turned into dots,
    /// as the Message-ID's local part, e.g. subject queued one gives queued.one, so each mail is
    /// distinct.
    /// </summary>
    static string Eml(string subject) {
      return "From: Carol <carol@example.com>\r\nTo: alice@lorvinia.test\r\nSubject: " + subject + "\r\nDate: Sun, 13 Dec 2026 10:00:00 +0000\r\nMessage-ID: <" + subject.Replace(' ', '.') + "@example.com>\r\n\r\nBody\r\n";
    }

    [Fact]
    public void TheBackgroundFilerTagsQueuedMailsOnlyWhileStarted() {
      // The session starts with two messages in the inbox, built from Eml.
      using (var s = new AddInSession("alice", "alice-pw", Eml("queued one"), Eml("queued two"))) {
        var mails = s.Ui(() => s.Outlook.Session.GetDefaultFolder(OlDefaultFolders.olFolderInbox).Items.Cast<MailItem>().ToList());
        var pleadings = s.Node("Pleadings");
        BackFiler.Instance.AddDelayedFilingJob(mails[0].EntryID, pleadings);
        // A started filer tags the mail: the container id of the Pleadings folder appears in its
        // MAPI container-ids property.
        Assert.True(s.WaitFor(() => mails[0].GetMAPIProperty(Constants.MAPI_LORVINIA_CONTAINER_IDS).Contains("KNOW-CF-ACMEPLEAD")));
        // With the filer shut down, a newly queued job must not tag its mail; StartUp in finally
        // restarts the filer for later tests.
        BackFiler.Instance.Shutdown();
        try {
          BackFiler.Instance.AddDelayedFilingJob(mails[1].EntryID, pleadings);
          // A fixed wait rather than polling, since the check is that nothing happens within it.
          Thread.Sleep(2500);
          Assert.DoesNotContain("KNOW-CF-ACMEPLEAD", mails[1].GetMAPIProperty(Constants.MAPI_LORVINIA_CONTAINER_IDS));
        } finally { BackFiler.Instance.StartUp(); }
      }
    }

    [Fact]
    public void BobIsToldWhereHeMayNotReadAndRecentItemsListWhatHeOpened() {
      using (var s = new AddInSession("bob", "bob-pw")) {
        // The right pane of the single form region holds the path label and the item grids.
        var pane = s.AddIn.FormRegions.OfType<NewVelvizoRegion>().Single().RightPaneView;
        // A node built by hand for a personal workspace that belongs to another user, which the
        // logged-on user may not read.
        var alices = new Garnero.Services.ContextStore.TreeNode { Id = "RCF-X", Type = "CONTEXT", ContainerId = "KNOW-CX-ALICEPERS", ContextContainerId = "KNOW-CX-ALICEPERS", ContainerFolderPath = "[ALI-PERS] Alice Personal" };
        // Showing that container makes the path label carry the refusal, and the all-items grid
        // stays empty.
        s.Ui(() => ((Engine)s.AddIn.Engine).SetContainer(alices, false));
        Assert.Equal("You do not have permission to read items in this Folder.", s.Ui(() => ((Control)Field(pane, "contextPathLabel")).Text));
        Assert.Equal(0, s.Ui(() => pane.GridCtrlr.AllItemsDataSource.Rows.Count));
        // Fetching an email through the service is what Recent Items then lists: selecting it
        // loads exactly that one email into the pane.
        Ms.GetEmailArtifact("KNOW-EM-0002");
        var recent = Shown(s, "Recent Items", "My Profile");
        s.Ui(() => Tree(s).SelectedNode = recent);
        Assert.True(s.WaitFor(() => pane.GridCtrlr.EmailDataSource.BackingStore.BackingEmails.Count == 1));
        Assert.Equal("KNOW-EM-0002", s.Ui(() => pane.GridCtrlr.EmailDataSource.BackingStore.BackingEmails.Single().Id));
      }
    }

    [Fact]
    public void TheDocumentsAndAllItemsTabsUndockIntoTheirOwnWindows() {
      using (var s = new AddInSession()) {
        var pane = s.AddIn.FormRegions.OfType<NewVelvizoRegion>().Single().RightPaneView;
        var pleadings = Shown(s, "Pleadings");
        // Selecting a folder node loads its items into the pane; this folder holds two.
        s.Ui(() => Tree(s).SelectedNode = pleadings);
        Assert.True(s.WaitFor(() => pane.GridCtrlr.AllItemsDataSource.Rows.Count == 2));
        // Both undock handlers run in one UI call, each opening its tab's grid in a window of its
        // own.
        s.Ui(() => { Call(pane, "UndockStripItemDocumentTabOnClick", null, EventArgs.Empty); Call(pane, "UndockStripItemAllItemTabOnClick", null, EventArgs.Empty); });
        foreach (Form window in new Form[] { Dialog<DocumentGridForm>(s), Dialog<AllItemsGridForm>(s) }) {
          var grid = Find<Infragistics.Win.UltraWinGrid.UltraGrid>(s, window, "ultraGrid1");
          // Each undocked window shows the same two rows and the folder's path, workspace then
          // folder joined by a backslash.
          Assert.True(s.WaitFor(() => grid.Rows.Count == 2), window.GetType().Name);
          Assert.Equal("[ACM-001] Acme v Widget\\Pleadings", Find<Control>(s, window, "contextPathLabel").Text);
        }
      }
    }

    [Fact]
    public void AFiledLocationLinkAndTheOutsideCommandsOpenAndFavouriteWorkspaces() {
      using (var s = new AddInSession("alice", "alice-pw", Eml("filed one"))) {
        Shown(s, "Favourites");
        // A mail filed to the Opponent folder: selecting it shows the link to there above the right pane.
        s.Ui(() => {
          var mail = s.Outlook.Session.GetDefaultFolder(OlDefaultFolders.olFolderInbox).Items.Cast<MailItem>().Single();
          // Stamping both MAPI properties makes the mail look already filed to the Opponent folder
          // as that email artifact.
          mail.SetMAPIProperty(Constants.MAPI_LORVINIA_CONTAINER_IDS, "KNOW-CF-ACMEOPP");
          mail.SetMAPIProperty(Constants.MAPI_LORVINIA_ARTIFACTID, "KNOW-EM-0001");
          // Showing the folder and selecting its first mail makes the form region fill its
          // filed-to strip with a link per location.
          s.Window.ShowFolder();
          s.Window.MailList.Items[0].Selected = true;
        });
        var strip = s.AddIn.FormRegions.OfType<NewVelvizoRegion>().Single().FiledTo;
        Assert.True(s.WaitFor(() => strip.Controls.OfType<ContainerLabel>().Any(l => ((Control)Field(l, "label")).Text.EndsWith("Opponent"))));
        var link = s.Ui(() => strip.Controls.OfType<ContainerLabel>().Single());
        // Clicking the link's inner label selects the artifact, adds its workspace under Recent
        // Lookups and selects the Opponent folder in the tree.
        s.Ui(() => Call(Field(link, "label"), "OnClick", EventArgs.Empty));
        Assert.Equal("KNOW-EM-0001", ThisAddIn.SelectedEmailArtifact);
        Shown(s, "[ACM-001] Acme v Widget", "Recent Lookups");
        Assert.True(s.WaitFor(() => Tree(s).SelectedNode?.Text == "Opponent"));
        // Its label stands for no workspace: dragging it starts nothing, and mail dropped on it goes nowhere.
        s.Ui(() => {
          var label = All(Tree(s).Nodes).Single(n => n.Text == "Recent Lookups");
          // Recent Lookups is only a section label; the drag and the drop aimed at it must simply
          // complete without throwing.
          Call(Lookup(s), "contextTreeView_ItemDrag", Tree(s), new ItemDragEventArgs(MouseButtons.Left, label));
          var at = Tree(s).PointToScreen(new Point(label.Bounds.X + 4, label.Bounds.Y + 4));
          // DragEventArgs carries screen coordinates, so the point 4 pixels inside the label is
          // converted with PointToScreen.
          Call(Lookup(s), "contextTreeView_DragDrop", Tree(s), new DragEventArgs(new DataObject("RenPrivateMessages", new MemoryStream()), 0, at.X, at.Y, DragDropEffects.All, DragDropEffects.Move));
        });
        // An outside program's call, through the add-in's WCF host.
        var commands = new System.ServiceModel.ChannelFactory<ICommandService>(new System.ServiceModel.BasicHttpBinding(), VelviZoConfig.CommandServiceUrl).CreateChannel();
        // Commands sent over the channel act on the running add-in: one adds a favourite, the
        // other opens a workspace under Recent Lookups.
        commands.SendCommand("addtofavourites", "KNOW-CX-HARB");
        Assert.Contains(Ms.GetFavouriteContexts(), c => c.Id == "KNOW-CX-HARB");
        Shown(s, "[HRB-002] Harbour Lease", "Favourites");
        commands.SendCommand("openfolder", "KNOW-CX-BUDGET");
        Shown(s, "[BUD-003] Budget 2027", "Recent Lookups");
      }
    }

    [Fact]
    public void FavouritesAreFoundAddedRemovedAndClearedAndRecentsCleared() {
      using (var s = new AddInSession()) {
        // Find and add runs with the free-edition flag set and expects the LiteContextPicker
        // dialog; the flag is reset in finally.
        ThisAddIn.IsFreeEdition = true;
        try {
          RightClick(s, Shown(s, "Favourites"));
          Choose(s, "Find && Add Favourite ...");
          var picker = Dialog<LiteContextPicker>(s);
          var rows = Find<DataGridView>(s, picker, "foldersGridView");
          // The picker lists every workspace as it opens; searching before that page came let it overwrite the result.
          Assert.True(s.WaitFor(() => rows.Rows.Count > 1));
          Type(s, picker, "searchTextBox", "Harb");
          Press(s, picker, "searchButton");
          // Searching narrows the list to one row, which is selected before OK adds it as a
          // favourite.
          Assert.True(s.WaitFor(() => rows.Rows.Count == 1));
          s.Ui(() => rows.Rows[0].Selected = true);
          Press(s, picker, "OkButton");
          Shown(s, "[HRB-002] Harbour Lease", "Favourites");
        } finally { ThisAddIn.IsFreeEdition = false; }
        RightClick(s, Shown(s, "[BUD-003] Budget 2027", "Public Workspaces"));
        Choose(s, "Add to Favourites");
        Shown(s, "[BUD-003] Budget 2027", "Favourites");
        // Remove Favourite is offered on a favourite's own node.
        Assert.Contains("Remove Favourite", RightClick(s, Shown(s, "[ACM-001] Acme v Widget", "Favourites")));
        Choose(s, "Remove Favourite");
        Assert.True(s.WaitFor(() => !Shows(s, "[ACM-001] Acme v Widget", "Favourites")));
        // After the picker add, the menu add and one removal, the service holds exactly these two
        // ids, compared in sorted order.
        Assert.Equal(new[] { "KNOW-CX-BUDGET", "KNOW-CX-HARB" }, Ms.GetFavouriteContexts().Select(c => c.Id).OrderBy(id => id));
        RightClick(s, Shown(s, "Favourites"));
        Choose(s, "Clear All Favourites");
        // Clearing asks for confirmation; Answer confirms with OK and the section then empties.
        Assert.Equal("Are you sure ?", Answer(s));
        Assert.True(s.WaitFor(() => !s.Ui(() => All(Tree(s).Nodes).Any(n => n.Parent?.Text == "Favourites"))));
        Assert.Empty(Ms.GetFavouriteContexts());
        RightClick(s, Shown(s, "Recently Filed Locations"));
        Choose(s, "Clear Recents");
        // Clear Recents also raises a message box, answered with OK without checking its text.
        Answer(s);
        Assert.True(s.WaitFor(() => !s.Ui(() => All(Tree(s).Nodes).Any(n => n.Parent?.Text == "Recently Filed Locations"))));
      }
    }

    [Fact]
    public void FoldersAreCreatedRenamedMovedAndDeleted() {
      using (var s = new AddInSession()) {
        RightClick(s, Shown(s, "Pleadings", "[ACM-001] Acme v Widget"));
        Choose(s, "Create Folder ...");
        var create = Dialog<NewFolder>(s);
        // OK with an empty name is refused with a message, and the dialog stays open for the next
        // try.
        Press(s, create, "okButton");
        Assert.Equal("Please enter a name.", Answer(s));
        Type(s, create, "textBox", "Defence");
        Press(s, create, "okButton");
        RightClick(s, Shown(s, "Defence", "Pleadings"));
        Choose(s, "Rename");
        var rename = Dialog<RenameContainer>(s);
        Type(s, rename, "textBox", "Defence 2");
        Press(s, rename, "okButton");
        var folder = Shown(s, "Defence 2", "Pleadings");
        var target = Shown(s, "Correspondence", "[ACM-001] Acme v Widget");
        s.Ui(() => {
          target.EnsureVisible();
          var at = Tree(s).PointToScreen(new Point(target.Bounds.X + 4, target.Bounds.Y + target.Bounds.Height / 2));
          // The dragged data wraps the folder node's Tag, and the drop point is the middle of the
          // target's row in screen coordinates.
          var drop = new DragEventArgs(new DataObject(folder.Tag), 0, at.X, at.Y, DragDropEffects.Move, DragDropEffects.Move);
          // The drop is posted rather than run through Ui because the handler asks for
          // confirmation in a modal box that Answer must reply to.
          s.Window.BeginInvoke(new System.Action(() => Call(Lookup(s), "contextTreeView_DragDrop", Tree(s), drop)));
        });
        Assert.Equal("Are you sure you want to move this folder?", Answer(s));
        RightClick(s, Shown(s, "Defence 2", "Correspondence"));
        Choose(s, "Delete Folder");
        // Deleting needs Yes rather than OK; the folder then disappears from the tree and from the
        // server's context tree.
        Answer(s, DialogResult.Yes);
        Assert.True(s.WaitFor(() => !s.Ui(() => All(Tree(s).Nodes).Any(n => n.Text == "Defence 2"))));
        Assert.DoesNotContain(Ms.GetContextTree("KNOW-CX-ACME"), n => n.Name == "Defence 2");
      }
    }

    [Fact]
    public void WorkspacesAreCreatedEditedSharedAndInvitedTo() {
      using (var s = new AddInSession()) {
        RightClick(s, Shown(s, "Favourites"));
        Choose(s, "Create Ad-Hoc Workspace ...");
        var adhoc = Dialog<CreateAdHocContext>(s);
        Type(s, adhoc, "nameTextBox", "Quick Deal");
        Press(s, adhoc, "okButton");
        // An ad-hoc workspace gets a generated code, so only the bracketed ADHOC- prefix and the
        // name are checked.
        Assert.True(s.WaitFor(() => s.Ui(() => All(Tree(s).Nodes).Any(n => n.Text.StartsWith("[ADHOC-") && n.Text.EndsWith("] Quick Deal")))));
        RightClick(s, Shown(s, "Favourites"));
        Choose(s, "Create Workspace ...");
        var create = Dialog<CreateWorkspaceContext>(s);
        Type(s, create, "nameTextBox", "Orchard Sale");
        Type(s, create, "codeTextBox", "ORC-004");
        Type(s, create, "typeComboBox", "PROJECT");
        Press(s, create, "okButton");
        var orchard = Shown(s, "[ORC-004] Orchard Sale", "Favourites");
        RightClick(s, orchard);
        // Done as in Choose: the entry is captured, the menu closed and the click posted, since it
        // opens a modal editor.
        var edit = s.Ui(() => Menu(s).Items.OfType<ToolStripItem>().First(i => i.Text == "Edit Workspace ..."));
        s.Ui(() => Menu(s).Close());
        s.Window.BeginInvoke(new System.Action(edit.PerformClick));
        var editor = Dialog<CreateContext>(s);
        // The editor opens prefilled with the workspace's code.
        Assert.Equal("ORC-004", Find<Control>(s, editor, "codeTextBox").Text);
        Type(s, editor, "nameTextBox", "Orchard Sale and Leaseback");
        Press(s, editor, "okButton");
        // A tree node's Tag is the service's TreeNode, whose ContainerId is the id the server
        // knows the workspace by.
        var id = ((Garnero.Services.ContextStore.TreeNode)orchard.Tag).ContainerId;
        Assert.True(s.WaitFor(() => Ms.GetContext(id).Name == "Orchard Sale and Leaseback"));

        RightClick(s, Shown(s, "[BUD-003] Budget 2027", "Public Workspaces"));
        Choose(s, "Permissions ...");
        var permissions = Dialog<Permissions>(s);
        var grid = Find<DataGridView>(s, permissions, "permissionsGridView");
        // The workspace starts with two permission rows; removing one and saving leaves only the
        // other user's id on the server.
        Assert.True(s.WaitFor(() => grid.Rows.Count == 2));
        s.Ui(() => { grid.ClearSelection(); Row(grid, "Bob Baker").Selected = true; });
        Press(s, permissions, "removeButton");
        Press(s, permissions, "saveButton");
        // Save closes the dialog, so waiting for it to hide means the save has run.
        Assert.True(s.WaitFor(() => !permissions.Visible));
        Assert.Equal(new[] { "KNOW-US-ALICE" }, ThisAddIn.LorviniaSession.PermissionsService.GetAllPermissionsOnLorviniaObject("KNOW-CX-BUDGET").Select(p => p.PermittedTo));

        RightClick(s, Shown(s, "[BUD-003] Budget 2027", "Public Workspaces"));
        Choose(s, "Create Invitation ...");
        var invite = Dialog<CreateInvite>(s);
        // Addresses are split on semicolons; an invalid entry is named in the refusal and the
        // dialog stays open for another try.
        Type(s, invite, "textBox", "dan@partner.test; not-an-address");
        Press(s, invite, "okButton");
        Assert.Equal("\"not-an-address\" is not a valid email address.", Answer(s));
        Type(s, invite, "textBox", "dan@partner.test; erin@partner.test");
        Press(s, invite, "okButton");
        Assert.Equal("The invitation has been created.", Answer(s));
        // The invitation's record in the session's data.xml names both addressees.
        var data = File.ReadAllText(Path.Combine(s.Folder, "data.xml"));
        Assert.Contains("<toEmailAddress>erin@partner.test</toEmailAddress>", data);
        Assert.Contains("<toEmailAddress>dan@partner.test</toEmailAddress>", data);
      }
    }

    [Fact]
    public void PermissionsFindsUsersAndGroupsOnTheServerAndAddsOne() {
      using (var s = new AddInSession()) {
        // Alice's own workspace lists only her, so adding Bob is seen on the server.
        RightClick(s, Shown(s, "[ALI-PERS] Alice Personal", "Private Workspaces"));
        Choose(s, "Permissions ...");
        var permissions = Dialog<Permissions>(s);
        // Find results fill the owner combo box; found joins the items' display texts for
        // comparison.
        var owners = Find<ComboBox>(s, permissions, "ownerComboBox");
        Func<string> found = () => s.Ui(() => string.Join(", ", owners.Items.Cast<object>().Select(owners.GetItemText)));
        Action<string, string> find = (term, expected) => {
          Type(s, permissions, "findTextBox", term);
          Press(s, permissions, "findButton");
          Assert.True(s.WaitFor(() => found() == expected), "found: " + found());
        };
        // Each search must settle on exactly one entry before Add takes it into the grid: first a
        // group, then a user.
        find("admin", "Admin");
        Press(s, permissions, "addButton");
        find("BAK", "Bob Baker");
        Press(s, permissions, "addButton");
        // A row keeps the ticks it is saved with: Bob is added with Read and Read Items, and given Add Items.
        Func<DataGridView, string> bobsTicks = g => s.Ui(() => string.Join(", ", Row(g, "Bob Baker").Cells.Cast<DataGridViewCell>().Where(c => c.Value as bool? == true).Select(c => c.OwningColumn.HeaderText)));
        var grid = Find<DataGridView>(s, permissions, "permissionsGridView");
        // The Add Items cell is ticked directly on the bound row; bobsTicks joins the column
        // headers of cells holding true, in column order.
        s.Ui(() => Row(grid, "Bob Baker").Cells["createArtifactsColumn"].Value = true);
        Assert.Equal("Read, Read Items, Add Items", bobsTicks(grid));
        Press(s, permissions, "saveButton");
        Assert.True(s.WaitFor(() => !permissions.Visible));
        // The server then holds the group, the owner and the added user, compared in sorted order.
        Assert.Equal(new[] { "KNOW-GR-ADMIN", "KNOW-US-ALICE", "KNOW-US-BOB" }, ThisAddIn.LorviniaSession.PermissionsService.GetAllPermissionsOnLorviniaObject("KNOW-CX-ALICEPERS").Select(p => p.PermittedTo).OrderBy(p => p));
        // Read again, the group is named as the server names it.
        RightClick(s, Shown(s, "[ALI-PERS] Alice Personal"));
        Choose(s, "Permissions ...");
        permissions = Dialog<Permissions>(s);
        var reread = Find<DataGridView>(s, permissions, "permissionsGridView");
        // Reopening reads the three rows back from the server, the users before the group, with
        // the group named as the server names it.
        Assert.True(s.WaitFor(() => s.Ui(() => reread.Rows.Count) == 3));
        Assert.Equal("Alice Archer, Bob Baker, Admin", s.Ui(() => string.Join(", ", reread.Rows.Cast<DataGridViewRow>().Select(r => ((ValvaLin.Model.PermissionEx)r.DataBoundItem).Name))));
        Assert.Equal("Read, Read Items, Add Items", bobsTicks(reread));
        // Cancel closes the dialog without saving.
        Press(s, permissions, "cancelButton");
      }
    }

    [Fact]
    public void WithoutRolesOrRightsTheMenuHidesCreatingInvitingAndMovingIsRefused() {
      using (var s = new AddInSession("bob", "bob-pw")) {
        // Without the roles, each create entry is missing from the Favourites menu, each checked
        // after its own right-click.
        Assert.DoesNotContain("Create Workspace ...", RightClick(s, Shown(s, "Favourites")));
        Assert.DoesNotContain("Create Ad-Hoc Workspace ...", RightClick(s, Shown(s, "Favourites")));
        var acme = RightClick(s, Shown(s, "[ACM-001] Acme v Widget", "Public Workspaces"));
        // An empty intersection means none of these four entries is offered on the workspace.
        Assert.Empty(acme.Intersect(new[] { "Create Invitation ...", "Share Externally", "Export ...", "Rename" }));
        Assert.DoesNotContain("Delete Folder", RightClick(s, Shown(s, "Opponent")));
        // The menu left open by the last right-click is closed before the drop.
        s.Ui(() => Menu(s).Close());
        var opponent = Shown(s, "Opponent");
        var pleadings = Shown(s, "Pleadings");
        s.Ui(() => {
          pleadings.EnsureVisible();
          var at = Tree(s).PointToScreen(new Point(pleadings.Bounds.X + 4, pleadings.Bounds.Y + pleadings.Bounds.Height / 2));
          var drop = new DragEventArgs(new DataObject(opponent.Tag), 0, at.X, at.Y, DragDropEffects.Move, DragDropEffects.Move);
          s.Window.BeginInvoke(new System.Action(() => Call(Lookup(s), "contextTreeView_DragDrop", Tree(s), drop)));
        });
        // The move is refused with a message rather than a confirmation.
        Assert.Equal("You do not have permission to move this folder.", Answer(s));
      }
    }

    [Fact]
    public void SavedSearchesAreRenamedAndDeletedFromTheTree() {
      using (var s = new AddInSession()) {
        RightClick(s, Shown(s, "Acme emails", "My Profile"));
        Choose(s, "Rename Saved Search");
        var rename = Dialog<RenameSavedSearch>(s);
        Type(s, rename, "textBox", "Acme mail 2026");
        Press(s, rename, "okButton");
        Shown(s, "Acme mail 2026", "My Profile");
        // The rename reaches the server under the saved search's id.
        Assert.Equal("Acme mail 2026", Ms.GetSavedSearch("KNOW-SS-0001").Name);
        RightClick(s, Shown(s, "Acme mail 2026", "My Profile"));
        Choose(s, "Delete Saved Search");
        Assert.True(s.WaitFor(() => !Shows(s, "Acme mail 2026", "My Profile")));
        // Once deleted, the service throws RestException for that id.
        Assert.Throws<Garnero.Services.Rest.RestException>(() => Ms.GetSavedSearch("KNOW-SS-0001"));
      }
    }

    [Fact]
    public void UpdateDetailsOpensTheOpportunityInTheDefaultBrowser() {
      // The per-user registry key whose ProgId names the handler for http links.
      const string choice = @"Software\Microsoft\Windows\Shell\Associations\UrlAssociations\http\UserChoice";
      using (var s = new AddInSession()) {
        string opened = Path.Combine(s.Folder, "opened.txt"), browser = Path.Combine(s.Folder, "browser.sh");
        // A shell script acts as the browser: it writes the arguments it is given into opened.txt.
        File.WriteAllText(browser, "#!/bin/sh\necho \"$@\" > " + opened + "\n");
        Process.Start("chmod", "+x " + browser).WaitForExit();
        // Registers a ProgId whose open command runs the script with the link as %1, then makes it
        // the user's http choice.
        using (var key = Registry.ClassesRoot.CreateSubKey(@"ValvaLinTestBrowser\shell\open\command")) key.SetValue(null, "\"" + browser + "\" -- \"%1\"");
        using (var key = Registry.CurrentUser.CreateSubKey(choice)) key.SetValue("ProgId", "ValvaLinTestBrowser");
        var settings = ValvaLin.Properties.Settings.Default;
        settings.SalesforceLoginURL = "https://login.test"; settings.SalesforceVisualForceURL = "https://vf.test";
        settings.SalesforceUsername = "sf"; settings.SalesforcePassword = "pw";
        try {
          // With integration disabled the workspace menu lacks Update Details, even though the
          // settings are already filled in.
          Assert.DoesNotContain("Update Details ...", RightClick(s, Shown(s, "[ACM-001] Acme v Widget", "Public Workspaces")));
          settings.IsSalesforceIntegrationEnabled = true;
          RightClick(s, Shown(s, "[BUD-003] Budget 2027", "Public Workspaces"));
          Choose(s, "Update Details ...");
          // A fixed wait, then no file: for a workspace with no opportunity, Update Details opens
          // nothing.
          Thread.Sleep(1500);
          Assert.False(File.Exists(opened), "Budget 2027 has no opportunity");
          RightClick(s, Shown(s, "[ACM-001] Acme v Widget", "Public Workspaces"));
          Choose(s, "Update Details ...");
          Assert.True(s.WaitFor(() => File.Exists(opened) && File.ReadAllText(opened).Length > 0));
          // The opened link joins the login URL, the user name and the visualforce session path,
          // with the workspace's opportunity id appended.
          Assert.Equal("https://login.test/?un=sf&startURL=/visualforce/session?url=https://vf.test/LV0000001", File.ReadAllText(opened).Trim());
        } finally {
          // Cleanup disables integration and removes both registry keys the test created.
          settings.IsSalesforceIntegrationEnabled = false;
          Registry.CurrentUser.DeleteSubKeyTree(choice, false);
          Registry.ClassesRoot.DeleteSubKeyTree("ValvaLinTestBrowser", false);
        }
      }
    }
  }
}
