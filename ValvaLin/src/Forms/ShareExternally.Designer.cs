namespace ValvaLin.Forms
{
    partial class ShareExternally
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
            this.folderNameLabel = new System.Windows.Forms.Label();
            this.folderNameTextBox = new System.Windows.Forms.TextBox();
            this.recipientsLabel = new System.Windows.Forms.Label();
            this.recipientsTextBox = new System.Windows.Forms.TextBox();
            this.messageLabel = new System.Windows.Forms.Label();
            this.messageTextBox = new System.Windows.Forms.TextBox();
            this.shareButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // folderNameLabel
            // 
            this.folderNameLabel.AutoSize = true;
            this.folderNameLabel.Location = new System.Drawing.Point(12, 15);
            this.folderNameLabel.Name = "folderNameLabel";
            this.folderNameLabel.TabIndex = 0;
            this.folderNameLabel.Text = "OneDrive folder:";
            // 
            // folderNameTextBox
            // 
            this.folderNameTextBox.Location = new System.Drawing.Point(120, 12);
            this.folderNameTextBox.Name = "folderNameTextBox";
            this.folderNameTextBox.Size = new System.Drawing.Size(300, 23);
            this.folderNameTextBox.TabIndex = 1;
            // 
            // recipientsLabel
            // 
            this.recipientsLabel.AutoSize = true;
            this.recipientsLabel.Location = new System.Drawing.Point(12, 44);
            this.recipientsLabel.Name = "recipientsLabel";
            this.recipientsLabel.TabIndex = 2;
            this.recipientsLabel.Text = "Share with:";
            // 
            // recipientsTextBox
            // 
            this.recipientsTextBox.Location = new System.Drawing.Point(120, 41);
            this.recipientsTextBox.Name = "recipientsTextBox";
            this.recipientsTextBox.Size = new System.Drawing.Size(300, 23);
            this.recipientsTextBox.TabIndex = 3;
            // 
            // messageLabel
            // 
            this.messageLabel.AutoSize = true;
            this.messageLabel.Location = new System.Drawing.Point(12, 73);
            this.messageLabel.Name = "messageLabel";
            this.messageLabel.TabIndex = 4;
            this.messageLabel.Text = "Message:";
            // 
            // messageTextBox
            // 
            this.messageTextBox.Location = new System.Drawing.Point(120, 70);
            this.messageTextBox.Multiline = true;
            this.messageTextBox.Name = "messageTextBox";
            this.messageTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.messageTextBox.Size = new System.Drawing.Size(300, 80);
            this.messageTextBox.TabIndex = 5;
            // 
            // shareButton
            // 
            this.shareButton.Location = new System.Drawing.Point(264, 162);
            this.shareButton.Name = "shareButton";
            this.shareButton.Size = new System.Drawing.Size(75, 25);
            this.shareButton.TabIndex = 6;
            this.shareButton.Text = "Share";
            this.shareButton.UseVisualStyleBackColor = true;
            this.shareButton.Click += new System.EventHandler(this.shareButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(345, 162);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 25);
            this.cancelButton.TabIndex = 7;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // ShareExternally
            // 
            this.AcceptButton = this.shareButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(434, 199);
            this.Controls.Add(this.folderNameLabel);
            this.Controls.Add(this.folderNameTextBox);
            this.Controls.Add(this.recipientsLabel);
            this.Controls.Add(this.recipientsTextBox);
            this.Controls.Add(this.messageLabel);
            this.Controls.Add(this.messageTextBox);
            this.Controls.Add(this.shareButton);
            this.Controls.Add(this.cancelButton);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ShareExternally";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Share Externally";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label folderNameLabel;
        private System.Windows.Forms.TextBox folderNameTextBox;
        private System.Windows.Forms.Label recipientsLabel;
        private System.Windows.Forms.TextBox recipientsTextBox;
        private System.Windows.Forms.Label messageLabel;
        private System.Windows.Forms.TextBox messageTextBox;
        private System.Windows.Forms.Button shareButton;
        private System.Windows.Forms.Button cancelButton;
    }
}
