/*
 * A ContextTreeUC whose list comes from a free-text workspace search. Pressing Enter in the text
 * box and clicking Search both run Search, which sends the trimmed text to the session's main
 * service and passes the returned nodes to the inherited ShowNodes. OK and Cancel are public
 * fields with no click handler attached in this class.
 */
using System;
using System.Windows.Forms;
using Garnero.Client.Common.Controls;

namespace ValvaLin.UserControls
{
    /// <summary>
    /// The "Workspaces" tab of ContextSearch2: finds workspaces by code or name
    /// (MainService.SearchForContextsAsTreeNodes) and lists them to pick from.
    /// </summary>
    public class SearchForContextUC : ContextTreeUC
    {
        public SearchForContextUC()
        {
            InitializeComponent();
            FlatButtonStyler.Apply2013Style(searchButton, _okButton, _cancelButton);
        }

        public void SetFocusToTextBox()
        {
            searchTextBox.Focus();
        }

        private void Search()
        {
            // A failed search leaves the previously shown nodes in place, because ShowNodes is
            // reached only if the service call returns. The finally block restores the cursor
            // either way.
            try
            {
                Cursor = Cursors.WaitCursor;
                ShowNodes(ThisAddIn.LorviniaSession.MainService.SearchForContextsAsTreeNodes("", "0", "200", searchTextBox.Text.Trim(), "false"));
            }
            catch (Exception ex)
            {
                Logging.Log.Error("Workspace search failed", ex);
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
            // Setting both flags keeps the Enter keystroke from going on to the single-line text
            // box as a character, which would otherwise make it beep.
            e.Handled = e.SuppressKeyPress = true;
        }

        private void InitializeComponent()
        {
            this.searchPanel = new System.Windows.Forms.Panel();
            this.searchTextBox = new System.Windows.Forms.TextBox();
            this.searchButton = new System.Windows.Forms.Button();
            this.buttonPanel = new System.Windows.Forms.Panel();
            this._okButton = new System.Windows.Forms.Button();
            this._cancelButton = new System.Windows.Forms.Button();
            this.searchPanel.SuspendLayout();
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
            // buttonPanel
            // 
            this.buttonPanel.Controls.Add(this._okButton);
            this.buttonPanel.Controls.Add(this._cancelButton);
            this.buttonPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.buttonPanel.Name = "buttonPanel";
            this.buttonPanel.Size = new System.Drawing.Size(480, 36);
            this.buttonPanel.TabIndex = 2;
            // 
            // _okButton
            // 
            this._okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._okButton.Location = new System.Drawing.Point(319, 6);
            this._okButton.Name = "_okButton";
            this._okButton.Size = new System.Drawing.Size(75, 25);
            this._okButton.TabIndex = 0;
            this._okButton.Text = "OK";
            this._okButton.UseVisualStyleBackColor = true;
            // 
            // _cancelButton
            // 
            this._cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._cancelButton.Location = new System.Drawing.Point(400, 6);
            this._cancelButton.Name = "_cancelButton";
            this._cancelButton.Size = new System.Drawing.Size(75, 25);
            this._cancelButton.TabIndex = 1;
            this._cancelButton.Text = "Cancel";
            this._cancelButton.UseVisualStyleBackColor = true;
            // 
            // SearchForContextUC
            // 
            this.Controls.Add(this.searchPanel);
            this.Controls.Add(this.buttonPanel);
            this.Name = "SearchForContextUC";
            this.searchPanel.ResumeLayout(false);
            this.searchPanel.PerformLayout();
            this.buttonPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private Panel searchPanel;
        private TextBox searchTextBox;
        private Button searchButton;
        private Panel buttonPanel;
        public Button _okButton;
        public Button _cancelButton;
    }
}
