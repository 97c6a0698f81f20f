namespace ValvaLin.UserControls
{
    partial class ContextLookUpControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                UnWireEvents();
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ContextLookUpControl));
            this.treeImageList = new System.Windows.Forms.ImageList(this.components);
            this.contextMenuTree = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuSearch = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAddToFavourites = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRemoveFavourites = new System.Windows.Forms.ToolStripMenuItem();
            this.clearFavouritesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clearRecentsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.createInviteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuNewFolder = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRemoveFolder = new System.Windows.Forms.ToolStripMenuItem();
            this.renameSavedSearchToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteSavedSearchToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRenameFolder = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPermisisons = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuCreateContext = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCreateWorkspaceContext = new System.Windows.Forms.ToolStripMenuItem();
            this.createContextToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editContextToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRefresh = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuShare = new System.Windows.Forms.ToolStripMenuItem();
            this.SyncWithOneDrive = new System.Windows.Forms.ToolStripMenuItem();
            this.exportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.groupByClientToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.updateDetails = new System.Windows.Forms.ToolStripMenuItem();
            this.contextTreeView = new System.Windows.Forms.TreeView();
            this.contextMenuTree.SuspendLayout();
            this.SuspendLayout();
            // 
            // treeImageList
            // 
            this.treeImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("treeImageList.ImageStream")));
            this.treeImageList.TransparentColor = System.Drawing.Color.White;
            this.treeImageList.Images.SetKeyName(0, "icon_16_home.png");
            this.treeImageList.Images.SetKeyName(1, "archive.png");
            this.treeImageList.Images.SetKeyName(2, "favorite.png");
            this.treeImageList.Images.SetKeyName(3, "trash_bin.png");
            this.treeImageList.Images.SetKeyName(4, "New_area.png");
            this.treeImageList.Images.SetKeyName(5, "Office_Area.png");
            this.treeImageList.Images.SetKeyName(6, "user.png");
            this.treeImageList.Images.SetKeyName(7, "history.png");
            this.treeImageList.Images.SetKeyName(8, "folder_open.png");
            this.treeImageList.Images.SetKeyName(9, "mailbox-user.png");
            this.treeImageList.Images.SetKeyName(10, "icon_16_matter.png");
            this.treeImageList.Images.SetKeyName(11, "icon_16_briefcase-delete.png");
            this.treeImageList.Images.SetKeyName(12, "black-briefcase.png");
            this.treeImageList.Images.SetKeyName(13, "icon_16_black_briefcase_delete.png");
            this.treeImageList.Images.SetKeyName(14, "account_book.png");
            this.treeImageList.Images.SetKeyName(15, "Account_closed.png");
            this.treeImageList.Images.SetKeyName(16, "icon_16_addhoc.png");
            this.treeImageList.Images.SetKeyName(17, "Ad_Hos_closed.png");
            this.treeImageList.Images.SetKeyName(18, "Campaign.png");
            this.treeImageList.Images.SetKeyName(19, "Campaign_closed.png");
            this.treeImageList.Images.SetKeyName(20, "Cashsale.png");
            this.treeImageList.Images.SetKeyName(21, "Cashsale_closed.png");
            this.treeImageList.Images.SetKeyName(22, "Client.png");
            this.treeImageList.Images.SetKeyName(23, "Client_closed.png");
            this.treeImageList.Images.SetKeyName(24, "Competitor.png");
            this.treeImageList.Images.SetKeyName(25, "Competitor_closed.png");
            this.treeImageList.Images.SetKeyName(26, "Contract.png");
            this.treeImageList.Images.SetKeyName(27, "Contract_closed.png");
            this.treeImageList.Images.SetKeyName(28, "Customer.png");
            this.treeImageList.Images.SetKeyName(29, "Customer_closed.png");
            this.treeImageList.Images.SetKeyName(30, "Ediscovery.png");
            this.treeImageList.Images.SetKeyName(31, "Ediscovery_closed.png");
            this.treeImageList.Images.SetKeyName(32, "Invoice.png");
            this.treeImageList.Images.SetKeyName(33, "Invoice_closed.png");
            this.treeImageList.Images.SetKeyName(34, "Opportunity.png");
            this.treeImageList.Images.SetKeyName(35, "Opportunity_closed.png");
            this.treeImageList.Images.SetKeyName(36, "Partner.png");
            this.treeImageList.Images.SetKeyName(37, "Partner_closed.png");
            this.treeImageList.Images.SetKeyName(38, "icon_16_product.png");
            this.treeImageList.Images.SetKeyName(39, "Product_closed.png");
            this.treeImageList.Images.SetKeyName(40, "planning-customer.png");
            this.treeImageList.Images.SetKeyName(41, "Project_Closed.png");
            this.treeImageList.Images.SetKeyName(42, "Quote.png");
            this.treeImageList.Images.SetKeyName(43, "Quote_closed.png");
            this.treeImageList.Images.SetKeyName(44, "Salesorder.png");
            this.treeImageList.Images.SetKeyName(45, "Salesorder_closed.png");
            this.treeImageList.Images.SetKeyName(46, "Solution.png");
            this.treeImageList.Images.SetKeyName(47, "Solution_closed.png");
            this.treeImageList.Images.SetKeyName(48, "Tender.png");
            this.treeImageList.Images.SetKeyName(49, "Tender_closed.png");
            this.treeImageList.Images.SetKeyName(50, "Vendor.png");
            this.treeImageList.Images.SetKeyName(51, "Vendor_closed.png");
            this.treeImageList.Images.SetKeyName(52, "Bulb Bright.png");
            this.treeImageList.Images.SetKeyName(53, "Bulb On.png");
            this.treeImageList.Images.SetKeyName(54, "Certificate Document.png");
            this.treeImageList.Images.SetKeyName(55, "Router 2.png");
            this.treeImageList.Images.SetKeyName(56, "Cabinet 1.png");
            this.treeImageList.Images.SetKeyName(57, "list_numbers.png");
            this.treeImageList.Images.SetKeyName(58, "icon_16_group.png");
            this.treeImageList.Images.SetKeyName(59, "Symbol Search.png");
            this.treeImageList.Images.SetKeyName(60, "Bulb Off.png");
            this.treeImageList.Images.SetKeyName(61, "Sign Euro 2.png");
            this.treeImageList.Images.SetKeyName(62, "Sofa Blue.png");
            this.treeImageList.Images.SetKeyName(63, "document_flat-find.png");
            this.treeImageList.Images.SetKeyName(64, "folder_open-find.png");
            this.treeImageList.Images.SetKeyName(65, "find.png");
            this.treeImageList.Images.SetKeyName(66, "icon_16_company.png");
            this.treeImageList.Images.SetKeyName(67, "icon_16_group.png");
            // 
            // contextMenuTree
            // 
            this.contextMenuTree.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuSearch,
            this.mnuAddToFavourites,
            this.mnuRemoveFavourites,
            this.clearFavouritesToolStripMenuItem,
            this.clearRecentsToolStripMenuItem,
            this.toolStripSeparator1,
            this.createInviteToolStripMenuItem,
            this.mnuNewFolder,
            this.mnuRemoveFolder,
            this.renameSavedSearchToolStripMenuItem,
            this.deleteSavedSearchToolStripMenuItem,
            this.mnuRenameFolder,
            this.mnuPermisisons,
            this.toolStripSeparator2,
            this.mnuCreateContext,
            this.mnuCreateWorkspaceContext,
            this.createContextToolStripMenuItem,
            this.editContextToolStripMenuItem,
            this.mnuRefresh,
            this.mnuShare,
            this.SyncWithOneDrive,
            this.exportToolStripMenuItem,
            this.toolStripSeparator3,
            this.updateDetails,
            this.groupByClientToolStripMenuItem});
            this.contextMenuTree.Name = "contextMenuStrip1";
            this.contextMenuTree.Size = new System.Drawing.Size(227, 418);
            this.contextMenuTree.Closed += new System.Windows.Forms.ToolStripDropDownClosedEventHandler(this.contextMenuTree_Closed);
            this.contextMenuTree.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuTree_ItemClicked);
            // 
            // mnuSearch
            // 
            this.mnuSearch.Image = IconResources.icon_16_favorite_find;
            this.mnuSearch.Name = "mnuSearch";
            this.mnuSearch.Size = new System.Drawing.Size(226, 22);
            this.mnuSearch.Text = "Find && Add Favourite ...";
            this.mnuSearch.Click += new System.EventHandler(this.mnuSearch_Click);
            // 
            // mnuAddToFavourites
            // 
            this.mnuAddToFavourites.Image = IconResources.icon_16_favorite_add;
            this.mnuAddToFavourites.Name = "mnuAddToFavourites";
            this.mnuAddToFavourites.Size = new System.Drawing.Size(226, 22);
            this.mnuAddToFavourites.Text = "Add to Favourites";
            // 
            // mnuRemoveFavourites
            // 
            this.mnuRemoveFavourites.Image = IconResources.icon_16_favorite_delete;
            this.mnuRemoveFavourites.Name = "mnuRemoveFavourites";
            this.mnuRemoveFavourites.Size = new System.Drawing.Size(226, 22);
            this.mnuRemoveFavourites.Text = "Remove Favourite";
            // 
            // clearFavouritesToolStripMenuItem
            // 
            this.clearFavouritesToolStripMenuItem.Image = IconResources.icon_16_favorite_clear;
            this.clearFavouritesToolStripMenuItem.Name = "clearFavouritesToolStripMenuItem";
            this.clearFavouritesToolStripMenuItem.Size = new System.Drawing.Size(226, 22);
            this.clearFavouritesToolStripMenuItem.Text = "Clear All Favourites";
            this.clearFavouritesToolStripMenuItem.Click += new System.EventHandler(this.clearFavouritesToolStripMenuItem_Click);
            // 
            // clearRecentsToolStripMenuItem
            // 
            this.clearRecentsToolStripMenuItem.Image = IconResources.icon_16_recents_delete;
            this.clearRecentsToolStripMenuItem.Name = "clearRecentsToolStripMenuItem";
            this.clearRecentsToolStripMenuItem.Size = new System.Drawing.Size(226, 22);
            this.clearRecentsToolStripMenuItem.Text = "Clear Recents";
            this.clearRecentsToolStripMenuItem.Click += new System.EventHandler(this.clearRecentsToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(223, 6);
            // 
            // createInviteToolStripMenuItem
            // 
            this.createInviteToolStripMenuItem.Image = IconResources.icon_16_invite_new;
            this.createInviteToolStripMenuItem.Name = "createInviteToolStripMenuItem";
            this.createInviteToolStripMenuItem.Size = new System.Drawing.Size(226, 22);
            this.createInviteToolStripMenuItem.Text = "Create Invitation ...";
            this.createInviteToolStripMenuItem.Click += new System.EventHandler(this.createInviteToolStripMenuItem_Click);
            // 
            // mnuNewFolder
            // 
            this.mnuNewFolder.Image = IconResources.icon_16_folder_add;
            this.mnuNewFolder.Name = "mnuNewFolder";
            this.mnuNewFolder.Size = new System.Drawing.Size(226, 22);
            this.mnuNewFolder.Text = "Create Folder ...";
            // 
            // mnuRemoveFolder
            // 
            this.mnuRemoveFolder.Image = IconResources.icon_16_folder_delete;
            this.mnuRemoveFolder.Name = "mnuRemoveFolder";
            this.mnuRemoveFolder.Size = new System.Drawing.Size(226, 22);
            this.mnuRemoveFolder.Text = "Delete Folder";
            this.mnuRemoveFolder.Click += new System.EventHandler(this.mnuRemoveFolder_Click);
            // 
            // renameSavedSearchToolStripMenuItem
            // 
            this.renameSavedSearchToolStripMenuItem.Image = IconResources.icon_16_rename;
            this.renameSavedSearchToolStripMenuItem.Name = "renameSavedSearchToolStripMenuItem";
            this.renameSavedSearchToolStripMenuItem.Size = new System.Drawing.Size(226, 22);
            this.renameSavedSearchToolStripMenuItem.Text = "Rename Saved Search";
            this.renameSavedSearchToolStripMenuItem.Click += new System.EventHandler(this.renameSavedSearchToolStripMenuItem_Click);
            // 
            // deleteSavedSearchToolStripMenuItem
            // 
            this.deleteSavedSearchToolStripMenuItem.Image = IconResources.icon_16_search_delete;
            this.deleteSavedSearchToolStripMenuItem.Name = "deleteSavedSearchToolStripMenuItem";
            this.deleteSavedSearchToolStripMenuItem.Size = new System.Drawing.Size(226, 22);
            this.deleteSavedSearchToolStripMenuItem.Text = "Delete Saved Search";
            this.deleteSavedSearchToolStripMenuItem.Click += new System.EventHandler(this.deleteSavedSearchToolStripMenuItem_Click);
            // 
            // mnuRenameFolder
            // 
            this.mnuRenameFolder.Image = IconResources.icon_16_rename;
            this.mnuRenameFolder.Name = "mnuRenameFolder";
            this.mnuRenameFolder.Size = new System.Drawing.Size(226, 22);
            this.mnuRenameFolder.Text = "Rename";
            // 
            // mnuPermisisons
            // 
            this.mnuPermisisons.Image = IconResources.icon_16_permissions;
            this.mnuPermisisons.Name = "mnuPermisisons";
            this.mnuPermisisons.Size = new System.Drawing.Size(226, 22);
            this.mnuPermisisons.Text = "Permissions ...";
            this.mnuPermisisons.Click += new System.EventHandler(this.mnuPermisisons_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(223, 6);
            // 
            // mnuCreateContext
            // 
            this.mnuCreateContext.Image = IconResources.icon_16_addhoc_new;
            this.mnuCreateContext.Name = "mnuCreateContext";
            this.mnuCreateContext.Size = new System.Drawing.Size(226, 22);
            this.mnuCreateContext.Text = "Create Ad-Hoc Workspace ...";
            // 
            // mnuCreateWorkspaceContext
            // 
            this.mnuCreateWorkspaceContext.Image = IconResources.icon_16_context_add;
            this.mnuCreateWorkspaceContext.Name = "mnuCreateWorkspaceContext";
            this.mnuCreateWorkspaceContext.Size = new System.Drawing.Size(226, 22);
            this.mnuCreateWorkspaceContext.Text = "Create Workspace ...";
            // 
            // createContextToolStripMenuItem
            // 
            this.createContextToolStripMenuItem.Image = IconResources.icon_16_context_add;
            this.createContextToolStripMenuItem.Name = "createContextToolStripMenuItem";
            this.createContextToolStripMenuItem.Size = new System.Drawing.Size(226, 22);
            this.createContextToolStripMenuItem.Text = "Create Workspace ...";
            this.createContextToolStripMenuItem.Visible = false;
            this.createContextToolStripMenuItem.Click += new System.EventHandler(this.createContextToolStripMenuItem_Click);
            // 
            // editContextToolStripMenuItem
            // 
            this.editContextToolStripMenuItem.Image = IconResources.icon_16_context_edit;
            this.editContextToolStripMenuItem.Name = "editContextToolStripMenuItem";
            this.editContextToolStripMenuItem.Size = new System.Drawing.Size(226, 22);
            this.editContextToolStripMenuItem.Text = "Edit Workspace ...";
            this.editContextToolStripMenuItem.Visible = false;
            this.editContextToolStripMenuItem.Click += new System.EventHandler(this.editContextToolStripMenuItem_Click);
            // 
            // mnuRefresh
            // 
            this.mnuRefresh.Image = IconResources.icon_16_refresh;
            this.mnuRefresh.Name = "mnuRefresh";
            this.mnuRefresh.Size = new System.Drawing.Size(226, 22);
            this.mnuRefresh.Text = "Refresh";
            this.mnuRefresh.Click += new System.EventHandler(this.mnuRefresh_Click);
            // 
            // mnuShare
            // 
            this.mnuShare.Image = IconResources.icon_16_link;
            this.mnuShare.Name = "mnuShare";
            this.mnuShare.Size = new System.Drawing.Size(226, 22);
            this.mnuShare.Text = "Share Externally";
            this.mnuShare.Click += new System.EventHandler(this.MnuShareOnClick);
            // 
            // exportToolStripMenuItem
            // 
            this.exportToolStripMenuItem.Image = IconResources.icon_16_down;
            this.exportToolStripMenuItem.Name = "exportToolStripMenuItem";
            this.exportToolStripMenuItem.Size = new System.Drawing.Size(226, 22);
            this.exportToolStripMenuItem.Text = "Export ...";
            this.exportToolStripMenuItem.Click += new System.EventHandler(this.exportToolStripMenuItem_Click);
            // 
            // SyncWithOneDrive
            // 
            this.SyncWithOneDrive.Image = IconResources.icon_16_down;
            this.SyncWithOneDrive.Name = "exportToolStripMenuItem";
            this.SyncWithOneDrive.Size = new System.Drawing.Size(226, 22);
            this.SyncWithOneDrive.Text = "Sync with One drive..";
            this.SyncWithOneDrive.Click += new System.EventHandler(this.syncWithOneDrive_Click);
            // 
            // updateDetails
            // 
            this.updateDetails.Image = IconResources.icon_16_account;
            this.updateDetails.Name = "updateDetails";
            this.updateDetails.Size = new System.Drawing.Size(226, 22);
            this.updateDetails.Text = "Update Details ...";
            this.updateDetails.Click += new System.EventHandler(this.updateDetails_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(223, 6);
            // 
            // groupByClientToolStripMenuItem
            // 
            this.groupByClientToolStripMenuItem.CheckOnClick = true;
            this.groupByClientToolStripMenuItem.Image = IconResources.icon_16_collection;
            this.groupByClientToolStripMenuItem.Name = "groupByClientToolStripMenuItem";
            this.groupByClientToolStripMenuItem.Size = new System.Drawing.Size(226, 22);
            this.groupByClientToolStripMenuItem.Text = VelviZoConfig.IsGroupByClient ? "Ungroup by Collection" : "Group by Collection";
            this.groupByClientToolStripMenuItem.CheckStateChanged += new System.EventHandler(this.groupByClientToolStripMenuItem_CheckStateChanged);
            // 
            // contextTreeView
            // 
            this.contextTreeView.AllowDrop = true;
            this.contextTreeView.BackColor = System.Drawing.SystemColors.Control;
            this.contextTreeView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.contextTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.contextTreeView.FullRowSelect = true;
            this.contextTreeView.HideSelection = false;
            this.contextTreeView.ImageIndex = 0;
            this.contextTreeView.ImageList = this.treeImageList;
            this.contextTreeView.Indent = 10;
            this.contextTreeView.ItemHeight = _responsiveObj.GetMetrics(19, "Height");
            this.contextTreeView.Location = new System.Drawing.Point(0, 0);
            this.contextTreeView.Name = "contextTreeView";
            this.contextTreeView.SelectedImageIndex = 0;
            this.contextTreeView.ShowLines = false;
            this.contextTreeView.ShowNodeToolTips = true;
            this.contextTreeView.ShowRootLines = false;
            this.contextTreeView.Size = new System.Drawing.Size(262, 263);
            this.contextTreeView.TabIndex = 2;
            this.contextTreeView.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.contextTreeView_ItemDrag);
            this.contextTreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.contextTreeView_AfterSelect);
            this.contextTreeView.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.contextTreeView_BeforeExpand);
            this.contextTreeView.BeforeCollapse += new System.Windows.Forms.TreeViewCancelEventHandler(this.contextTreeView_BeforeCollapse);
            this.contextTreeView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.contextTreeView_MouseDown);
            this.contextTreeView.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.contextTreeView_NodeMouseClick);
            this.contextTreeView.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.contextTreeView_NodeMouseDoubleClick);
            this.contextTreeView.DragDrop += new System.Windows.Forms.DragEventHandler(this.contextTreeView_DragDrop);
            this.contextTreeView.DragEnter += new System.Windows.Forms.DragEventHandler(this.contextTreeView_DragEnter);
            this.contextTreeView.DragOver += new System.Windows.Forms.DragEventHandler(this.contextTreeView_DragOver);
            this.contextTreeView.DragLeave += new System.EventHandler(this.contextTreeView_DragLeave);
            this.contextTreeView.KeyUp += new System.Windows.Forms.KeyEventHandler(this.contextTreeView_KeyUp);
            // 
            // ContextLookUpControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.contextTreeView);
            this.DoubleBuffered = true;
            this.Name = "ContextLookUpControl";
            this.Size = new System.Drawing.Size(262, 263);
            this.Load += new System.EventHandler(this.ContextLookUpControl_Load);
            this.contextMenuTree.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TreeView contextTreeView;
        private System.Windows.Forms.ContextMenuStrip contextMenuTree;
        private System.Windows.Forms.ToolStripMenuItem mnuAddToFavourites;
        private System.Windows.Forms.ToolStripMenuItem mnuRemoveFavourites;
        private System.Windows.Forms.ToolStripMenuItem mnuNewFolder;
        private System.Windows.Forms.ToolStripMenuItem mnuCreateContext;
        private System.Windows.Forms.ToolStripMenuItem mnuCreateWorkspaceContext;
        private System.Windows.Forms.ToolStripMenuItem mnuPermisisons;
        private System.Windows.Forms.ToolStripMenuItem mnuSearch;
        private System.Windows.Forms.ToolStripMenuItem mnuRefresh;
        private System.Windows.Forms.ToolStripMenuItem mnuShare;
        private System.Windows.Forms.ToolStripMenuItem mnuRenameFolder;
        private System.Windows.Forms.ToolStripMenuItem mnuRemoveFolder;
        private System.Windows.Forms.ImageList treeImageList;
        private System.Windows.Forms.ToolStripMenuItem groupByClientToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem clearFavouritesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem clearRecentsToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem deleteSavedSearchToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem renameSavedSearchToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem createInviteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem createContextToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem editContextToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem updateDetails;
        private System.Windows.Forms.ToolStripMenuItem SyncWithOneDrive;
    }
}
