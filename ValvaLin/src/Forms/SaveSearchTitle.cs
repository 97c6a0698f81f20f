using System.Windows.Forms;
using TreeNode = Garnero.Services.ContextStore.TreeNode;

namespace ValvaLin.Forms
{
    /// <summary>
    /// Asks for the name of a search to save and whether it is kept with the current folder.
    /// Node is that folder's node, or an empty node (no ContainerId) when it is not kept there.
    /// </summary>
    public class SaveSearchTitle : TextInputForm
    {
        private readonly TreeNode _currentTreeNode;
        private readonly CheckBox _homeCheckBox;

        public SaveSearchTitle(SearchDefinition searchDefinition, TreeNode currentTreeNode) : base("Save Search", "Name of the saved search:")
        {
            _currentTreeNode = currentTreeNode;
            StartPosition = FormStartPosition.Manual;
            var hasFolder = currentTreeNode != null && !string.IsNullOrEmpty(currentTreeNode.ContainerId);
            _homeCheckBox = new CheckBox
            {
                AutoSize = true,
                Location = new System.Drawing.Point(15, 63),
                Text = "Keep with folder: " + (hasFolder ? currentTreeNode.ContainerFolderPath ?? currentTreeNode.Name : "(none)"),
                Checked = hasFolder,
                Enabled = hasFolder,
                TabIndex = 2
            };
            Controls.Add(_homeCheckBox);
            ClientSize = new System.Drawing.Size(ClientSize.Width, ClientSize.Height + 26);
        }

        public string NewName
        {
            get { return InputText; }
        }

        public TreeNode Node
        {
            get { return _homeCheckBox.Checked ? _currentTreeNode : new TreeNode(); }
        }

        protected override string CheckText(string text)
        {
            return string.IsNullOrWhiteSpace(text) ? "Please enter a name for the search." : null;
        }
    }
}
