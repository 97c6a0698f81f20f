/*
 * Shows collection search results in an Infragistics grid bound to an UltraDataSource that stores
 * no cell values. Search refills _found and sets the data source's row count, and the grid then
 * pulls each cell through CellDataRequested, which reads _found by row index. The hidden TreeNode
 * column carries each node itself, so RowsToTreeNodes can turn selected rows back into nodes. The
 * row count and the contents of _found have to match, or a requested row index would fall outside
 * the list.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Garnero.Client.Common.Controls;
using Garnero.Services.ContextStore;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinGrid;
using TreeNode = Garnero.Services.ContextStore.TreeNode;

namespace ValvaLin.UserControls
{
    /// <summary>
    /// First step of the "Workspace Collections" tab of ContextSearch2: finds collections
    /// (MainService.SearchForSubGroupsAsTreeNodes) and lists them in ultraGrid1, from which
    /// ContextSearch2 reads the selected rows through RowsToTreeNodes.
    /// </summary>
    public class SubGroupSearchUc : UserControl
    {
        private readonly List<TreeNode> _found = new List<TreeNode>();
        private readonly UltraDataSource _dataSource = new UltraDataSource();

        public SubGroupSearchUc()
        {
            InitializeComponent();
            FlatButtonStyler.Apply2013Style(searchButton, nextButton, okButton, cancelButton);
            // ReadOnly stops grid edits from being written back. The column keys must match the
            // names that CellDataRequested switches on and that InitializeLayout hides.
            _dataSource.ReadOnly = true;
            _dataSource.Band.Columns.Add("Code", typeof(string));
            _dataSource.Band.Columns.Add("Name", typeof(string));
            _dataSource.Band.Columns.Add("TreeNode", typeof(TreeNode));
            _dataSource.CellDataRequested += DataSource_CellDataRequested;
            ultraGrid1.DataSource = _dataSource;
        }

        /// <summary>
        /// Starts as an empty list rather than null.
        /// </summary>
        public TreeNodeList SelectedTreeNodes { get; set; } = new TreeNodeList();

        public TreeNode SelectedTreeNode { get; set; }

        public void SetFocusToTextBox()
        {
            searchTextBox.Focus();
        }

        public TreeNodeList RowsToTreeNodes(SelectedRowsCollection rows)
        {
            var list = new TreeNodeList();
            foreach (UltraGridRow row in rows)
            {
                // Rows whose hidden cell holds no TreeNode (null or another type) are skipped, so
                // the result can have fewer entries than the selection.
                if (row.Cells["TreeNode"].Value is TreeNode node) list.Add(node);
            }
            return list;
        }

        private void DataSource_CellDataRequested(object sender, CellDataRequestedEventArgs e)
        {
            var node = _found[e.Row.Index];
            switch (e.Column.Key)
            {
                case "Code": e.Data = node.ContextSubCode; break;
                // Falls back only to the plain name, not to the code, which already has its own
                // column.
                case "Name": e.Data = node.ContextSubDisplayName ?? node.ContextSubName; break;
                case "TreeNode": e.Data = node; break;
            }
        }

        private void Search()
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                _found.Clear();
                // A null reply from the service counts as no results and gives a row count of
                // zero.
                _found.AddRange(ThisAddIn.LorviniaSession.MainService.SearchForSubGroupsAsTreeNodes("", "0", "200", searchTextBox.Text.Trim()) ?? new TreeNodeList());
                // SetCount comes after _found is filled, because each row's cells are then read
                // from _found by index.
                _dataSource.Rows.SetCount(_found.Count);
            }
            catch (Exception ex)
            {
                Logging.Log.Error("Collection search failed", ex);
                MessageBox.Show(this, ex.Message, ValvaLin.Properties.Resources.VelviZoName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        private void searchButton_Click(object sender, EventArgs e)
        {
            Search();
        }

        private void searchTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Return) return;
            Search();
            e.Handled = e.SuppressKeyPress = true;
        }

        private void ultraGrid1_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // ExtendedAutoDrag lets several rows be selected, which is why RowsToTreeNodes takes a
            // collection. Clicking any cell selects its whole row.
            e.Layout.Override.SelectTypeRow = SelectType.ExtendedAutoDrag;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
            e.Layout.Bands[0].Columns["TreeNode"].Hidden = true;
        }

        protected override void Dispose(bool disposing)
        {
            // The data source is created by this control itself, so it is disposed along with it.
            if (disposing) _dataSource.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.searchPanel = new System.Windows.Forms.Panel();
            this.searchTextBox = new System.Windows.Forms.TextBox();
            this.searchButton = new System.Windows.Forms.Button();
            this.ultraGrid1 = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.buttonPanel = new System.Windows.Forms.Panel();
            this.nextButton = new System.Windows.Forms.Button();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.searchPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid1)).BeginInit();
            this.buttonPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // searchPanel
            // 
            this.searchPanel.Controls.Add(this.searchTextBox);
            this.searchPanel.Controls.Add(this.searchButton);
            this.searchPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.searchPanel.Name = "searchPanel";
            this.searchPanel.Size = new System.Drawing.Size(480, 34);
            this.searchPanel.TabIndex = 0;
            // 
            // searchTextBox
            // 
            this.searchTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.searchTextBox.Location = new System.Drawing.Point(0, 5);
            this.searchTextBox.Name = "searchTextBox";
            this.searchTextBox.Size = new System.Drawing.Size(394, 20);
            this.searchTextBox.TabIndex = 0;
            this.searchTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.searchTextBox_KeyDown);
            // 
            // searchButton
            // 
            this.searchButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.searchButton.Location = new System.Drawing.Point(400, 3);
            this.searchButton.Name = "searchButton";
            this.searchButton.Size = new System.Drawing.Size(75, 25);
            this.searchButton.TabIndex = 1;
            this.searchButton.Text = "Search";
            this.searchButton.UseVisualStyleBackColor = true;
            this.searchButton.Click += new System.EventHandler(this.searchButton_Click);
            // 
            // ultraGrid1
            // 
            this.ultraGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGrid1.Name = "ultraGrid1";
            this.ultraGrid1.TabIndex = 1;
            this.ultraGrid1.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.ultraGrid1_InitializeLayout);
            // 
            // buttonPanel
            // 
            this.buttonPanel.Controls.Add(this.nextButton);
            this.buttonPanel.Controls.Add(this.okButton);
            this.buttonPanel.Controls.Add(this.cancelButton);
            this.buttonPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.buttonPanel.Name = "buttonPanel";
            this.buttonPanel.Size = new System.Drawing.Size(480, 36);
            this.buttonPanel.TabIndex = 2;
            // 
            // nextButton
            // 
            this.nextButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nextButton.Location = new System.Drawing.Point(238, 6);
            this.nextButton.Name = "nextButton";
            this.nextButton.Size = new System.Drawing.Size(75, 25);
            this.nextButton.TabIndex = 0;
            this.nextButton.Text = "Browse >";
            this.nextButton.UseVisualStyleBackColor = true;
            // 
            // okButton
            // 
            this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.okButton.Location = new System.Drawing.Point(319, 6);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 25);
            this.okButton.TabIndex = 1;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.Location = new System.Drawing.Point(400, 6);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 25);
            this.cancelButton.TabIndex = 2;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // SubGroupSearchUc
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ultraGrid1);
            this.Controls.Add(this.searchPanel);
            this.Controls.Add(this.buttonPanel);
            this.Name = "SubGroupSearchUc";
            this.Size = new System.Drawing.Size(480, 385);
            this.searchPanel.ResumeLayout(false);
            this.searchPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid1)).EndInit();
            this.buttonPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private Panel searchPanel;
        private TextBox searchTextBox;
        private Button searchButton;
        public UltraGrid ultraGrid1;
        private Panel buttonPanel;
        public Button nextButton;
        public Button okButton;
        public Button cancelButton;
    }
}
