namespace ValvaLin.UserControls
{
    partial class ItemsTabView
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.stripPanel = new System.Windows.Forms.Panel();
            this.searchLabel = new System.Windows.Forms.Label();
            this.quickFilterLabel = new System.Windows.Forms.Label();
            this.quickFilterTextBox = new System.Windows.Forms.TextBox();
            this.prevPageButton = new System.Windows.Forms.Button();
            this.nextPageButton = new System.Windows.Forms.Button();
            this.allItemsGrid1 = new ValvaLin.UserControls.AllItemsGrid();
            this.stripPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // stripPanel
            // 
            this.stripPanel.Controls.Add(this.searchLabel);
            this.stripPanel.Controls.Add(this.quickFilterLabel);
            this.stripPanel.Controls.Add(this.quickFilterTextBox);
            this.stripPanel.Controls.Add(this.prevPageButton);
            this.stripPanel.Controls.Add(this.nextPageButton);
            this.stripPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.stripPanel.Name = "stripPanel";
            this.stripPanel.Size = new System.Drawing.Size(600, 28);
            this.stripPanel.TabIndex = 0;
            // 
            // searchLabel
            // 
            this.searchLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.searchLabel.AutoEllipsis = true;
            this.searchLabel.Location = new System.Drawing.Point(3, 6);
            this.searchLabel.Name = "searchLabel";
            this.searchLabel.Size = new System.Drawing.Size(250, 17);
            this.searchLabel.TabIndex = 0;
            this.searchLabel.UseMnemonic = false;
            // 
            // quickFilterLabel
            // 
            this.quickFilterLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.quickFilterLabel.AutoSize = true;
            this.quickFilterLabel.Location = new System.Drawing.Point(262, 6);
            this.quickFilterLabel.Name = "quickFilterLabel";
            this.quickFilterLabel.TabIndex = 1;
            this.quickFilterLabel.Text = "Filter:";
            // 
            // quickFilterTextBox
            // 
            this.quickFilterTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.quickFilterTextBox.Location = new System.Drawing.Point(300, 3);
            this.quickFilterTextBox.Name = "quickFilterTextBox";
            this.quickFilterTextBox.Size = new System.Drawing.Size(140, 20);
            this.quickFilterTextBox.TabIndex = 2;
            this.quickFilterTextBox.TextChanged += new System.EventHandler(this.quickFilterTextBox_TextChanged);
            // 
            // prevPageButton
            // 
            this.prevPageButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.prevPageButton.Location = new System.Drawing.Point(446, 2);
            this.prevPageButton.Name = "prevPageButton";
            this.prevPageButton.Size = new System.Drawing.Size(74, 23);
            this.prevPageButton.TabIndex = 3;
            this.prevPageButton.Text = "< Year";
            this.prevPageButton.UseVisualStyleBackColor = true;
            this.prevPageButton.Visible = false;
            this.prevPageButton.Click += new System.EventHandler(this.prevPageButton_Click);
            // 
            // nextPageButton
            // 
            this.nextPageButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nextPageButton.Location = new System.Drawing.Point(523, 2);
            this.nextPageButton.Name = "nextPageButton";
            this.nextPageButton.Size = new System.Drawing.Size(74, 23);
            this.nextPageButton.TabIndex = 4;
            this.nextPageButton.Text = "Year >";
            this.nextPageButton.UseVisualStyleBackColor = true;
            this.nextPageButton.Visible = false;
            this.nextPageButton.Click += new System.EventHandler(this.nextPageButton_Click);
            // 
            // allItemsGrid1
            // 
            this.allItemsGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.allItemsGrid1.Name = "allItemsGrid1";
            this.allItemsGrid1.TabIndex = 1;
            // 
            // ItemsTabView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.allItemsGrid1);
            this.Controls.Add(this.stripPanel);
            this.Name = "ItemsTabView";
            this.Size = new System.Drawing.Size(600, 300);
            this.stripPanel.ResumeLayout(false);
            this.stripPanel.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel stripPanel;
        private System.Windows.Forms.Label searchLabel;
        private System.Windows.Forms.Label quickFilterLabel;
        private System.Windows.Forms.TextBox quickFilterTextBox;
        private System.Windows.Forms.Button prevPageButton;
        private System.Windows.Forms.Button nextPageButton;
        private ValvaLin.UserControls.AllItemsGrid allItemsGrid1;
    }
}
