namespace ValvaLin.Forms
{
    partial class UploadToLorviniaForm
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
            this.destinationLabel = new System.Windows.Forms.Label();
            this.jobsGridView = new System.Windows.Forms.DataGridView();
            this.titleColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pathColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.successColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.buttonPanel = new System.Windows.Forms.Panel();
            this.uploadButton = new System.Windows.Forms.Button();
            this.closeButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.jobsGridView)).BeginInit();
            this.buttonPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // destinationLabel
            // 
            this.destinationLabel.AutoEllipsis = true;
            this.destinationLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.destinationLabel.Name = "destinationLabel";
            this.destinationLabel.Padding = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.destinationLabel.Size = new System.Drawing.Size(600, 28);
            this.destinationLabel.TabIndex = 0;
            this.destinationLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.destinationLabel.UseMnemonic = false;
            // 
            // jobsGridView
            // 
            this.jobsGridView.AllowUserToAddRows = false;
            this.jobsGridView.AllowUserToDeleteRows = true;
            this.jobsGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.jobsGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.titleColumn,
            this.pathColumn,
            this.successColumn});
            this.jobsGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.jobsGridView.Name = "jobsGridView";
            this.jobsGridView.RowHeadersVisible = false;
            this.jobsGridView.TabIndex = 1;
            // 
            // titleColumn
            // 
            this.titleColumn.DataPropertyName = "Title";
            this.titleColumn.FillWeight = 40F;
            this.titleColumn.HeaderText = "Title";
            this.titleColumn.Name = "titleColumn";
            // 
            // pathColumn
            // 
            this.pathColumn.DataPropertyName = "Path";
            this.pathColumn.FillWeight = 50F;
            this.pathColumn.HeaderText = "File";
            this.pathColumn.Name = "pathColumn";
            this.pathColumn.ReadOnly = true;
            // 
            // successColumn
            // 
            this.successColumn.DataPropertyName = "Success";
            this.successColumn.FillWeight = 10F;
            this.successColumn.HeaderText = "Uploaded";
            this.successColumn.Name = "successColumn";
            this.successColumn.ReadOnly = true;
            // 
            // buttonPanel
            // 
            this.buttonPanel.Controls.Add(this.uploadButton);
            this.buttonPanel.Controls.Add(this.closeButton);
            this.buttonPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.buttonPanel.Name = "buttonPanel";
            this.buttonPanel.Size = new System.Drawing.Size(600, 42);
            this.buttonPanel.TabIndex = 2;
            // 
            // uploadButton
            // 
            this.uploadButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.uploadButton.Enabled = false;
            this.uploadButton.Location = new System.Drawing.Point(429, 9);
            this.uploadButton.Name = "uploadButton";
            this.uploadButton.Size = new System.Drawing.Size(75, 25);
            this.uploadButton.TabIndex = 0;
            this.uploadButton.Text = "Upload";
            this.uploadButton.UseVisualStyleBackColor = true;
            this.uploadButton.Click += new System.EventHandler(this.uploadButton_Click);
            // 
            // closeButton
            // 
            this.closeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.closeButton.Location = new System.Drawing.Point(510, 9);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(75, 25);
            this.closeButton.TabIndex = 1;
            this.closeButton.Text = "Close";
            this.closeButton.UseVisualStyleBackColor = true;
            // 
            // UploadToLorviniaForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.closeButton;
            this.ClientSize = new System.Drawing.Size(600, 340);
            this.Controls.Add(this.jobsGridView);
            this.Controls.Add(this.destinationLabel);
            this.Controls.Add(this.buttonPanel);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MinimizeBox = false;
            this.Name = "UploadToLorviniaForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Upload Documents";
            ((System.ComponentModel.ISupportInitialize)(this.jobsGridView)).EndInit();
            this.buttonPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label destinationLabel;
        private System.Windows.Forms.DataGridView jobsGridView;
        private System.Windows.Forms.DataGridViewTextBoxColumn titleColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn pathColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn successColumn;
        private System.Windows.Forms.Panel buttonPanel;
        private System.Windows.Forms.Button uploadButton;
        private System.Windows.Forms.Button closeButton;
    }
}
