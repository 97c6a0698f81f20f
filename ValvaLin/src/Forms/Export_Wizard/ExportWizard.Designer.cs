namespace ValvaLin.Forms.Export_Wizard
{
    partial class ExportWizard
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.sourceLabel = new System.Windows.Forms.Label();
            this.targetLabel = new System.Windows.Forms.Label();
            this.targetTextBox = new System.Windows.Forms.TextBox();
            this.browseButton = new System.Windows.Forms.Button();
            this.subFoldersCheckBox = new System.Windows.Forms.CheckBox();
            this.includeDocumentsCheckBox = new System.Windows.Forms.CheckBox();
            this.includeEmailsCheckBox = new System.Windows.Forms.CheckBox();
            this.includeVersionsCheckBox = new System.Windows.Forms.CheckBox();
            this.linksOnlyCheckBox = new System.Windows.Forms.CheckBox();
            this.fileNameLabel = new System.Windows.Forms.Label();
            this.fileNameComboBox = new System.Windows.Forms.ComboBox();
            this.statusLabel = new System.Windows.Forms.Label();
            this.exportButton = new System.Windows.Forms.Button();
            this.closeButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // sourceLabel
            // 
            this.sourceLabel.AutoEllipsis = true;
            this.sourceLabel.Location = new System.Drawing.Point(12, 12);
            this.sourceLabel.Name = "sourceLabel";
            this.sourceLabel.Size = new System.Drawing.Size(436, 18);
            this.sourceLabel.TabIndex = 0;
            this.sourceLabel.UseMnemonic = false;
            // 
            // targetLabel
            // 
            this.targetLabel.AutoSize = true;
            this.targetLabel.Location = new System.Drawing.Point(12, 42);
            this.targetLabel.Name = "targetLabel";
            this.targetLabel.TabIndex = 1;
            this.targetLabel.Text = "Target folder:";
            // 
            // targetTextBox
            // 
            this.targetTextBox.Location = new System.Drawing.Point(100, 39);
            this.targetTextBox.Name = "targetTextBox";
            this.targetTextBox.Size = new System.Drawing.Size(267, 23);
            this.targetTextBox.TabIndex = 2;
            // 
            // browseButton
            // 
            this.browseButton.Location = new System.Drawing.Point(373, 38);
            this.browseButton.Name = "browseButton";
            this.browseButton.Size = new System.Drawing.Size(75, 25);
            this.browseButton.TabIndex = 3;
            this.browseButton.Text = "Browse...";
            this.browseButton.UseVisualStyleBackColor = true;
            this.browseButton.Click += new System.EventHandler(this.browseButton_Click);
            // 
            // subFoldersCheckBox
            // 
            this.subFoldersCheckBox.AutoSize = true;
            this.subFoldersCheckBox.Checked = true;
            this.subFoldersCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.subFoldersCheckBox.Location = new System.Drawing.Point(15, 75);
            this.subFoldersCheckBox.Name = "subFoldersCheckBox";
            this.subFoldersCheckBox.TabIndex = 4;
            this.subFoldersCheckBox.Text = "Include sub-folders";
            this.subFoldersCheckBox.UseVisualStyleBackColor = true;
            // 
            // includeDocumentsCheckBox
            // 
            this.includeDocumentsCheckBox.AutoSize = true;
            this.includeDocumentsCheckBox.Checked = true;
            this.includeDocumentsCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.includeDocumentsCheckBox.Location = new System.Drawing.Point(15, 100);
            this.includeDocumentsCheckBox.Name = "includeDocumentsCheckBox";
            this.includeDocumentsCheckBox.TabIndex = 5;
            this.includeDocumentsCheckBox.Text = "Documents";
            this.includeDocumentsCheckBox.UseVisualStyleBackColor = true;
            // 
            // includeEmailsCheckBox
            // 
            this.includeEmailsCheckBox.AutoSize = true;
            this.includeEmailsCheckBox.Checked = true;
            this.includeEmailsCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.includeEmailsCheckBox.Location = new System.Drawing.Point(15, 125);
            this.includeEmailsCheckBox.Name = "includeEmailsCheckBox";
            this.includeEmailsCheckBox.TabIndex = 6;
            this.includeEmailsCheckBox.Text = "Emails";
            this.includeEmailsCheckBox.UseVisualStyleBackColor = true;
            // 
            // includeVersionsCheckBox
            // 
            this.includeVersionsCheckBox.AutoSize = true;
            this.includeVersionsCheckBox.Location = new System.Drawing.Point(220, 75);
            this.includeVersionsCheckBox.Name = "includeVersionsCheckBox";
            this.includeVersionsCheckBox.TabIndex = 7;
            this.includeVersionsCheckBox.Text = "Include previous versions";
            this.includeVersionsCheckBox.UseVisualStyleBackColor = true;
            // 
            // linksOnlyCheckBox
            // 
            this.linksOnlyCheckBox.AutoSize = true;
            this.linksOnlyCheckBox.Location = new System.Drawing.Point(220, 100);
            this.linksOnlyCheckBox.Name = "linksOnlyCheckBox";
            this.linksOnlyCheckBox.TabIndex = 8;
            this.linksOnlyCheckBox.Text = "Links only (.kmr files)";
            this.linksOnlyCheckBox.UseVisualStyleBackColor = true;
            // 
            // fileNameLabel
            // 
            this.fileNameLabel.AutoSize = true;
            this.fileNameLabel.Location = new System.Drawing.Point(12, 158);
            this.fileNameLabel.Name = "fileNameLabel";
            this.fileNameLabel.TabIndex = 9;
            this.fileNameLabel.Text = "File names:";
            // 
            // fileNameComboBox
            // 
            this.fileNameComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fileNameComboBox.Location = new System.Drawing.Point(100, 155);
            this.fileNameComboBox.Name = "fileNameComboBox";
            this.fileNameComboBox.Size = new System.Drawing.Size(160, 23);
            this.fileNameComboBox.TabIndex = 10;
            // 
            // statusLabel
            // 
            this.statusLabel.AutoEllipsis = true;
            this.statusLabel.Location = new System.Drawing.Point(12, 198);
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Size = new System.Drawing.Size(270, 18);
            this.statusLabel.TabIndex = 11;
            // 
            // exportButton
            // 
            this.exportButton.Location = new System.Drawing.Point(292, 193);
            this.exportButton.Name = "exportButton";
            this.exportButton.Size = new System.Drawing.Size(75, 25);
            this.exportButton.TabIndex = 12;
            this.exportButton.Text = "Export";
            this.exportButton.UseVisualStyleBackColor = true;
            this.exportButton.Click += new System.EventHandler(this.exportButton_Click);
            // 
            // closeButton
            // 
            this.closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.closeButton.Location = new System.Drawing.Point(373, 193);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(75, 25);
            this.closeButton.TabIndex = 13;
            this.closeButton.Text = "Close";
            this.closeButton.UseVisualStyleBackColor = true;
            // 
            // ExportWizard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.closeButton;
            this.ClientSize = new System.Drawing.Size(460, 230);
            this.Controls.Add(this.sourceLabel);
            this.Controls.Add(this.targetLabel);
            this.Controls.Add(this.targetTextBox);
            this.Controls.Add(this.browseButton);
            this.Controls.Add(this.subFoldersCheckBox);
            this.Controls.Add(this.includeDocumentsCheckBox);
            this.Controls.Add(this.includeEmailsCheckBox);
            this.Controls.Add(this.includeVersionsCheckBox);
            this.Controls.Add(this.linksOnlyCheckBox);
            this.Controls.Add(this.fileNameLabel);
            this.Controls.Add(this.fileNameComboBox);
            this.Controls.Add(this.statusLabel);
            this.Controls.Add(this.exportButton);
            this.Controls.Add(this.closeButton);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ExportWizard";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Export";
            this.Load += new System.EventHandler(this.ExportWizard_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label sourceLabel;
        private System.Windows.Forms.Label targetLabel;
        private System.Windows.Forms.TextBox targetTextBox;
        private System.Windows.Forms.Button browseButton;
        private System.Windows.Forms.CheckBox subFoldersCheckBox;
        private System.Windows.Forms.CheckBox includeDocumentsCheckBox;
        private System.Windows.Forms.CheckBox includeEmailsCheckBox;
        private System.Windows.Forms.CheckBox includeVersionsCheckBox;
        private System.Windows.Forms.CheckBox linksOnlyCheckBox;
        private System.Windows.Forms.Label fileNameLabel;
        private System.Windows.Forms.ComboBox fileNameComboBox;
        private System.Windows.Forms.Label statusLabel;
        private System.Windows.Forms.Button exportButton;
        private System.Windows.Forms.Button closeButton;
    }
}
