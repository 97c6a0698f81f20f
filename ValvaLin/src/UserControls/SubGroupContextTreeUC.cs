/*
 * A ContextTreeUC that starts hidden and is filled by SetSubGroup. SetSubGroup labels it with the
 * collection's best available name and lists that collection's workspaces from the main service.
 * Back, OK and Cancel are public fields with no click handler attached in this class.
 */
using System;
using System.Windows.Forms;
using Garnero.Client.Common.Controls;
using Garnero.Services.ContextStore;
using TreeNode = Garnero.Services.ContextStore.TreeNode;

namespace ValvaLin.UserControls
{
    /// <summary>
    /// Second step of the "Workspace Collections" tab of ContextSearch2: the workspaces of one
    /// collection (MainService.GetContextsForSubGroupAsTreeNodes), with Back, OK (nextButton)
    /// and Cancel.
    /// </summary>
    public class SubGroupContextTreeUC : ContextTreeUC
    {
        public SubGroupContextTreeUC()
        {
            InitializeComponent();
            FlatButtonStyler.Apply2013Style(backButton, nextButton, cancelButton);
            Visible = false;
        }

        public void SetSubGroup(TreeNode subGroup)
        {
            // The label falls back from display name to name to code. If all three are null, the
            // label shows nothing.
            subGroupLabel.Text = subGroup.ContextSubDisplayName ?? subGroup.ContextSubName ?? subGroup.ContextSubCode;
            try
            {
                Cursor = Cursors.WaitCursor;
                ShowNodes(ThisAddIn.LorviniaSession.MainService.GetContextsForSubGroupAsTreeNodes("0", "1000", subGroup.ContextSubCode));
            }
            catch (Exception ex)
            {
                Logging.Log.Error("Reading the collection's workspaces failed", ex);
                // On failure the list is replaced by an empty TreeNodeList, so workspaces from a
                // previously shown collection do not linger. No message is shown; the error is
                // only logged.
                ShowNodes(new TreeNodeList());
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        private void InitializeComponent()
        {
            this.subGroupLabel = new System.Windows.Forms.Label();
            this.buttonPanel = new System.Windows.Forms.Panel();
            this.backButton = new System.Windows.Forms.Button();
            this.nextButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.buttonPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // subGroupLabel
            // 
            this.subGroupLabel.AutoEllipsis = true;
            this.subGroupLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.subGroupLabel.Name = "subGroupLabel";
            this.subGroupLabel.Size = new System.Drawing.Size(480, 24);
            this.subGroupLabel.TabIndex = 0;
            this.subGroupLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.subGroupLabel.UseMnemonic = false;
            // 
            // buttonPanel
            // 
            this.buttonPanel.Controls.Add(this.backButton);
            this.buttonPanel.Controls.Add(this.nextButton);
            this.buttonPanel.Controls.Add(this.cancelButton);
            this.buttonPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.buttonPanel.Name = "buttonPanel";
            this.buttonPanel.Size = new System.Drawing.Size(480, 36);
            this.buttonPanel.TabIndex = 2;
            // 
            // backButton
            // 
            this.backButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.backButton.Location = new System.Drawing.Point(238, 6);
            this.backButton.Name = "backButton";
            this.backButton.Size = new System.Drawing.Size(75, 25);
            this.backButton.TabIndex = 0;
            this.backButton.Text = "< Back";
            this.backButton.UseVisualStyleBackColor = true;
            // 
            // nextButton
            // 
            this.nextButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nextButton.Location = new System.Drawing.Point(319, 6);
            this.nextButton.Name = "nextButton";
            this.nextButton.Size = new System.Drawing.Size(75, 25);
            this.nextButton.TabIndex = 1;
            this.nextButton.Text = "OK";
            this.nextButton.UseVisualStyleBackColor = true;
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
            // SubGroupContextTreeUC
            // 
            this.Controls.Add(this.subGroupLabel);
            this.Controls.Add(this.buttonPanel);
            this.Name = "SubGroupContextTreeUC";
            this.buttonPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private Label subGroupLabel;
        private Panel buttonPanel;
        public Button backButton;
        public Button nextButton;
        public Button cancelButton;
    }
}
