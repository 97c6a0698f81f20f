namespace ValvaLin.UserControls
{
    partial class AllItemsGrid
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                if (_activateObserver != null) _activateObserver.Dispose();
                if (_gridDisplayObserver != null) _gridDisplayObserver.Dispose();
                if (_statusObserver != null) _statusObserver.Dispose();
                if (_allItemsDataObserver != null) _allItemsDataObserver.Dispose();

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
            components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            this.ultraGrid1 = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.itemsLabel = new Infragistics.Win.Misc.UltraLabel();
            this.headerContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.reverseSortToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.fieldChoserToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.removeThisColumnToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.groupByThisFieldToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.groupByBoxToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.documentContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveAsPDFToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.sendAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.attachementToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.linkToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.KMRToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sendAsPDFToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.asAttachmentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.asLinkToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.asKMRToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyAsPDFStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.deleteDocumentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aquireLockToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.releaseLockToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.requestLockReleaseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.overwriteChangesWithLocalCopyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.versionWorkingCopyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.majorVersionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.minorVersionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.uploadNewDocumentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.compareToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.previousVersionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.differentVersionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.selectOrginalDocumentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.selectRevisionedDocumentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addCommentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.moveToFolderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyToFolderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.emailContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.saveAsToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.replyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.replyAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.forwardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.SendAsAttachementToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SendAsLinkToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SendAsKMRToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.CopyAsAttachmentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.CopyAsLinkToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.CopyAsKMRToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripMenuItem();
            this.documentGridSpinner = new MRG.Controls.UI.LoadingCircle();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid1)).BeginInit();
            this.headerContextMenuStrip.SuspendLayout();
            this.documentContextMenu.SuspendLayout();
            this.emailContextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraGrid1
            // 
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ultraGrid1.DisplayLayout.Appearance = appearance1;
            this.ultraGrid1.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraGrid1.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance2.BorderColor = System.Drawing.SystemColors.Window;
            this.ultraGrid1.DisplayLayout.GroupByBox.Appearance = appearance2;
            appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ultraGrid1.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
            this.ultraGrid1.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance4.BackColor2 = System.Drawing.SystemColors.Control;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ultraGrid1.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
            this.ultraGrid1.DisplayLayout.MaxColScrollRegions = 1;
            this.ultraGrid1.DisplayLayout.MaxRowScrollRegions = 1;
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ultraGrid1.DisplayLayout.Override.ActiveCellAppearance = appearance5;
            appearance6.BackColor = System.Drawing.SystemColors.Highlight;
            appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ultraGrid1.DisplayLayout.Override.ActiveRowAppearance = appearance6;
            this.ultraGrid1.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ultraGrid1.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            this.ultraGrid1.DisplayLayout.Override.CardAreaAppearance = appearance7;
            appearance8.BorderColor = System.Drawing.Color.Silver;
            appearance8.TextTrimming = Infragistics.Win.TextTrimming.Word;
            this.ultraGrid1.DisplayLayout.Override.CellAppearance = appearance8;
            this.ultraGrid1.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ultraGrid1.DisplayLayout.Override.CellPadding = 0;
            appearance9.BackColor = System.Drawing.SystemColors.Control;
            appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance9.BorderColor = System.Drawing.SystemColors.Window;
            this.ultraGrid1.DisplayLayout.Override.GroupByRowAppearance = appearance9;
            appearance10.TextHAlignAsString = "Left";
            this.ultraGrid1.DisplayLayout.Override.HeaderAppearance = appearance10;
            this.ultraGrid1.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ultraGrid1.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance11.BackColor = System.Drawing.SystemColors.Window;
            appearance11.BorderColor = System.Drawing.Color.Silver;
            this.ultraGrid1.DisplayLayout.Override.RowAppearance = appearance11;
            this.ultraGrid1.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ultraGrid1.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
            this.ultraGrid1.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ultraGrid1.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ultraGrid1.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ultraGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGrid1.Location = new System.Drawing.Point(0, 0);
            this.ultraGrid1.Name = "ultraGrid1";
            this.ultraGrid1.Size = new System.Drawing.Size(615, 455);
            this.ultraGrid1.TabIndex = 0;
            this.ultraGrid1.Text = "ultraGrid1";
            this.ultraGrid1.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.ultraGrid1_InitializeLayout);
            this.ultraGrid1.AfterRowActivate += new System.EventHandler(this.ultraGrid1_AfterRowActivate);
            this.ultraGrid1.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.ultraGrid1_DoubleClickRow);
            this.ultraGrid1.AfterColPosChanged += new Infragistics.Win.UltraWinGrid.AfterColPosChangedEventHandler(this.ultraGrid1_AfterColPosChanged);
            this.ultraGrid1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ultraGrid1_MouseUp);
            this.ultraGrid1.Resize += new System.EventHandler(this.ultraGrid1_Resize);
            // 
            // itemsLabel
            // 
            this.itemsLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance13.BackColor = System.Drawing.Color.WhiteSmoke;
            appearance13.TextHAlignAsString = "Right";
            this.itemsLabel.Appearance = appearance13;
            this.itemsLabel.AutoSize = true;
            this.itemsLabel.Location = new System.Drawing.Point(530, 438);
            this.itemsLabel.Name = "itemsLabel";
            this.itemsLabel.Size = new System.Drawing.Size(40, 17);
            this.itemsLabel.TabIndex = 5;
            this.itemsLabel.Text = "0 items";
            // 
            // headerContextMenuStrip
            // 
            this.headerContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.reverseSortToolStripMenuItem,
            this.toolStripSeparator1,
            this.fieldChoserToolStripMenuItem,
            this.removeThisColumnToolStripMenuItem,
            this.groupByThisFieldToolStripMenuItem,
            this.groupByBoxToolStripMenuItem});
            this.headerContextMenuStrip.Name = "headerContextMenuStrip";
            this.headerContextMenuStrip.Size = new System.Drawing.Size(186, 120);
            // 
            // reverseSortToolStripMenuItem
            // 
            this.reverseSortToolStripMenuItem.Image = global::ValvaLin.Properties.Resources.sort;
            this.reverseSortToolStripMenuItem.Name = "reverseSortToolStripMenuItem";
            this.reverseSortToolStripMenuItem.Size = new System.Drawing.Size(185, 22);
            this.reverseSortToolStripMenuItem.Text = "Reverse Sort";
            this.reverseSortToolStripMenuItem.Click += new System.EventHandler(this.reverseSortToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(182, 6);
            // 
            // fieldChoserToolStripMenuItem
            // 
            this.fieldChoserToolStripMenuItem.Image = global::ValvaLin.Properties.Resources.field;
            this.fieldChoserToolStripMenuItem.Name = "fieldChoserToolStripMenuItem";
            this.fieldChoserToolStripMenuItem.Size = new System.Drawing.Size(185, 22);
            this.fieldChoserToolStripMenuItem.Text = "Field Chooser";
            this.fieldChoserToolStripMenuItem.Click += new System.EventHandler(this.fieldChoserToolStripMenuItem_Click);
            // 
            // removeThisColumnToolStripMenuItem
            // 
            this.removeThisColumnToolStripMenuItem.Name = "removeThisColumnToolStripMenuItem";
            this.removeThisColumnToolStripMenuItem.Size = new System.Drawing.Size(185, 22);
            this.removeThisColumnToolStripMenuItem.Text = "Remove this Column";
            this.removeThisColumnToolStripMenuItem.Click += new System.EventHandler(this.removeThisColumnToolStripMenuItem_Click);
            // 
            // groupByThisFieldToolStripMenuItem
            // 
            this.groupByThisFieldToolStripMenuItem.Image = global::ValvaLin.Properties.Resources.groupby;
            this.groupByThisFieldToolStripMenuItem.Name = "groupByThisFieldToolStripMenuItem";
            this.groupByThisFieldToolStripMenuItem.Size = new System.Drawing.Size(185, 22);
            this.groupByThisFieldToolStripMenuItem.Text = "Group By This Field";
            this.groupByThisFieldToolStripMenuItem.Click += new System.EventHandler(this.groupByThisFieldToolStripMenuItem_Click);
            // 
            // groupByBoxToolStripMenuItem
            // 
            this.groupByBoxToolStripMenuItem.Image = global::ValvaLin.Properties.Resources.groupbox;
            this.groupByBoxToolStripMenuItem.Name = "groupByBoxToolStripMenuItem";
            this.groupByBoxToolStripMenuItem.Size = new System.Drawing.Size(185, 22);
            this.groupByBoxToolStripMenuItem.Text = "Group By Box";
            this.groupByBoxToolStripMenuItem.Click += new System.EventHandler(this.groupByBoxToolStripMenuItem_Click);
            // 
            // documentContextMenu
            // 
            this.documentContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openToolStripMenuItem,
            this.printToolStripMenuItem,
            this.saveAsToolStripMenuItem,
            this.saveAsPDFToolStripMenuItem,
            this.toolStripSeparator3,
            this.sendAsToolStripMenuItem,
            this.toolStripMenuItem1,
            this.toolStripSeparator8,
            this.deleteDocumentToolStripMenuItem,
            this.aquireLockToolStripMenuItem,
            this.releaseLockToolStripMenuItem,
            this.requestLockReleaseToolStripMenuItem,
            this.overwriteChangesWithLocalCopyToolStripMenuItem,
            this.versionWorkingCopyToolStripMenuItem,
            this.uploadNewDocumentToolStripMenuItem,
            this.compareToolStripMenuItem,
            this.addCommentToolStripMenuItem,
            this.toolStripSeparator5,
            this.moveToFolderToolStripMenuItem,
            this.copyToFolderToolStripMenuItem});
            this.documentContextMenu.Name = "documentContextMenu";
            this.documentContextMenu.Size = new System.Drawing.Size(207, 396);
            // 
            // openToolStripMenuItem
            // 
            this.openToolStripMenuItem.Image = global::ValvaLin.IconResources.icon_16_open;
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.Size = new System.Drawing.Size(206, 22);
            this.openToolStripMenuItem.Text = "Open";
            this.openToolStripMenuItem.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
            // 
            // printToolStripMenuItem
            // 
            this.printToolStripMenuItem.Image = global::ValvaLin.IconResources.icon_16_print;
            this.printToolStripMenuItem.Name = "printToolStripMenuItem";
            this.printToolStripMenuItem.Size = new System.Drawing.Size(206, 22);
            this.printToolStripMenuItem.Text = "Print";
            this.printToolStripMenuItem.Click += new System.EventHandler(this.printToolStripMenuItem_Click);
            // 
            // saveAsToolStripMenuItem
            // 
            this.saveAsToolStripMenuItem.Image = global::ValvaLin.IconResources.icon_16_save_as;
            this.saveAsToolStripMenuItem.Name = "saveAsToolStripMenuItem";
            this.saveAsToolStripMenuItem.Size = new System.Drawing.Size(206, 22);
            this.saveAsToolStripMenuItem.Text = "Save As ...";
            this.saveAsToolStripMenuItem.Click += new System.EventHandler(this.saveAsToolStripMenuItem_Click);
            // 
            // saveAsPDFToolStripMenuItem
            // 
            this.saveAsPDFToolStripMenuItem.Image = global::ValvaLin.IconResources.icon_16_pdf_save;
            this.saveAsPDFToolStripMenuItem.Name = "saveAsPDFToolStripMenuItem";
            this.saveAsPDFToolStripMenuItem.Size = new System.Drawing.Size(206, 22);
            this.saveAsPDFToolStripMenuItem.Text = "Save As PDF ...";
            this.saveAsPDFToolStripMenuItem.Click += new System.EventHandler(this.saveAsPDFToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(203, 6);
            // 
            // sendAsToolStripMenuItem
            // 
            this.sendAsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.attachementToolStripMenuItem,
            this.KMRToolStripMenuItem,
            this.linkToolStripMenuItem,
            this.sendAsPDFToolStripMenuItem});
            this.sendAsToolStripMenuItem.Image = global::ValvaLin.IconResources.icon_16_email;
            this.sendAsToolStripMenuItem.Name = "sendAsToolStripMenuItem";
            this.sendAsToolStripMenuItem.Size = new System.Drawing.Size(206, 22);
            this.sendAsToolStripMenuItem.Text = "Send As";
            // 
            // attachementToolStripMenuItem
            // 
            this.attachementToolStripMenuItem.Image = global::ValvaLin.IconResources.icon_16_email_attachment;
            this.attachementToolStripMenuItem.Name = "attachementToolStripMenuItem";
            this.attachementToolStripMenuItem.Size = new System.Drawing.Size(137, 22);
            this.attachementToolStripMenuItem.Text = "Attachment";
            this.attachementToolStripMenuItem.Click += new System.EventHandler(this.attachementToolStripMenuItem_Click);
            // 
            // linkToolStripMenuItem
            // 
            this.linkToolStripMenuItem.Image = global::ValvaLin.IconResources.icon_16_link;
            this.linkToolStripMenuItem.Name = "linkToolStripMenuItem";
            this.linkToolStripMenuItem.Size = new System.Drawing.Size(137, 22);
            this.linkToolStripMenuItem.Text = "URL Link";
            this.linkToolStripMenuItem.Click += new System.EventHandler(this.linkFileToolStripMenuItem_Click);
            // 
            // KMRToolStripMenuItem
            // 
            this.KMRToolStripMenuItem.Image = global::ValvaLin.IconResources.document_km;
            this.KMRToolStripMenuItem.Name = "KMRToolStripMenuItem";
            this.KMRToolStripMenuItem.Size = new System.Drawing.Size(137, 22);
            this.KMRToolStripMenuItem.Text = "KMR Link";
            this.KMRToolStripMenuItem.Click += new System.EventHandler(this.KMRToolStripMenuItemOnClick);
            // 
            // sendAsPDFToolStripMenuItem
            // 
            this.sendAsPDFToolStripMenuItem.Image = global::ValvaLin.IconResources.icon_16_pdf;
            this.sendAsPDFToolStripMenuItem.Name = "sendAsPDFToolStripMenuItem";
            this.sendAsPDFToolStripMenuItem.Size = new System.Drawing.Size(137, 22);
            this.sendAsPDFToolStripMenuItem.Text = "PDF";
            this.sendAsPDFToolStripMenuItem.Click += new System.EventHandler(this.sendAsPDFToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.asAttachmentToolStripMenuItem,
            this.asKMRToolStripMenuItem,
            this.asLinkToolStripMenuItem,
            this.copyAsPDFStripMenuItem1});
            this.toolStripMenuItem1.Image = global::ValvaLin.IconResources.icon_16_copy;
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(206, 22);
            this.toolStripMenuItem1.Text = "Copy As";
            // 
            // asAttachmentToolStripMenuItem
            // 
            this.asAttachmentToolStripMenuItem.Image = global::ValvaLin.IconResources.icon_16_email_attachment;
            this.asAttachmentToolStripMenuItem.Name = "asAttachmentToolStripMenuItem";
            this.asAttachmentToolStripMenuItem.Size = new System.Drawing.Size(137, 22);
            this.asAttachmentToolStripMenuItem.Text = "Attachment";
            this.asAttachmentToolStripMenuItem.Click += new System.EventHandler(this.asAttachmentToolStripMenuItem_Click);
            // 
            // asLinkToolStripMenuItem
            // 
            this.asLinkToolStripMenuItem.Image = global::ValvaLin.IconResources.icon_16_link;
            this.asLinkToolStripMenuItem.Name = "asLinkToolStripMenuItem";
            this.asLinkToolStripMenuItem.Size = new System.Drawing.Size(137, 22);
            this.asLinkToolStripMenuItem.Text = "URL Link";
            this.asLinkToolStripMenuItem.Click += new System.EventHandler(this.asLinkToolStripMenuItem_Click);
            // 
            // asKMRToolStripMenuItem
            // 
            this.asKMRToolStripMenuItem.Image = global::ValvaLin.IconResources.document_km;
            this.asKMRToolStripMenuItem.Name = "asKMRToolStripMenuItem";
            this.asKMRToolStripMenuItem.Size = new System.Drawing.Size(137, 22);
            this.asKMRToolStripMenuItem.Text = "KMR Link";
            this.asKMRToolStripMenuItem.Click += new System.EventHandler(this.AsKMRToolStripMenuItemOnClick);
            // 
            // copyAsPDFStripMenuItem1
            // 
            this.copyAsPDFStripMenuItem1.Image = global::ValvaLin.IconResources.icon_16_pdf;
            this.copyAsPDFStripMenuItem1.Name = "copyAsPDFStripMenuItem1";
            this.copyAsPDFStripMenuItem1.Size = new System.Drawing.Size(137, 22);
            this.copyAsPDFStripMenuItem1.Text = "PDF";
            this.copyAsPDFStripMenuItem1.Click += new System.EventHandler(this.copyAsPDFStripMenuItem1_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(203, 6);
            // 
            // deleteDocumentToolStripMenuItem
            // 
            this.deleteDocumentToolStripMenuItem.Image = global::ValvaLin.IconResources.icon_16_delete;
            this.deleteDocumentToolStripMenuItem.Name = "deleteDocumentToolStripMenuItem";
            this.deleteDocumentToolStripMenuItem.Size = new System.Drawing.Size(206, 22);
            this.deleteDocumentToolStripMenuItem.Text = "Delete Document";
            this.deleteDocumentToolStripMenuItem.Click += new System.EventHandler(this.deleteDocumentToolStripMenuItem_Click);
            // 
            // aquireLockToolStripMenuItem
            // 
            this.aquireLockToolStripMenuItem.Image = global::ValvaLin.Properties.Resources.Document_1_Check_in;
            this.aquireLockToolStripMenuItem.Name = "aquireLockToolStripMenuItem";
            this.aquireLockToolStripMenuItem.Size = new System.Drawing.Size(206, 22);
            this.aquireLockToolStripMenuItem.Text = "Acquire Lock";
            this.aquireLockToolStripMenuItem.Click += new System.EventHandler(this.aquireLockToolStripMenuItem_Click);
            // 
            // releaseLockToolStripMenuItem
            // 
            this.releaseLockToolStripMenuItem.Image = global::ValvaLin.Properties.Resources.Document_1_Check_Out;
            this.releaseLockToolStripMenuItem.Name = "releaseLockToolStripMenuItem";
            this.releaseLockToolStripMenuItem.Size = new System.Drawing.Size(206, 22);
            this.releaseLockToolStripMenuItem.Text = "Release Lock";
            this.releaseLockToolStripMenuItem.Click += new System.EventHandler(this.releaseLockToolStripMenuItem_Click);
            // 
            // requestLockReleaseToolStripMenuItem
            // 
            this.requestLockReleaseToolStripMenuItem.Image = global::ValvaLin.IconResources.icon_16_release_lock;
            this.requestLockReleaseToolStripMenuItem.Name = "requestLockReleaseToolStripMenuItem";
            this.requestLockReleaseToolStripMenuItem.Size = new System.Drawing.Size(206, 22);
            this.requestLockReleaseToolStripMenuItem.Text = "Request Lock Release";
            this.requestLockReleaseToolStripMenuItem.Click += new System.EventHandler(this.requestLockReleaseToolStripMenuItem_Click);
            // 
            // overwriteChangesWithLocalCopyToolStripMenuItem
            // 
            this.overwriteChangesWithLocalCopyToolStripMenuItem.Image = global::ValvaLin.IconResources.icon_16_check_in;
            this.overwriteChangesWithLocalCopyToolStripMenuItem.Name = "overwriteChangesWithLocalCopyToolStripMenuItem";
            this.overwriteChangesWithLocalCopyToolStripMenuItem.Size = new System.Drawing.Size(206, 22);
            this.overwriteChangesWithLocalCopyToolStripMenuItem.Text = "Check-in";
            this.overwriteChangesWithLocalCopyToolStripMenuItem.Click += new System.EventHandler(this.overwriteChangesWithLocalCopyToolStripMenuItem_Click);
            // 
            // versionWorkingCopyToolStripMenuItem
            // 
            this.versionWorkingCopyToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.majorVersionToolStripMenuItem,
            this.minorVersionToolStripMenuItem});
            this.versionWorkingCopyToolStripMenuItem.Name = "versionWorkingCopyToolStripMenuItem";
            this.versionWorkingCopyToolStripMenuItem.Size = new System.Drawing.Size(206, 22);
            this.versionWorkingCopyToolStripMenuItem.Text = "Version Working Copy";
            // 
            // majorVersionToolStripMenuItem
            // 
            this.majorVersionToolStripMenuItem.Image = global::ValvaLin.Properties.Resources.majorVersion;
            this.majorVersionToolStripMenuItem.Name = "majorVersionToolStripMenuItem";
            this.majorVersionToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.majorVersionToolStripMenuItem.Text = "Major Version";
            this.majorVersionToolStripMenuItem.Click += new System.EventHandler(this.majorVersionToolStripMenuItem_Click);
            // 
            // minorVersionToolStripMenuItem
            // 
            this.minorVersionToolStripMenuItem.Image = global::ValvaLin.Properties.Resources.minorVersion;
            this.minorVersionToolStripMenuItem.Name = "minorVersionToolStripMenuItem";
            this.minorVersionToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.minorVersionToolStripMenuItem.Text = "Minor Version";
            this.minorVersionToolStripMenuItem.Click += new System.EventHandler(this.minorVersionToolStripMenuItem_Click);
            // 
            // uploadNewDocumentToolStripMenuItem
            // 
            this.uploadNewDocumentToolStripMenuItem.Image = global::ValvaLin.IconResources.icon_16_document_replace_working;
            this.uploadNewDocumentToolStripMenuItem.Name = "uploadNewDocumentToolStripMenuItem";
            this.uploadNewDocumentToolStripMenuItem.Size = new System.Drawing.Size(206, 22);
            this.uploadNewDocumentToolStripMenuItem.Text = "Replace Working Copy ...";
            this.uploadNewDocumentToolStripMenuItem.Click += new System.EventHandler(this.uploadNewDocumentToolStripMenuItem_Click);
            // 
            // compareToolStripMenuItem
            // 
            this.compareToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.previousVersionToolStripMenuItem,
            this.differentVersionToolStripMenuItem,
            this.selectOrginalDocumentToolStripMenuItem,
            this.selectRevisionedDocumentToolStripMenuItem});
            this.compareToolStripMenuItem.Image = global::ValvaLin.IconResources.icon_16_compare;
            this.compareToolStripMenuItem.Name = "compareToolStripMenuItem";
            this.compareToolStripMenuItem.Size = new System.Drawing.Size(206, 22);
            this.compareToolStripMenuItem.Text = "Compare";
            // 
            // previousVersionToolStripMenuItem
            // 
            this.previousVersionToolStripMenuItem.Image = global::ValvaLin.Properties.Resources.compareprevious;
            this.previousVersionToolStripMenuItem.Name = "previousVersionToolStripMenuItem";
            this.previousVersionToolStripMenuItem.Size = new System.Drawing.Size(272, 22);
            this.previousVersionToolStripMenuItem.Text = "with Previous Version";
            this.previousVersionToolStripMenuItem.Click += new System.EventHandler(this.previousVersionToolStripMenuItem_Click);
            // 
            // differentVersionToolStripMenuItem
            // 
            this.differentVersionToolStripMenuItem.Image = global::ValvaLin.Properties.Resources.compareversion;
            this.differentVersionToolStripMenuItem.Name = "differentVersionToolStripMenuItem";
            this.differentVersionToolStripMenuItem.Size = new System.Drawing.Size(272, 22);
            this.differentVersionToolStripMenuItem.Text = "with Different Version";
            this.differentVersionToolStripMenuItem.Click += new System.EventHandler(this.differentVersionToolStripMenuItem_Click);
            // 
            // selectOrginalDocumentToolStripMenuItem
            // 
            this.selectOrginalDocumentToolStripMenuItem.Image = global::ValvaLin.Properties.Resources.compareoriginal;
            this.selectOrginalDocumentToolStripMenuItem.Name = "selectOrginalDocumentToolStripMenuItem";
            this.selectOrginalDocumentToolStripMenuItem.Size = new System.Drawing.Size(272, 22);
            this.selectOrginalDocumentToolStripMenuItem.Text = "Select this Document for Comparison";
            this.selectOrginalDocumentToolStripMenuItem.Click += new System.EventHandler(this.selectOrginalDocumentToolStripMenuItem_Click);
            // 
            // selectRevisionedDocumentToolStripMenuItem
            // 
            this.selectRevisionedDocumentToolStripMenuItem.Image = global::ValvaLin.Properties.Resources.compareRev;
            this.selectRevisionedDocumentToolStripMenuItem.Name = "selectRevisionedDocumentToolStripMenuItem";
            this.selectRevisionedDocumentToolStripMenuItem.Size = new System.Drawing.Size(272, 22);
            this.selectRevisionedDocumentToolStripMenuItem.Text = "Compare with";
            this.selectRevisionedDocumentToolStripMenuItem.Click += new System.EventHandler(this.selectRevisionedDocumentToolStripMenuItem_Click);
            // 
            // addCommentToolStripMenuItem
            // 
            this.addCommentToolStripMenuItem.Image = global::ValvaLin.IconResources.icon_16_comment;
            this.addCommentToolStripMenuItem.Name = "addCommentToolStripMenuItem";
            this.addCommentToolStripMenuItem.Size = new System.Drawing.Size(206, 22);
            this.addCommentToolStripMenuItem.Text = "Add Comment ...";
            this.addCommentToolStripMenuItem.Click += new System.EventHandler(this.addCommentToolStripMenuItem_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(203, 6);
            // 
            // moveToFolderToolStripMenuItem
            // 
            this.moveToFolderToolStripMenuItem.Image = global::ValvaLin.IconResources.icon_16_folder_move;
            this.moveToFolderToolStripMenuItem.Name = "moveToFolderToolStripMenuItem";
            this.moveToFolderToolStripMenuItem.Size = new System.Drawing.Size(206, 22);
            this.moveToFolderToolStripMenuItem.Text = "Move To Folder ...";
            this.moveToFolderToolStripMenuItem.Click += new System.EventHandler(this.moveToFolderToolStripMenuItem_Click);
            // 
            // copyToFolderToolStripMenuItem
            // 
            this.copyToFolderToolStripMenuItem.Image = global::ValvaLin.IconResources.icon_16_folder_copy;
            this.copyToFolderToolStripMenuItem.Name = "copyToFolderToolStripMenuItem";
            this.copyToFolderToolStripMenuItem.Size = new System.Drawing.Size(206, 22);
            this.copyToFolderToolStripMenuItem.Text = "Copy To Folder ...";
            this.copyToFolderToolStripMenuItem.Click += new System.EventHandler(this.copyToFolderToolStripMenuItem_Click);
            // 
            // emailContextMenuStrip
            // 
            this.emailContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem2,
            this.toolStripMenuItem3,
            this.saveAsToolStripMenuItem1,
            this.toolStripSeparator2,
            this.replyToolStripMenuItem,
            this.replyAllToolStripMenuItem,
            this.forwardToolStripMenuItem,
            this.toolStripSeparator4,
            this.toolStripMenuItem4,
            this.copyToolStripMenuItem,
            this.toolStripSeparator6,
            this.deleteToolStripMenuItem,
            this.toolStripMenuItem5,
            this.toolStripMenuItem6,
            this.toolStripSeparator7,
            this.toolStripMenuItem7});
            this.emailContextMenuStrip.Name = "emailContextMenuStrip";
            this.emailContextMenuStrip.Size = new System.Drawing.Size(170, 292);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Image = global::ValvaLin.IconResources.icon_16_email_open;
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(169, 22);
            this.toolStripMenuItem2.Text = "Open";
            this.toolStripMenuItem2.Click += new System.EventHandler(this.toolStripMenuItem2_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Image = global::ValvaLin.IconResources.icon_16_print;
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(169, 22);
            this.toolStripMenuItem3.Text = "Print";
            this.toolStripMenuItem3.Click += new System.EventHandler(this.toolStripMenuItem3_Click);
            // 
            // saveAsToolStripMenuItem1
            // 
            this.saveAsToolStripMenuItem1.Image = global::ValvaLin.IconResources.icon_16_save_as;
            this.saveAsToolStripMenuItem1.Name = "saveAsToolStripMenuItem1";
            this.saveAsToolStripMenuItem1.Size = new System.Drawing.Size(169, 22);
            this.saveAsToolStripMenuItem1.Text = "Save As ...";
            this.saveAsToolStripMenuItem1.Click += new System.EventHandler(this.saveAsToolStripMenuItem1_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(166, 6);
            // 
            // replyToolStripMenuItem
            // 
            this.replyToolStripMenuItem.Image = global::ValvaLin.IconResources.icon_16_reply;
            this.replyToolStripMenuItem.Name = "replyToolStripMenuItem";
            this.replyToolStripMenuItem.Size = new System.Drawing.Size(169, 22);
            this.replyToolStripMenuItem.Text = "Reply";
            this.replyToolStripMenuItem.Click += new System.EventHandler(this.replyToolStripMenuItem_Click);
            // 
            // replyAllToolStripMenuItem
            // 
            this.replyAllToolStripMenuItem.Image = global::ValvaLin.IconResources.icon_16_reply_all;
            this.replyAllToolStripMenuItem.Name = "replyAllToolStripMenuItem";
            this.replyAllToolStripMenuItem.Size = new System.Drawing.Size(169, 22);
            this.replyAllToolStripMenuItem.Text = "Reply All";
            this.replyAllToolStripMenuItem.Click += new System.EventHandler(this.replyAllToolStripMenuItem_Click);
            // 
            // forwardToolStripMenuItem
            // 
            this.forwardToolStripMenuItem.Image = global::ValvaLin.IconResources.icon_16_mail_forward;
            this.forwardToolStripMenuItem.Name = "forwardToolStripMenuItem";
            this.forwardToolStripMenuItem.Size = new System.Drawing.Size(169, 22);
            this.forwardToolStripMenuItem.Text = "Forward";
            this.forwardToolStripMenuItem.Click += new System.EventHandler(this.forwardToolStripMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(166, 6);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.SendAsAttachementToolStripMenuItem,
            this.SendAsKMRToolStripMenuItem,
            this.SendAsLinkToolStripMenuItem});
            this.toolStripMenuItem4.Image = global::ValvaLin.IconResources.icon_16_email;
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(169, 22);
            this.toolStripMenuItem4.Text = "Send As";
            // 
            // SendAsAttachementToolStripMenuItem
            // 
            this.SendAsAttachementToolStripMenuItem.Image = global::ValvaLin.IconResources.icon_16_email_attachment;
            this.SendAsAttachementToolStripMenuItem.Name = "SendAsAttachementToolStripMenuItem";
            this.SendAsAttachementToolStripMenuItem.Size = new System.Drawing.Size(137, 22);
            this.SendAsAttachementToolStripMenuItem.Text = "Attachment";
            this.SendAsAttachementToolStripMenuItem.Click += new System.EventHandler(this.SendAsAttachementToolStripMenuItem_Click);
            // 
            // SendAsLinkToolStripMenuItem
            // 
            this.SendAsLinkToolStripMenuItem.Image = global::ValvaLin.IconResources.icon_16_link;
            this.SendAsLinkToolStripMenuItem.Name = "SendAsLinkToolStripMenuItem";
            this.SendAsLinkToolStripMenuItem.Size = new System.Drawing.Size(137, 22);
            this.SendAsLinkToolStripMenuItem.Text = "URL Link";
            this.SendAsLinkToolStripMenuItem.Visible = true;
            this.SendAsLinkToolStripMenuItem.Click += new System.EventHandler(this.SendAsLinkFileToolStripMenuItem_Click);
            // 
            // SendAsKMRToolStripMenuItem
            // 
            this.SendAsKMRToolStripMenuItem.Image = global::ValvaLin.IconResources.document_km;
            this.SendAsKMRToolStripMenuItem.Name = "SendAsKMRToolStripMenuItem";
            this.SendAsKMRToolStripMenuItem.Size = new System.Drawing.Size(137, 22);
            this.SendAsKMRToolStripMenuItem.Text = "KMR Link";
            this.SendAsKMRToolStripMenuItem.Visible = true;
            this.SendAsKMRToolStripMenuItem.Click += new System.EventHandler(this.SendAsKMRToolStripMenuItemOnClick);
            // 
            // copyToolStripMenuItem
            // 
            this.copyToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.CopyAsAttachmentToolStripMenuItem,
            this.CopyAsKMRToolStripMenuItem,
            this.CopyAsLinkToolStripMenuItem});
            this.copyToolStripMenuItem.Image = global::ValvaLin.IconResources.icon_16_copy;
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            this.copyToolStripMenuItem.Size = new System.Drawing.Size(169, 22);
            this.copyToolStripMenuItem.Text = "Copy As";
            // 
            // CopyAsAttachmentToolStripMenuItem
            // 
            this.CopyAsAttachmentToolStripMenuItem.Image = global::ValvaLin.IconResources.icon_16_email_attachment;
            this.CopyAsAttachmentToolStripMenuItem.Name = "CopyAsAttachmentToolStripMenuItem";
            this.CopyAsAttachmentToolStripMenuItem.Size = new System.Drawing.Size(137, 22);
            this.CopyAsAttachmentToolStripMenuItem.Text = "Attachment";
            this.CopyAsAttachmentToolStripMenuItem.Click += new System.EventHandler(this.CopyAsAttachmentToolStripMenuItem_Click);
            // 
            // CopyAsLinkToolStripMenuItem
            // 
            this.CopyAsLinkToolStripMenuItem.Image = global::ValvaLin.IconResources.icon_16_link;
            this.CopyAsLinkToolStripMenuItem.Name = "CopyAsLinkToolStripMenuItem";
            this.CopyAsLinkToolStripMenuItem.Size = new System.Drawing.Size(137, 22);
            this.CopyAsLinkToolStripMenuItem.Text = "URL Link";
            this.CopyAsLinkToolStripMenuItem.Visible = true;
            this.CopyAsLinkToolStripMenuItem.Click += new System.EventHandler(this.CopyAsLinkToolStripMenuItem_Click);
            // 
            // CopyAsKMRToolStripMenuItem
            // 
            this.CopyAsKMRToolStripMenuItem.Image = global::ValvaLin.IconResources.document_km;
            this.CopyAsKMRToolStripMenuItem.Name = "CopyAsKMRToolStripMenuItem";
            this.CopyAsKMRToolStripMenuItem.Size = new System.Drawing.Size(137, 22);
            this.CopyAsKMRToolStripMenuItem.Text = "KMR Link";
            this.CopyAsKMRToolStripMenuItem.Visible = true;
            this.CopyAsKMRToolStripMenuItem.Click += new System.EventHandler(this.CopyAsKMRToolStripMenuItemOnClick);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(166, 6);
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Image = global::ValvaLin.IconResources.icon_16_delete;
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Size = new System.Drawing.Size(169, 22);
            this.deleteToolStripMenuItem.Text = "Delete Email(s)";
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Image = global::ValvaLin.IconResources.icon_16_folder_move;
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(169, 22);
            this.toolStripMenuItem5.Text = "Move To Folder ...";
            this.toolStripMenuItem5.Click += new System.EventHandler(this.toolStripMenuItem5_Click);
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Image = global::ValvaLin.IconResources.icon_16_folder_copy;
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripMenuItem6.Size = new System.Drawing.Size(169, 22);
            this.toolStripMenuItem6.Text = "Copy To Folder ...";
            this.toolStripMenuItem6.Click += new System.EventHandler(this.toolStripMenuItem6_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(166, 6);
            // 
            // toolStripMenuItem7
            // 
            this.toolStripMenuItem7.Image = global::ValvaLin.IconResources.icon_16_comment;
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            this.toolStripMenuItem7.Size = new System.Drawing.Size(169, 22);
            this.toolStripMenuItem7.Text = "Add Comment ...";
            this.toolStripMenuItem7.Click += new System.EventHandler(this.toolStripMenuItem7_Click);
            // 
            // documentGridSpinner
            // 
            this.documentGridSpinner.Active = false;
            this.documentGridSpinner.BackColor = System.Drawing.Color.White;
            this.documentGridSpinner.Color = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(93)))), ((int)(((byte)(0)))));
            this.documentGridSpinner.InnerCircleRadius = 5;
            this.documentGridSpinner.Location = new System.Drawing.Point(274, 213);
            this.documentGridSpinner.Name = "documentGridSpinner";
            this.documentGridSpinner.NumberSpoke = 12;
            this.documentGridSpinner.OuterCircleRadius = 11;
            this.documentGridSpinner.RotationSpeed = 100;
            this.documentGridSpinner.Size = new System.Drawing.Size(33, 31);
            this.documentGridSpinner.SpokeThickness = 2;
            this.documentGridSpinner.StylePreset = MRG.Controls.UI.LoadingCircle.StylePresets.MacOSX;
            this.documentGridSpinner.TabIndex = 6;
            this.documentGridSpinner.Text = "Loading";
            this.documentGridSpinner.Visible = false;
            // 
            // AllItemsGrid
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.documentGridSpinner);
            this.Controls.Add(this.itemsLabel);
            this.Controls.Add(this.ultraGrid1);
            this.Name = "AllItemsGrid";
            this.Size = new System.Drawing.Size(615, 455);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid1)).EndInit();
            this.headerContextMenuStrip.ResumeLayout(false);
            this.documentContextMenu.ResumeLayout(false);
            this.emailContextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Infragistics.Win.UltraWinGrid.UltraGrid ultraGrid1;
        private Infragistics.Win.Misc.UltraLabel itemsLabel;
        private System.Windows.Forms.ContextMenuStrip headerContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem reverseSortToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem fieldChoserToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem removeThisColumnToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem groupByThisFieldToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem groupByBoxToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip documentContextMenu;
        private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem printToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveAsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveAsPDFToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem sendAsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem attachementToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem KMRToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem linkToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sendAsPDFToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem asAttachmentToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem asKMRToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem asLinkToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copyAsPDFStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripMenuItem deleteDocumentToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aquireLockToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem releaseLockToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem requestLockReleaseToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem overwriteChangesWithLocalCopyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem versionWorkingCopyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem majorVersionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem minorVersionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem uploadNewDocumentToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem compareToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem previousVersionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem differentVersionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem selectOrginalDocumentToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem selectRevisionedDocumentToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addCommentToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem moveToFolderToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copyToFolderToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip emailContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem saveAsToolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem replyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem replyAllToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem forwardToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem SendAsAttachementToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem SendAsKMRToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem SendAsLinkToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem CopyAsAttachmentToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem CopyAsKMRToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem CopyAsLinkToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem5;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem6;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem7;
        private MRG.Controls.UI.LoadingCircle documentGridSpinner;
    }
}
