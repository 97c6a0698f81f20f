/*
 * Lists managed documents so the user can pick one or more of them. On Load it shows the documents
 * of ThisAddIn.SelectedTreeNode when that node has a ContainerId. The "Folder..." button opens
 * ContextSelector and lists whichever node is chosen. The ManagedDocArtifactList property copies
 * the grid's current selection into a new list.
 */
using System;
using System.Windows.Forms;
using Garnero.Services.ContextStore;
using Infragistics.Win.UltraWinGrid;
using TreeNode = Garnero.Services.ContextStore.TreeNode;

namespace ValvaLin.Forms
{
    /// <summary>
    /// Picks existing managed documents, e.g. the one an attachment becomes a new version of: the
    /// documents of the selected folder are listed first, and "Folder..." opens the workspace
    /// picker to list another folder's documents.
    /// </summary>
    public class ManagedDocArtifactSelector : ManagedDocListForm
    {
        /// <summary>
        /// This enum has a single value, ManagedDoc.
        /// </summary>
        public enum AttachmentType
        {
            ManagedDoc
        }

        private readonly Label _folderLabel;
        private readonly Label _insertAsLabel;

        public ManagedDocArtifactSelector()
        {
            Text = "Select Managed Document";
            topPanel.Visible = true;
            // 54 pixels holds the button row and the "new version" line. HideInsertAs shrinks the
            // panel to 36 pixels.
            topPanel.Height = 54;
            var folderButton = new Button { Text = "Folder...", Location = new System.Drawing.Point(12, 6), Size = new System.Drawing.Size(75, 25) };
            folderButton.Click += (s, e) =>
            {
                var node = ContextSelector.SelectTNode(false, IntPtr.Zero);
                // A null node leaves the current listing unchanged.
                if (node != null) ShowFolder(node);
            };
            _folderLabel = new Label { AutoEllipsis = true, Location = new System.Drawing.Point(93, 10), Size = new System.Drawing.Size(450, 17), Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right, UseMnemonic = false };
            _insertAsLabel = new Label { AutoSize = true, Location = new System.Drawing.Point(12, 34), Text = "The file is added as a new version of the selected document." };
            topPanel.Controls.AddRange(new Control[] { folderButton, _folderLabel, _insertAsLabel });
            Garnero.Client.Common.Controls.FlatButtonStyler.Apply2013Style(folderButton);
            // Lists a folder at open only when the add-in's selected node has a ContainerId.
            Load += (s, e) => { if (!string.IsNullOrEmpty(ThisAddIn.SelectedTreeNode?.ContainerId)) ShowFolder(ThisAddIn.SelectedTreeNode); };
        }

        public AttachmentType Type { get; set; }

        private SelectType _selectType = SelectType.Single;

        public SelectType SelectType
        {
            get { return _selectType; }
            set
            {
                _selectType = value;
                // Multi-select is on for every value except Single and SingleAutoDrag.
                MultiSelect = value != SelectType.Single && value != SelectType.SingleAutoDrag;
            }
        }

        public ManagedDocArtifactList ManagedDocArtifactList
        {
            get
            {
                // Builds a new list on each read, holding the selection at that moment.
                var list = new ManagedDocArtifactList();
                list.AddRange(SelectedDocuments);
                return list;
            }
        }

        public void HideInsertAs()
        {
            _insertAsLabel.Visible = false;
            topPanel.Height = 36;
        }

        private void ShowFolder(TreeNode node)
        {
            // The finally block restores the cursor even if the service call throws. The exception
            // still reaches the button or Load handler that called this method.
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                _folderLabel.Text = string.IsNullOrEmpty(node.ContainerFolderPath) ? node.Name : node.ContainerFolderPath;
                ShowDocuments(ThisAddIn.LorviniaSession.MainService.GetManagedDocArtifactsFromContainer(node.ContainerId));
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }
    }
}
