namespace ValvaLin.Forms
{
    partial class Permissions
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
            this.containerLabel = new System.Windows.Forms.Label();
            this.permissionsGridView = new System.Windows.Forms.DataGridView();
            this.nameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.readColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.createColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.updateColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.deleteColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.readArtifactsColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.createArtifactsColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.updateArtifactsColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.deleteArtifactsColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.findTextBox = new System.Windows.Forms.TextBox();
            this.findButton = new System.Windows.Forms.Button();
            this.ownerComboBox = new System.Windows.Forms.ComboBox();
            this.addButton = new System.Windows.Forms.Button();
            this.removeButton = new System.Windows.Forms.Button();
            this.saveButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.permissionsGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // containerLabel
            // 
            this.containerLabel.AutoEllipsis = true;
            this.containerLabel.Location = new System.Drawing.Point(12, 9);
            this.containerLabel.Name = "containerLabel";
            this.containerLabel.Size = new System.Drawing.Size(636, 18);
            this.containerLabel.TabIndex = 0;
            this.containerLabel.UseMnemonic = false;
            // 
            // permissionsGridView
            // 
            this.permissionsGridView.AllowUserToAddRows = false;
            this.permissionsGridView.AllowUserToDeleteRows = false;
            this.permissionsGridView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.permissionsGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.nameColumn,
            this.readColumn,
            this.createColumn,
            this.updateColumn,
            this.deleteColumn,
            this.readArtifactsColumn,
            this.createArtifactsColumn,
            this.updateArtifactsColumn,
            this.deleteArtifactsColumn});
            this.permissionsGridView.Location = new System.Drawing.Point(12, 30);
            this.permissionsGridView.Name = "permissionsGridView";
            this.permissionsGridView.RowHeadersVisible = false;
            this.permissionsGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.permissionsGridView.Size = new System.Drawing.Size(636, 220);
            this.permissionsGridView.TabIndex = 1;
            // 
            // nameColumn
            // 
            this.nameColumn.DataPropertyName = "Name";
            this.nameColumn.HeaderText = "Name";
            this.nameColumn.Name = "nameColumn";
            this.nameColumn.ReadOnly = true;
            this.nameColumn.Width = 160;
            // 
            // readColumn
            // 
            this.readColumn.DataPropertyName = "Read";
            this.readColumn.HeaderText = "Read";
            this.readColumn.Name = "readColumn";
            this.readColumn.Width = 50;
            // 
            // createColumn
            // 
            this.createColumn.DataPropertyName = "Create";
            this.createColumn.HeaderText = "Create";
            this.createColumn.Name = "createColumn";
            this.createColumn.Width = 50;
            // 
            // updateColumn
            // 
            this.updateColumn.DataPropertyName = "Update";
            this.updateColumn.HeaderText = "Update";
            this.updateColumn.Name = "updateColumn";
            this.updateColumn.Width = 50;
            // 
            // deleteColumn
            // 
            this.deleteColumn.DataPropertyName = "Delete";
            this.deleteColumn.HeaderText = "Delete";
            this.deleteColumn.Name = "deleteColumn";
            this.deleteColumn.Width = 50;
            // 
            // readArtifactsColumn
            // 
            this.readArtifactsColumn.DataPropertyName = "ReadArtifacts";
            this.readArtifactsColumn.HeaderText = "Read Items";
            this.readArtifactsColumn.Name = "readArtifactsColumn";
            this.readArtifactsColumn.Width = 70;
            // 
            // createArtifactsColumn
            // 
            this.createArtifactsColumn.DataPropertyName = "CreateArtifacts";
            this.createArtifactsColumn.HeaderText = "Add Items";
            this.createArtifactsColumn.Name = "createArtifactsColumn";
            this.createArtifactsColumn.Width = 70;
            // 
            // updateArtifactsColumn
            // 
            this.updateArtifactsColumn.DataPropertyName = "UpdateArtifacts";
            this.updateArtifactsColumn.HeaderText = "Edit Items";
            this.updateArtifactsColumn.Name = "updateArtifactsColumn";
            this.updateArtifactsColumn.Width = 70;
            // 
            // deleteArtifactsColumn
            // 
            this.deleteArtifactsColumn.DataPropertyName = "DeleteArtifacts";
            this.deleteArtifactsColumn.HeaderText = "Delete Items";
            this.deleteArtifactsColumn.Name = "deleteArtifactsColumn";
            this.deleteArtifactsColumn.Width = 70;
            // 
            // findTextBox
            // 
            this.findTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.findTextBox.Location = new System.Drawing.Point(12, 261);
            this.findTextBox.Name = "findTextBox";
            this.findTextBox.Size = new System.Drawing.Size(140, 23);
            this.findTextBox.TabIndex = 2;
            // 
            // findButton
            // 
            this.findButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.findButton.Location = new System.Drawing.Point(158, 260);
            this.findButton.Name = "findButton";
            this.findButton.Size = new System.Drawing.Size(60, 25);
            this.findButton.TabIndex = 3;
            this.findButton.Text = "Find";
            this.findButton.UseVisualStyleBackColor = true;
            this.findButton.Click += new System.EventHandler(this.findButton_Click);
            // 
            // ownerComboBox
            // 
            this.ownerComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ownerComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ownerComboBox.Location = new System.Drawing.Point(224, 261);
            this.ownerComboBox.Name = "ownerComboBox";
            this.ownerComboBox.Size = new System.Drawing.Size(170, 23);
            this.ownerComboBox.TabIndex = 4;
            // 
            // addButton
            // 
            this.addButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.addButton.Location = new System.Drawing.Point(400, 260);
            this.addButton.Name = "addButton";
            this.addButton.Size = new System.Drawing.Size(60, 25);
            this.addButton.TabIndex = 5;
            this.addButton.Text = "Add";
            this.addButton.UseVisualStyleBackColor = true;
            this.addButton.Click += new System.EventHandler(this.addButton_Click);
            // 
            // removeButton
            // 
            this.removeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.removeButton.Location = new System.Drawing.Point(466, 260);
            this.removeButton.Name = "removeButton";
            this.removeButton.Size = new System.Drawing.Size(70, 25);
            this.removeButton.TabIndex = 6;
            this.removeButton.Text = "Remove";
            this.removeButton.UseVisualStyleBackColor = true;
            this.removeButton.Click += new System.EventHandler(this.removeButton_Click);
            // 
            // saveButton
            // 
            this.saveButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.saveButton.Location = new System.Drawing.Point(492, 296);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new System.Drawing.Size(75, 25);
            this.saveButton.TabIndex = 7;
            this.saveButton.Text = "Save";
            this.saveButton.UseVisualStyleBackColor = true;
            this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(573, 296);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 25);
            this.cancelButton.TabIndex = 8;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // Permissions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(660, 333);
            this.Controls.Add(this.containerLabel);
            this.Controls.Add(this.permissionsGridView);
            this.Controls.Add(this.findTextBox);
            this.Controls.Add(this.findButton);
            this.Controls.Add(this.ownerComboBox);
            this.Controls.Add(this.addButton);
            this.Controls.Add(this.removeButton);
            this.Controls.Add(this.saveButton);
            this.Controls.Add(this.cancelButton);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MinimizeBox = false;
            this.Name = "Permissions";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Permissions";
            this.Load += new System.EventHandler(this.Permissions_Load);
            ((System.ComponentModel.ISupportInitialize)(this.permissionsGridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label containerLabel;
        private System.Windows.Forms.DataGridView permissionsGridView;
        private System.Windows.Forms.DataGridViewTextBoxColumn nameColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn readColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn createColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn updateColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn deleteColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn readArtifactsColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn createArtifactsColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn updateArtifactsColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn deleteArtifactsColumn;
        private System.Windows.Forms.TextBox findTextBox;
        private System.Windows.Forms.Button findButton;
        private System.Windows.Forms.ComboBox ownerComboBox;
        private System.Windows.Forms.Button addButton;
        private System.Windows.Forms.Button removeButton;
        private System.Windows.Forms.Button saveButton;
        private System.Windows.Forms.Button cancelButton;
    }
}
