namespace ValvaLin.Forms.AdvancedSearch
{
    partial class AdvancedEmailSearch
    {
        private System.ComponentModel.IContainer components;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem7 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem8 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem9 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem10 = new Infragistics.Win.ValueListItem();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AdvancedEmailSearch));
            this.clearButton = new System.Windows.Forms.Button();
            this.searchButton = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.hasAttachments = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.fromTextBox = new System.Windows.Forms.TextBox();
            this.toTextbox = new System.Windows.Forms.TextBox();
            this.ccTextBox = new System.Windows.Forms.TextBox();
            this.subjectTextBox = new System.Windows.Forms.TextBox();
            this.receivedFromDateTime = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.receivedToDateTime = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.fulltextTextBox = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.CreatedDateUltraComboEditor = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.label7 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.button1 = new System.Windows.Forms.Button();
            this.stopButton = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.incSubFoldersCheckBox = new System.Windows.Forms.CheckBox();
            this.incArchivedWorkspaces = new System.Windows.Forms.CheckBox();
            this.button2 = new System.Windows.Forms.Button();
            this.selectedSubGroups = new System.Windows.Forms.RadioButton();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.button3 = new System.Windows.Forms.Button();
            this.selectedFolders = new System.Windows.Forms.RadioButton();
            this.AllFoldersRadioButton = new System.Windows.Forms.RadioButton();
            this.label8 = new System.Windows.Forms.Label();
            this.btnSearchclose = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.receivedFromDateTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.receivedToDateTime)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CreatedDateUltraComboEditor)).BeginInit();
            this.groupBox4.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.SuspendLayout();
            // 
            // clearButton
            // 
            this.clearButton.Location = new System.Drawing.Point(4, 4);
            this.clearButton.Name = "clearButton";
            this.clearButton.Size = new System.Drawing.Size(75, 23);
            this.clearButton.TabIndex = 10;
            this.clearButton.Text = "Clear";
            this.clearButton.UseVisualStyleBackColor = true;
            this.clearButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // stopButton
            // 
            this.stopButton.Location = new System.Drawing.Point(333, 4);
            this.stopButton.Name = "stopButton";
            this.stopButton.Size = new System.Drawing.Size(75, 23);
            this.stopButton.TabIndex = 48;
            this.stopButton.Text = "Stop";
            this.stopButton.UseVisualStyleBackColor = true;
            this.stopButton.Visible = false;
            this.stopButton.Click += new System.EventHandler(this.stopButton_Click);
            // 
            // btnSearchclose
            // 
            this.btnSearchclose.Location = new System.Drawing.Point(414, 4);
            this.btnSearchclose.Name = "searchCloseButton";
            this.btnSearchclose.Size = new System.Drawing.Size(95, 23);
            this.btnSearchclose.TabIndex = 40;
            this.btnSearchclose.Text = "Search && Close";
            this.btnSearchclose.UseVisualStyleBackColor = true;
            this.btnSearchclose.Click += new System.EventHandler(this.btnSearchclose_Click);
            // 
            // searchButton
            // 
            this.searchButton.Location = new System.Drawing.Point(514, 4);
            this.searchButton.Name = "searchButton";
            this.searchButton.Size = new System.Drawing.Size(75, 23);
            this.searchButton.TabIndex = 8;
            this.searchButton.Text = "Search";
            this.searchButton.UseVisualStyleBackColor = true;
            this.searchButton.Click += new System.EventHandler(this.button1_Click);
            // 
            // button1
            // 
            this.button1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button1.Location = new System.Drawing.Point(595, 4);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(66, 23);
            this.button1.TabIndex = 47;
            this.button1.Text = "Close";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click_1);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(32, 49);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(25, 13);
            this.label2.TabIndex = 13;
            this.label2.Text = "To :";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(18, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(39, 13);
            this.label1.TabIndex = 26;
            this.label1.Text = "From :";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(32, 74);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(25, 13);
            this.label3.TabIndex = 27;
            this.label3.Text = "Cc :";
            // 
            // hasAttachments
            // 
            this.hasAttachments.AutoSize = true;
            this.hasAttachments.Location = new System.Drawing.Point(58, 19);
            this.hasAttachments.Name = "hasAttachments";
            this.hasAttachments.Size = new System.Drawing.Size(217, 17);
            this.hasAttachments.TabIndex = 6;
            this.hasAttachments.Text = "Only Search Emails With Attachments";
            this.hasAttachments.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Enabled = false;
            this.label4.Location = new System.Drawing.Point(279, 23);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(37, 13);
            this.label4.TabIndex = 29;
            this.label4.Text = "Start :";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(6, 22);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(51, 13);
            this.label6.TabIndex = 31;
            this.label6.Text = "Subject :";
            // 
            // fromTextBox
            // 
            this.fromTextBox.Location = new System.Drawing.Point(58, 19);
            this.fromTextBox.Name = "fromTextBox";
            this.fromTextBox.Size = new System.Drawing.Size(588, 22);
            this.fromTextBox.TabIndex = 0;
            this.fromTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.AdvancedSearch_KeyUp);
            // 
            // toTextbox
            // 
            this.toTextbox.Location = new System.Drawing.Point(58, 46);
            this.toTextbox.Name = "toTextbox";
            this.toTextbox.Size = new System.Drawing.Size(588, 22);
            this.toTextbox.TabIndex = 1;
            this.toTextbox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.AdvancedSearch_KeyUp);
            // 
            // ccTextBox
            // 
            this.ccTextBox.Location = new System.Drawing.Point(58, 72);
            this.ccTextBox.Name = "ccTextBox";
            this.ccTextBox.Size = new System.Drawing.Size(588, 22);
            this.ccTextBox.TabIndex = 2;
            this.ccTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.AdvancedSearch_KeyUp);
            // 
            // subjectTextBox
            // 
            this.subjectTextBox.Location = new System.Drawing.Point(57, 19);
            this.subjectTextBox.Name = "subjectTextBox";
            this.subjectTextBox.Size = new System.Drawing.Size(589, 22);
            this.subjectTextBox.TabIndex = 3;
            this.subjectTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.AdvancedSearch_KeyUp);
            // 
            // receivedFromDateTime
            // 
            this.receivedFromDateTime.Enabled = false;
            this.receivedFromDateTime.Location = new System.Drawing.Point(317, 19);
            this.receivedFromDateTime.Name = "receivedFromDateTime";
            this.receivedFromDateTime.NullText = "Not Set";
            this.receivedFromDateTime.Size = new System.Drawing.Size(144, 24);
            this.receivedFromDateTime.TabIndex = 5;
            // 
            // receivedToDateTime
            // 
            this.receivedToDateTime.Enabled = false;
            this.receivedToDateTime.Location = new System.Drawing.Point(502, 19);
            this.receivedToDateTime.Name = "receivedToDateTime";
            this.receivedToDateTime.NullText = "Not Set";
            this.receivedToDateTime.Size = new System.Drawing.Size(144, 24);
            this.receivedToDateTime.TabIndex = 5;
            // 
            // fulltextTextBox
            // 
            this.fulltextTextBox.Location = new System.Drawing.Point(57, 45);
            this.fulltextTextBox.Name = "fulltextTextBox";
            this.fulltextTextBox.Size = new System.Drawing.Size(589, 22);
            this.fulltextTextBox.TabIndex = 4;
            this.fulltextTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.AdvancedSearch_KeyUp);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(2, 48);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(55, 13);
            this.label5.TabIndex = 41;
            this.label5.Text = "Full Text :";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.fromTextBox);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.toTextbox);
            this.groupBox1.Controls.Add(this.ccTextBox);
            this.groupBox1.Location = new System.Drawing.Point(4, 139);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(657, 100);
            this.groupBox1.TabIndex = 42;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Email Addresses";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.fulltextTextBox);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.subjectTextBox);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Location = new System.Drawing.Point(4, 245);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(657, 75);
            this.groupBox2.TabIndex = 43;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Email Content";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.CreatedDateUltraComboEditor);
            this.groupBox3.Controls.Add(this.label7);
            this.groupBox3.Controls.Add(this.receivedFromDateTime);
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Controls.Add(this.receivedToDateTime);
            this.groupBox3.Location = new System.Drawing.Point(4, 326);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(657, 51);
            this.groupBox3.TabIndex = 44;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Date Range";
            // 
            // CreatedDateUltraComboEditor
            // 
            this.CreatedDateUltraComboEditor.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            valueListItem1.DataValue = "ValueListItem8";
            valueListItem1.DisplayText = "None";
            valueListItem1.Tag = "None";
            valueListItem2.DataValue = "ValueListItem1";
            valueListItem2.DisplayText = "Today";
            valueListItem2.Tag = "Today";
            valueListItem3.DataValue = "ValueListItem0";
            valueListItem3.DisplayText = "Yesterday";
            valueListItem3.Tag = "Yesterday";
            valueListItem4.DataValue = "ValueListItem2";
            valueListItem4.DisplayText = "Last 7 Days";
            valueListItem4.Tag = "in the Last 7 Days";
            valueListItem10.DataValue = "ValueListItem9";
            valueListItem10.DisplayText = "Last 30 Days";
            valueListItem10.Tag = "in the Last 30 Days";
            valueListItem5.DataValue = "ValueListItem4";
            valueListItem5.DisplayText = "This Week";
            valueListItem5.Tag = "This Week";
            valueListItem6.DataValue = "ValueListItem3";
            valueListItem6.DisplayText = "Last Week";
            valueListItem6.Tag = "Last Week";
            valueListItem7.DataValue = "ValueListItem6";
            valueListItem7.DisplayText = "This Month";
            valueListItem7.Tag = "This Month";
            valueListItem8.DataValue = "ValueListItem5";
            valueListItem8.DisplayText = "Last Month";
            valueListItem8.Tag = "Last Month";
            valueListItem9.DataValue = "ValueListItem7";
            valueListItem9.DisplayText = "Specific";
            valueListItem9.Tag = "Specific";
            this.CreatedDateUltraComboEditor.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3,
            valueListItem4,
            valueListItem10,
            valueListItem5,
            valueListItem6,
            valueListItem7,
            valueListItem8,
            valueListItem9});
            this.CreatedDateUltraComboEditor.Location = new System.Drawing.Point(57, 19);
            this.CreatedDateUltraComboEditor.Name = "CreatedDateUltraComboEditor";
            this.CreatedDateUltraComboEditor.NullText = "None";
            this.CreatedDateUltraComboEditor.Size = new System.Drawing.Size(215, 24);
            this.CreatedDateUltraComboEditor.TabIndex = 31;
            this.CreatedDateUltraComboEditor.ValueChanged += new System.EventHandler(this.CreatedDateUltraComboEditor_ValueChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Enabled = false;
            this.label7.Location = new System.Drawing.Point(467, 23);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(33, 13);
            this.label7.TabIndex = 30;
            this.label7.Text = "End :";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.hasAttachments);
            this.groupBox4.Location = new System.Drawing.Point(4, 383);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(657, 44);
            this.groupBox4.TabIndex = 45;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Attachments";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.clearButton);
            this.panel1.Controls.Add(this.button1);
            this.panel1.Controls.Add(this.stopButton);
            this.panel1.Controls.Add(this.searchButton);
            this.panel1.Controls.Add(this.btnSearchclose);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 431);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(666, 30);
            this.panel1.TabIndex = 50;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.incArchivedWorkspaces);
            this.groupBox5.Controls.Add(this.incSubFoldersCheckBox);
            this.groupBox5.Controls.Add(this.button2);
            this.groupBox5.Controls.Add(this.selectedSubGroups);
            this.groupBox5.Controls.Add(this.flowLayoutPanel1);
            this.groupBox5.Controls.Add(this.button3);
            this.groupBox5.Controls.Add(this.selectedFolders);
            this.groupBox5.Controls.Add(this.AllFoldersRadioButton);
            this.groupBox5.Controls.Add(this.label8);
            this.groupBox5.Location = new System.Drawing.Point(4, 7);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(657, 129);
            this.groupBox5.TabIndex = 49;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Search Scope";
            // 
            // incSubFoldersCheckBox
            // 
            this.incSubFoldersCheckBox.AutoSize = true;
            this.incSubFoldersCheckBox.Checked = true;
            this.incSubFoldersCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.incSubFoldersCheckBox.Location = new System.Drawing.Point(486, 87);
            this.incSubFoldersCheckBox.Name = "incSubFoldersCheckBox";
            this.incSubFoldersCheckBox.Size = new System.Drawing.Size(129, 17);
            this.incSubFoldersCheckBox.TabIndex = 6;
            this.incSubFoldersCheckBox.Text = "Include Sub-Folders";
            this.incSubFoldersCheckBox.UseVisualStyleBackColor = true;
            // 
            // incArchivedWorkspaces
            // 
            this.incArchivedWorkspaces.AutoSize = true;
            this.incArchivedWorkspaces.Checked = true;
            this.incArchivedWorkspaces.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.incArchivedWorkspaces.Location = new System.Drawing.Point(486, 105);
            this.incArchivedWorkspaces.Name = "incArchivedWorkspaces";
            this.incArchivedWorkspaces.Size = new System.Drawing.Size(129, 15);
            this.incArchivedWorkspaces.TabIndex = 6;
            this.incArchivedWorkspaces.Text = "Include Archived";
            if (!string.IsNullOrEmpty(VelviZoConfig.ArchivedCheckBoxName))
            {
                this.incArchivedWorkspaces.Text = VelviZoConfig.ArchivedCheckBoxName;
            }
            this.incArchivedWorkspaces.UseVisualStyleBackColor = true;
            this.incArchivedWorkspaces.Visible = false;
            this.toolTip1.SetToolTip(this.incArchivedWorkspaces, "Include Archived Workspaces");
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(617, 61);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(29, 23);
            this.button2.TabIndex = 8;
            this.button2.Text = "...";
            this.toolTip1.SetToolTip(this.button2, "Find Workspace Collections");
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // selectedSubGroups
            // 
            this.selectedSubGroups.AutoSize = true;
            this.selectedSubGroups.Location = new System.Drawing.Point(486, 64);
            this.selectedSubGroups.Name = "selectedSubGroups";
            this.selectedSubGroups.Size = new System.Drawing.Size(128, 17);
            this.selectedSubGroups.TabIndex = 7;
            this.selectedSubGroups.Text = "Selected Collections";
            this.selectedSubGroups.UseVisualStyleBackColor = true;
            this.selectedSubGroups.CheckedChanged += new System.EventHandler(this.selectedSubGroups_CheckedChanged);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoScroll = true;
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(75, 17);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(386, 93);
            this.flowLayoutPanel1.TabIndex = 6;
            this.flowLayoutPanel1.WrapContents = false;
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(617, 16);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(29, 23);
            this.button3.TabIndex = 5;
            this.button3.Text = "...";
            this.toolTip1.SetToolTip(this.button3, "Find Workspaces");
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // selectedFolders
            // 
            this.selectedFolders.AutoSize = true;
            this.selectedFolders.Checked = true;
            this.selectedFolders.Location = new System.Drawing.Point(486, 16);
            this.selectedFolders.Name = "selectedFolders";
            this.selectedFolders.Size = new System.Drawing.Size(109, 17);
            this.selectedFolders.TabIndex = 4;
            this.selectedFolders.TabStop = true;
            this.selectedFolders.Text = "Selected Folders";
            this.selectedFolders.UseVisualStyleBackColor = true;
            this.selectedFolders.CheckedChanged += new System.EventHandler(this.selectedFolders_CheckedChanged);
            // 
            // AllFoldersRadioButton
            // 
            this.AllFoldersRadioButton.AutoSize = true;
            this.AllFoldersRadioButton.Location = new System.Drawing.Point(486, 39);
            this.AllFoldersRadioButton.Name = "AllFoldersRadioButton";
            this.AllFoldersRadioButton.Size = new System.Drawing.Size(103, 17);
            this.AllFoldersRadioButton.TabIndex = 3;
            this.AllFoldersRadioButton.Text = "All Workspaces";
            this.AllFoldersRadioButton.UseVisualStyleBackColor = true;
            this.AllFoldersRadioButton.CheckedChanged += new System.EventHandler(this.AllFoldersRadioButton_CheckedChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(7, 20);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(62, 13);
            this.label8.TabIndex = 0;
            this.label8.Text = "Locations :";
            // 
            // AdvancedEmailSearch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button1;
            this.ClientSize = new System.Drawing.Size(666, 461);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AdvancedEmailSearch";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Advanced Search";
            this.Load += new System.EventHandler(this.AdvancedEmailSearch_Load);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.AdvancedSearch_KeyUp);
            ((System.ComponentModel.ISupportInitialize)(this.receivedFromDateTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.receivedToDateTime)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CreatedDateUltraComboEditor)).EndInit();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Button clearButton;
        private System.Windows.Forms.Button searchButton;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox hasAttachments;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox fromTextBox;
        private System.Windows.Forms.TextBox toTextbox;
        private System.Windows.Forms.TextBox ccTextBox;
        private System.Windows.Forms.TextBox subjectTextBox;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor receivedFromDateTime;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor receivedToDateTime;
        private System.Windows.Forms.TextBox fulltextTextBox;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button stopButton;
        private System.Windows.Forms.Panel panel1;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor CreatedDateUltraComboEditor;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.RadioButton selectedSubGroups;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.RadioButton selectedFolders;
        private System.Windows.Forms.RadioButton AllFoldersRadioButton;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.CheckBox incSubFoldersCheckBox;
        private System.Windows.Forms.CheckBox incArchivedWorkspaces;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Button btnSearchclose;
    }
}
