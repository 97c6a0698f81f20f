// The host example's "Select Folder" dialog (stand-in for Outlook's folder picker): NameSpace.PickFolder
// shows it and returns the folder chosen, or null on Cancel.
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Office.Interop.Outlook;

namespace OutlookHost {
  public class FolderPickerDialog : Form {
    public readonly TreeView Folders = new TreeView { Dock = DockStyle.Fill, HideSelection = false };
    /// <summary>Kept as it is selected: Mono's tree view forgets its selection when the dialog closes.</summary>
    MAPIFolder picked;

    public FolderPickerDialog(NameSpace session) {
      Text = "Select Folder";
      Size = new Size(320, 400);
      StartPosition = FormStartPosition.CenterParent;
      var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft };
      var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
      var ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
      buttons.Controls.Add(cancel);
      buttons.Controls.Add(ok);
      foreach (MAPIFolder folder in session.Folders) Folders.Nodes.Add(Node(folder));
      Folders.ExpandAll();
      Folders.AfterSelect += (s, e) => picked = e.Node.Tag as MAPIFolder;
      Controls.Add(Folders);
      Controls.Add(buttons);
      AcceptButton = ok;
      CancelButton = cancel;
    }

    static TreeNode Node(MAPIFolder folder) {
      var node = new TreeNode(folder.Name) { Tag = folder };
      foreach (MAPIFolder child in folder.Folders) node.Nodes.Add(Node(child));
      return node;
    }

    /// <summary>Shows the dialog over owner; the folder selected, or null.</summary>
    public static MAPIFolder Pick(IWin32Window owner, NameSpace session) {
      using (var dialog = new FolderPickerDialog(session))
        return dialog.ShowDialog(owner) == DialogResult.OK ? dialog.picked : null;
    }
  }
}
