/*
 * Hosts a SubGroupSearchUc that fills the whole window and uses the control's own OK and Cancel
 * buttons as the form's Enter and Escape buttons.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using ValvaLin.UserControls;
using TreeNode = Garnero.Services.ContextStore.TreeNode;

namespace ValvaLin.Forms
{
    /// <summary>
    /// Picks one collection (sub group) for the advanced searches: the selected row of the search
    /// control, or the node it reports.
    /// </summary>
    public class SubGroupLookup : BaseForm
    {
        private readonly SubGroupSearchUc _search = new SubGroupSearchUc { Dock = DockStyle.Fill };

        public TreeNode SelectedTreeNode { get; private set; }

        public SubGroupLookup()
        {
            Text = "Collections";
            ClientSize = new System.Drawing.Size(420, 360);
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            Controls.Add(_search);
            AcceptButton = _search.okButton;
            CancelButton = _search.cancelButton;
            _search.okButton.Click += (s, e) =>
            {
                // The first selected grid row wins. With no selected row, the node the control
                // reports is used; with neither, the form stays open without a result.
                SelectedTreeNode = _search.RowsToTreeNodes(_search.ultraGrid1.Selected.Rows).FirstOrDefault() ?? _search.SelectedTreeNode;
                if (SelectedTreeNode == null) return;
                DialogResult = DialogResult.OK;
            };
            _search.cancelButton.Click += (s, e) => DialogResult = DialogResult.Cancel;
            // Focus goes to the search box once the window is visible.
            Shown += (s, e) => _search.SetFocusToTextBox();
        }
    }
}
