// The host example's explorer window (stand-in for Outlook's main window): navigation pane, mail
// list, reading-pane area, status bar and the add-in's ribbon buttons. Its panes are named after
// Outlook's window classes, which is how the add-in's NavPanel and StatusPanel find them.
using System;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.Office.Interop.Outlook;
using Application = Microsoft.Office.Interop.Outlook.Application;

namespace OutlookHost {
  public class ExplorerWindow : Form {
    /// <summary>Outlook's navigation pane: lays out its WUNDERBAR child as Windows does, through
    /// WM_WINDOWPOSCHANGING, so a subclasser can make room for a docked panel.</summary>
    class NavigationPane : Panel {
      protected override void OnLayout(LayoutEventArgs e) {
        base.OnLayout(e);
        foreach (Control c in Controls)
          if (c.Name == "WUNDERBAR" && c.IsHandleCreated)
            NativeShim.SetWindowPos(c.Handle, IntPtr.Zero, 0, 0, ClientSize.Width, ClientSize.Height, 0x0004);
      }
    }

    /// <summary>Outlook's status bar: takes its text from SB_SETTEXT, as msctls_statusbar32 does, when
    /// the native shim's SendMessage delivers it.</summary>
    class StatusBarPane : Label {
      const int SB_SETTEXTA = 0x0401, SB_SETTEXTW = 0x040b;
      protected override void WndProc(ref Message m) {
        if ((m.Msg == SB_SETTEXTA || m.Msg == SB_SETTEXTW) && NativeShim.IsSending(m)) {
          Text = m.LParam == IntPtr.Zero ? "" : Marshal.PtrToStringAuto(m.LParam);
          return;
        }
        base.WndProc(ref m);
      }
    }

    public readonly Panel NavigationArea = new NavigationPane { Name = "AfxWndW", Dock = DockStyle.Left, Width = 260 };
    public readonly Panel Wunderbar = new Panel { Name = "WUNDERBAR" };
    public readonly TreeView FolderTree = new TreeView { Name = "NetUIHWND", Dock = DockStyle.Fill, HideSelection = false };
    public readonly ListView MailList = new ListView { View = System.Windows.Forms.View.Details, FullRowSelect = true, Dock = DockStyle.Left, Width = 280, HideSelection = false };
    /// <summary>As in Outlook, the reading pane has the room left beside the mail list.</summary>
    public readonly Panel ReadingPane = new Panel { Dock = DockStyle.Fill };
    public readonly Label StatusBar = new StatusBarPane { Name = "msctls_statusbar32", Dock = DockStyle.Bottom, Height = 22, BorderStyle = BorderStyle.Fixed3D };
    public readonly ToolStrip Ribbon = new ToolStrip { Dock = DockStyle.Top, LayoutStyle = ToolStripLayoutStyle.Flow };
    readonly Explorer explorer;

    public ExplorerWindow(Application application) {
      explorer = application.ActiveExplorer();
      Name = "rctrl_renwnd32";
      Text = explorer.Caption;
      // The whole screen, as Outlook usually runs.
      StartPosition = FormStartPosition.Manual;
      Bounds = Screen.PrimaryScreen.WorkingArea;
      MailList.Columns.Add("From", 160);
      MailList.Columns.Add("Subject", 260);
      MailList.Columns.Add("Received", 130);
      Wunderbar.Controls.Add(FolderTree);
      NavigationArea.Controls.Add(Wunderbar);
      Controls.Add(ReadingPane);
      Controls.Add(new Splitter { Dock = DockStyle.Left });
      Controls.Add(MailList);
      Controls.Add(new Splitter { Dock = DockStyle.Left });
      Controls.Add(NavigationArea);
      Controls.Add(Ribbon);
      Controls.Add(StatusBar);

      foreach (MAPIFolder folder in application.Session.Folders)
        FolderTree.Nodes.Add(FolderNode(folder));
      FolderTree.ExpandAll();
      FolderTree.AfterSelect += (s, e) => { explorer.CurrentFolder = (MAPIFolder)e.Node.Tag; ShowFolder(); };
      FormClosed += (s, e) => StopFollowing();
      MailList.SelectedIndexChanged += (s, e) => explorer.SetSelection(MailList.SelectedItems.Cast<ListViewItem>().Select(i => i.Tag));
      MailList.DoubleClick += (s, e) => { foreach (ListViewItem i in MailList.SelectedItems) ((dynamic)i.Tag).Display(); };
      // Outlook offers dragged mails as RenPrivateMessages; the drop target reads the selection.
      MailList.ItemDrag += (s, e) => MailList.DoDragDrop(new DataObject("RenPrivateMessages", new System.IO.MemoryStream()), DragDropEffects.Copy | DragDropEffects.Move);
      FolderTree.SelectedNode = FolderTree.Nodes.Cast<TreeNode>().SelectMany(Flatten)
        .FirstOrDefault(n => n.Tag == application.Session.GetDefaultFolder(OlDefaultFolders.olFolderInbox));
    }

    static TreeNode FolderNode(MAPIFolder folder) {
      var node = new TreeNode(folder.Name) { Tag = folder };
      foreach (MAPIFolder child in folder.Folders) node.Nodes.Add(FolderNode(child));
      return node;
    }

    static System.Collections.Generic.IEnumerable<TreeNode> Flatten(TreeNode n) {
      return new[] { n }.Concat(n.Nodes.Cast<TreeNode>().SelectMany(Flatten));
    }

    Items shown;

    /// <summary>Fills the mail list from the current folder; as in Outlook, the list then follows
    /// the mails that enter or leave that folder.</summary>
    public void ShowFolder() {
      StopFollowing();
      shown = explorer.CurrentFolder.Items;
      shown.ItemAdd += FolderChanged; shown.ItemRemove += FolderChanged;
      MailList.Items.Clear();
      FollowFolder();
    }

    void StopFollowing() { if (shown != null) { shown.ItemAdd -= FolderChanged; shown.ItemRemove -= FolderChanged; } }
    void FolderChanged(object item) { if (IsHandleCreated && !IsDisposed) BeginInvoke((System.Action)FollowFolder); }
    void FolderChanged() { FolderChanged(null); }

    /// <summary>Drops the rows of mails gone from the folder and adds rows for mails new to it.</summary>
    void FollowFolder() {
      if (IsDisposed) return;   // closed after the change was posted
      var items = explorer.CurrentFolder.Items.Cast<object>().ToList();
      var rows = MailList.Items.Cast<ListViewItem>().ToList();
      MailList.BeginUpdate();
      foreach (var row in rows.Where(r => !items.Contains(r.Tag))) row.Remove();
      foreach (dynamic item in items.Where(i => !rows.Any(r => i.Equals(r.Tag))))
        MailList.Items.Add(new ListViewItem(new string[] { (string)item.SenderName, (string)item.Subject, ((DateTime)item.ReceivedTime).ToString("g") }) { Tag = item });
      MailList.EndUpdate();
    }

    public void AddRibbonButton(string label, EventHandler click) {
      Ribbon.Items.Add(new ToolStripButton(label, null, click));
    }
  }
}
