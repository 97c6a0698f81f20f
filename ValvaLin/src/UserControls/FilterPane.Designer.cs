namespace ValvaLin.UserControls {
    partial class FilterPane {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup1 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup2 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup3 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup4 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup5 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup6 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup7 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup8 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            this.ultraExplorerBarContainerControl1 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
            this.emailAddressTreeUltraTree = new Infragistics.Win.UltraWinTree.UltraTree();
            this.ultraExplorerBarContainerControl2 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
            this.emailDomainTreeUltraTree = new Infragistics.Win.UltraWinTree.UltraTree();
            this.ultraExplorerBarContainerControl3 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
            this.usersTreeUltraTree = new Infragistics.Win.UltraWinTree.UltraTree();
            this.ultraExplorerBarContainerControl4 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
            this.contextTreeUltraTree = new Infragistics.Win.UltraWinTree.UltraTree();
            this.ultraExplorerBarContainerControl5 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
            this.categoriesTreeUltraTree = new Infragistics.Win.UltraWinTree.UltraTree();
            this.ultraExplorerBarContainerControl6 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
            this.tagsTreeUltraTree = new Infragistics.Win.UltraWinTree.UltraTree();
            this.ultraExplorerBarContainerControl7 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
            this.ultraTree7 = new Infragistics.Win.UltraWinTree.UltraTree();
            this.ultraExplorerBarContainerControl8 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
            this.ultraTree8 = new Infragistics.Win.UltraWinTree.UltraTree();
            this.ultraExplorerBar1 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar();
            this.ultraExplorerBarContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.emailAddressTreeUltraTree)).BeginInit();
            this.ultraExplorerBarContainerControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.emailDomainTreeUltraTree)).BeginInit();
            this.ultraExplorerBarContainerControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.usersTreeUltraTree)).BeginInit();
            this.ultraExplorerBarContainerControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.contextTreeUltraTree)).BeginInit();
            this.ultraExplorerBarContainerControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.categoriesTreeUltraTree)).BeginInit();
            this.ultraExplorerBarContainerControl6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tagsTreeUltraTree)).BeginInit();
            this.ultraExplorerBarContainerControl7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTree7)).BeginInit();
            this.ultraExplorerBarContainerControl8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTree8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraExplorerBar1)).BeginInit();
            this.ultraExplorerBar1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraExplorerBarContainerControl1
            // 
            this.ultraExplorerBarContainerControl1.Controls.Add(this.emailAddressTreeUltraTree);
            this.ultraExplorerBarContainerControl1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraExplorerBarContainerControl1.Name = "ultraExplorerBarContainerControl1";
            this.ultraExplorerBarContainerControl1.Size = new System.Drawing.Size(371, 150);
            this.ultraExplorerBarContainerControl1.TabIndex = 0;
            this.ultraExplorerBarContainerControl1.Visible = false;
            // 
            // emailAddressTreeUltraTree
            // 
            this.emailAddressTreeUltraTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.emailAddressTreeUltraTree.Location = new System.Drawing.Point(0, 0);
            this.emailAddressTreeUltraTree.Name = "emailAddressTreeUltraTree";
            this.emailAddressTreeUltraTree.Size = new System.Drawing.Size(371, 150);
            this.emailAddressTreeUltraTree.TabIndex = 0;
            // 
            // ultraExplorerBarContainerControl2
            // 
            this.ultraExplorerBarContainerControl2.Controls.Add(this.emailDomainTreeUltraTree);
            this.ultraExplorerBarContainerControl2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraExplorerBarContainerControl2.Name = "ultraExplorerBarContainerControl2";
            this.ultraExplorerBarContainerControl2.Size = new System.Drawing.Size(354, 150);
            this.ultraExplorerBarContainerControl2.TabIndex = 1;
            this.ultraExplorerBarContainerControl2.Visible = false;
            // 
            // emailDomainTreeUltraTree
            // 
            this.emailDomainTreeUltraTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.emailDomainTreeUltraTree.Location = new System.Drawing.Point(0, 0);
            this.emailDomainTreeUltraTree.Name = "emailDomainTreeUltraTree";
            this.emailDomainTreeUltraTree.Size = new System.Drawing.Size(354, 150);
            this.emailDomainTreeUltraTree.TabIndex = 1;
            // 
            // ultraExplorerBarContainerControl3
            // 
            this.ultraExplorerBarContainerControl3.Controls.Add(this.usersTreeUltraTree);
            this.ultraExplorerBarContainerControl3.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraExplorerBarContainerControl3.Name = "ultraExplorerBarContainerControl3";
            this.ultraExplorerBarContainerControl3.Size = new System.Drawing.Size(354, 150);
            this.ultraExplorerBarContainerControl3.TabIndex = 2;
            this.ultraExplorerBarContainerControl3.Visible = false;
            // 
            // usersTreeUltraTree
            // 
            this.usersTreeUltraTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.usersTreeUltraTree.Location = new System.Drawing.Point(0, 0);
            this.usersTreeUltraTree.Name = "usersTreeUltraTree";
            this.usersTreeUltraTree.Size = new System.Drawing.Size(354, 150);
            this.usersTreeUltraTree.TabIndex = 1;
            // 
            // ultraExplorerBarContainerControl4
            // 
            this.ultraExplorerBarContainerControl4.Controls.Add(this.contextTreeUltraTree);
            this.ultraExplorerBarContainerControl4.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraExplorerBarContainerControl4.Name = "ultraExplorerBarContainerControl4";
            this.ultraExplorerBarContainerControl4.Size = new System.Drawing.Size(354, 150);
            this.ultraExplorerBarContainerControl4.TabIndex = 3;
            this.ultraExplorerBarContainerControl4.Visible = false;
            // 
            // contextTreeUltraTree
            // 
            this.contextTreeUltraTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.contextTreeUltraTree.Location = new System.Drawing.Point(0, 0);
            this.contextTreeUltraTree.Name = "contextTreeUltraTree";
            this.contextTreeUltraTree.Size = new System.Drawing.Size(354, 150);
            this.contextTreeUltraTree.TabIndex = 1;
            // 
            // ultraExplorerBarContainerControl5
            // 
            this.ultraExplorerBarContainerControl5.Controls.Add(this.categoriesTreeUltraTree);
            this.ultraExplorerBarContainerControl5.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraExplorerBarContainerControl5.Name = "ultraExplorerBarContainerControl5";
            this.ultraExplorerBarContainerControl5.Size = new System.Drawing.Size(354, 150);
            this.ultraExplorerBarContainerControl5.TabIndex = 4;
            this.ultraExplorerBarContainerControl5.Visible = false;
            // 
            // categoriesTreeUltraTree
            // 
            this.categoriesTreeUltraTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.categoriesTreeUltraTree.Location = new System.Drawing.Point(0, 0);
            this.categoriesTreeUltraTree.Name = "categoriesTreeUltraTree";
            this.categoriesTreeUltraTree.Size = new System.Drawing.Size(354, 150);
            this.categoriesTreeUltraTree.TabIndex = 1;
            // 
            // ultraExplorerBarContainerControl6
            // 
            this.ultraExplorerBarContainerControl6.Controls.Add(this.tagsTreeUltraTree);
            this.ultraExplorerBarContainerControl6.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraExplorerBarContainerControl6.Name = "ultraExplorerBarContainerControl6";
            this.ultraExplorerBarContainerControl6.Size = new System.Drawing.Size(354, 150);
            this.ultraExplorerBarContainerControl6.TabIndex = 5;
            this.ultraExplorerBarContainerControl6.Visible = false;
            // 
            // tagsTreeUltraTree
            // 
            this.tagsTreeUltraTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tagsTreeUltraTree.Location = new System.Drawing.Point(0, 0);
            this.tagsTreeUltraTree.Name = "tagsTreeUltraTree";
            this.tagsTreeUltraTree.Size = new System.Drawing.Size(354, 150);
            this.tagsTreeUltraTree.TabIndex = 1;
            // 
            // ultraExplorerBarContainerControl7
            // 
            this.ultraExplorerBarContainerControl7.Controls.Add(this.ultraTree7);
            this.ultraExplorerBarContainerControl7.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraExplorerBarContainerControl7.Name = "ultraExplorerBarContainerControl7";
            this.ultraExplorerBarContainerControl7.Size = new System.Drawing.Size(354, 150);
            this.ultraExplorerBarContainerControl7.TabIndex = 6;
            this.ultraExplorerBarContainerControl7.Visible = false;
            // 
            // ultraTree7
            // 
            this.ultraTree7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraTree7.Location = new System.Drawing.Point(0, 0);
            this.ultraTree7.Name = "ultraTree7";
            this.ultraTree7.Size = new System.Drawing.Size(354, 150);
            this.ultraTree7.TabIndex = 1;
            // 
            // ultraExplorerBarContainerControl8
            // 
            this.ultraExplorerBarContainerControl8.Controls.Add(this.ultraTree8);
            this.ultraExplorerBarContainerControl8.Location = new System.Drawing.Point(4, 154);
            this.ultraExplorerBarContainerControl8.Name = "ultraExplorerBarContainerControl8";
            this.ultraExplorerBarContainerControl8.Size = new System.Drawing.Size(371, 150);
            this.ultraExplorerBarContainerControl8.TabIndex = 7;
            // 
            // ultraTree8
            // 
            this.ultraTree8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraTree8.Location = new System.Drawing.Point(0, 0);
            this.ultraTree8.Name = "ultraTree8";
            this.ultraTree8.Size = new System.Drawing.Size(371, 150);
            this.ultraTree8.TabIndex = 1;
            // 
            // ultraExplorerBar1
            // 
            this.ultraExplorerBar1.Controls.Add(this.ultraExplorerBarContainerControl1);
            this.ultraExplorerBar1.Controls.Add(this.ultraExplorerBarContainerControl2);
            this.ultraExplorerBar1.Controls.Add(this.ultraExplorerBarContainerControl3);
            this.ultraExplorerBar1.Controls.Add(this.ultraExplorerBarContainerControl4);
            this.ultraExplorerBar1.Controls.Add(this.ultraExplorerBarContainerControl5);
            this.ultraExplorerBar1.Controls.Add(this.ultraExplorerBarContainerControl6);
            this.ultraExplorerBar1.Controls.Add(this.ultraExplorerBarContainerControl7);
            this.ultraExplorerBar1.Controls.Add(this.ultraExplorerBarContainerControl8);
            this.ultraExplorerBar1.Dock = System.Windows.Forms.DockStyle.Fill;
            ultraExplorerBarGroup1.Container = this.ultraExplorerBarContainerControl1;
            ultraExplorerBarGroup1.Expanded = false;
            ultraExplorerBarGroup1.Settings.ContainerHeight = 150;
            ultraExplorerBarGroup1.Text = "Email Addresses";
            ultraExplorerBarGroup2.Container = this.ultraExplorerBarContainerControl2;
            ultraExplorerBarGroup2.Expanded = false;
            ultraExplorerBarGroup2.Settings.ContainerHeight = 150;
            ultraExplorerBarGroup2.Text = "Email Domains";
            ultraExplorerBarGroup3.Container = this.ultraExplorerBarContainerControl3;
            ultraExplorerBarGroup3.Expanded = false;
            ultraExplorerBarGroup3.Settings.ContainerHeight = 150;
            ultraExplorerBarGroup3.Text = "Users";
            ultraExplorerBarGroup4.Container = this.ultraExplorerBarContainerControl4;
            ultraExplorerBarGroup4.Expanded = false;
            ultraExplorerBarGroup4.Settings.ContainerHeight = 150;
            ultraExplorerBarGroup4.Text = "Contexts";
            ultraExplorerBarGroup5.Container = this.ultraExplorerBarContainerControl5;
            ultraExplorerBarGroup5.Expanded = false;
            ultraExplorerBarGroup5.Settings.ContainerHeight = 150;
            ultraExplorerBarGroup5.Text = "Catagories";
            ultraExplorerBarGroup6.Container = this.ultraExplorerBarContainerControl6;
            ultraExplorerBarGroup6.Expanded = false;
            ultraExplorerBarGroup6.Settings.ContainerHeight = 150;
            ultraExplorerBarGroup6.Text = "Tags";
            ultraExplorerBarGroup7.Container = this.ultraExplorerBarContainerControl7;
            ultraExplorerBarGroup7.Expanded = false;
            ultraExplorerBarGroup7.Settings.ContainerHeight = 150;
            ultraExplorerBarGroup7.Text = "Clients";
            ultraExplorerBarGroup8.Container = this.ultraExplorerBarContainerControl8;
            ultraExplorerBarGroup8.Settings.ContainerHeight = 150;
            ultraExplorerBarGroup8.Text = "Date Range";
            this.ultraExplorerBar1.Groups.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup[] {
            ultraExplorerBarGroup1,
            ultraExplorerBarGroup2,
            ultraExplorerBarGroup3,
            ultraExplorerBarGroup4,
            ultraExplorerBarGroup5,
            ultraExplorerBarGroup6,
            ultraExplorerBarGroup7,
            ultraExplorerBarGroup8});
            this.ultraExplorerBar1.GroupSettings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.ListView;
            this.ultraExplorerBar1.Location = new System.Drawing.Point(0, 0);
            this.ultraExplorerBar1.Name = "ultraExplorerBar1";
            this.ultraExplorerBar1.SettingsKey = "FilterPane.ultraExplorerBar1";
            this.ultraExplorerBar1.Size = new System.Drawing.Size(379, 569);
            this.ultraExplorerBar1.Style = Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarStyle.OutlookNavigationPane;
            this.ultraExplorerBar1.TabIndex = 0;
            this.ultraExplorerBar1.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // FilterPane
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ultraExplorerBar1);
            this.Name = "FilterPane";
            this.Size = new System.Drawing.Size(379, 569);
            this.ultraExplorerBarContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.emailAddressTreeUltraTree)).EndInit();
            this.ultraExplorerBarContainerControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.emailDomainTreeUltraTree)).EndInit();
            this.ultraExplorerBarContainerControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.usersTreeUltraTree)).EndInit();
            this.ultraExplorerBarContainerControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.contextTreeUltraTree)).EndInit();
            this.ultraExplorerBarContainerControl5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.categoriesTreeUltraTree)).EndInit();
            this.ultraExplorerBarContainerControl6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tagsTreeUltraTree)).EndInit();
            this.ultraExplorerBarContainerControl7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTree7)).EndInit();
            this.ultraExplorerBarContainerControl8.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTree8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraExplorerBar1)).EndInit();
            this.ultraExplorerBar1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar ultraExplorerBar1;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl ultraExplorerBarContainerControl1;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl ultraExplorerBarContainerControl2;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl ultraExplorerBarContainerControl3;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl ultraExplorerBarContainerControl4;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl ultraExplorerBarContainerControl5;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl ultraExplorerBarContainerControl6;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl ultraExplorerBarContainerControl7;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl ultraExplorerBarContainerControl8;
        private Infragistics.Win.UltraWinTree.UltraTree emailAddressTreeUltraTree;
        private Infragistics.Win.UltraWinTree.UltraTree emailDomainTreeUltraTree;
        private Infragistics.Win.UltraWinTree.UltraTree usersTreeUltraTree;
        private Infragistics.Win.UltraWinTree.UltraTree contextTreeUltraTree;
        private Infragistics.Win.UltraWinTree.UltraTree categoriesTreeUltraTree;
        private Infragistics.Win.UltraWinTree.UltraTree tagsTreeUltraTree;
        private Infragistics.Win.UltraWinTree.UltraTree ultraTree7;
        private Infragistics.Win.UltraWinTree.UltraTree ultraTree8;
    }
}
