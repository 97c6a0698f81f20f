/*
 * Maps the combo box's three fixed entries to search scopes by position: item i stands for
 * Scopes[i]. The item list and Scopes must therefore keep the same order and length.
 */
using System;
using System.Windows.Forms;

namespace ValvaLin.UserControls
{
    /// <summary>
    /// Chooses the scope of a quick search: the current folder, its workspace, or everything.
    /// </summary>
    public class SearchSelectView : UserControl
    {
        private static readonly SearchDefinition.SearchScopes[] Scopes =
            { SearchDefinition.SearchScopes.Folder, SearchDefinition.SearchScopes.Context, SearchDefinition.SearchScopes.Global };

        public SearchSelectView()
        {
            InitializeComponent();
            scopeComboBox.SelectedIndex = 0;
        }

        /// <summary>
        /// Math.Max turns a -1 (no selection in the getter, or a scope missing from Scopes in the
        /// setter) into index 0, so both fall back to Folder.
        /// </summary>
        public SearchDefinition.SearchScopes SearchType
        {
            get { return Scopes[Math.Max(0, scopeComboBox.SelectedIndex)]; }
            set { scopeComboBox.SelectedIndex = Math.Max(0, Array.IndexOf(Scopes, value)); }
        }

        public void SetGlobal()
        {
            SearchType = SearchDefinition.SearchScopes.Global;
        }

        private void InitializeComponent()
        {
            this.scopeComboBox = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // scopeComboBox
            // 
            this.scopeComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scopeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.scopeComboBox.Items.AddRange(new object[] { "This Folder", "This Workspace", "All Workspaces" });
            this.scopeComboBox.Name = "scopeComboBox";
            this.scopeComboBox.TabIndex = 0;
            // 
            // SearchSelectView
            // 
            this.Controls.Add(this.scopeComboBox);
            this.Name = "SearchSelectView";
            this.Size = new System.Drawing.Size(120, 23);
            this.ResumeLayout(false);
        }

        private ComboBox scopeComboBox;
    }
}
