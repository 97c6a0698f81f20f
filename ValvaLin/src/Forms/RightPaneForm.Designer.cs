using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTabControl;
using ValvaLin.UserControls;

namespace ValvaLin.Forms
{
    partial class RightPaneForm
    {

        private System.ComponentModel.IContainer components = null;
        private UltraTab ultraTab4;
        private UltraTab ultraTab5;
        private UltraTab ultraTab6;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Comment));
            ultraTab4 = new UltraTab();
            ultraTab5 = new UltraTab();
            ultraTab6 = new UltraTab();
            Appearance appearance1 = new Appearance();
            Appearance appearance2 = new Appearance();
            Appearance appearance3 = new Appearance();
            DropDownEditorButton dropDownEditorButton1 = new DropDownEditorButton();
            EditorButton editorButton1 = new EditorButton();
            Appearance appearance4 = new Appearance();
            Appearance appearance5 = new Appearance();
            Appearance appearance6 = new Appearance();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.emailTabView = new ValvaLin.UserControls.EmailTabView();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.documentTabView1 = new ValvaLin.UserControls.DocumentTabView();
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.allItemsTab1 = new ValvaLin.UserControls.AllItemsTab();
            this.ultraTabControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.saveSearchButton = new Infragistics.Win.Misc.UltraButton();
            this.advanceSearch = new Infragistics.Win.Misc.UltraButton();
            this.contextPathLabel = new Infragistics.Win.Misc.UltraLabel();
            this.activeSearchPanel = new ValvaLin.UserControls.ActiveSearchPanelUndock(this,null);
            this.ultraTabPageControl1.SuspendLayout();
            this.ultraTabPageControl2.SuspendLayout();
            this.ultraTabPageControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).BeginInit();
            this.ultraTabControl1.SuspendLayout();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            this.activeSearchPanel.SuspendLayout();
            this.SuspendLayout();

            this.ultraTabPageControl1.Controls.Add(this.emailTabView);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(1, 21);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(974, 218);
            
            this.emailTabView.BackColor = System.Drawing.Color.White;
            this.emailTabView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.emailTabView.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.emailTabView.GridController = null;
            this.emailTabView.Location = new System.Drawing.Point(0, 0);
            this.emailTabView.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.emailTabView.Name = "emailTabView";
            this.emailTabView.Size = new System.Drawing.Size(974, 218);
            this.emailTabView.TabIndex = 0;
            
            this.ultraTabPageControl2.Controls.Add(this.documentTabView1);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(974, 218);
           

            this.documentTabView1.BackColor = System.Drawing.SystemColors.Control;
            this.documentTabView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.documentTabView1.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.documentTabView1.GridController = null;
            this.documentTabView1.Location = new System.Drawing.Point(0, 0);
            this.documentTabView1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.documentTabView1.Name = "documentTabView1";
            this.documentTabView1.Size = new System.Drawing.Size(974, 218);
            this.documentTabView1.TabIndex = 0;
            this.documentTabView1.Load += new System.EventHandler(this.documentTabView1_Load);
         
            this.ultraTabPageControl3.Controls.Add(this.allItemsTab1);
            this.ultraTabPageControl3.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            this.ultraTabPageControl3.Size = new System.Drawing.Size(974, 218);
            
            this.allItemsTab1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.allItemsTab1.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.allItemsTab1.GridController = null;
            this.allItemsTab1.Location = new System.Drawing.Point(0, 0);
            this.allItemsTab1.Margin = new System.Windows.Forms.Padding(4);
            this.allItemsTab1.Name = "allItemsTab1";
            this.allItemsTab1.Size = new System.Drawing.Size(974, 218);
            this.allItemsTab1.TabIndex = 0;
           
            this.ultraTabControl1.Controls.Add(this.ultraTabSharedControlsPage1);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl1);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl2);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl3);
            this.ultraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraTabControl1.Location = new System.Drawing.Point(0, 42);
            this.ultraTabControl1.Name = "ultraTabControl1";
            this.ultraTabControl1.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.ultraTabControl1.Size = new System.Drawing.Size(976, 240);
            this.ultraTabControl1.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.VisualStudio2010;
            this.ultraTabControl1.StyleLibraryName = "LargeTabs";
            this.ultraTabControl1.TabButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.ultraTabControl1.TabIndex = 1;
            ultraTab4.Key = "Emails";
            ultraTab4.TabPage = this.ultraTabPageControl1;
            ultraTab4.Text = "Emails";
            ultraTab5.Key = "Documents";
            ultraTab5.TabPage = this.ultraTabPageControl2;
            ultraTab5.Text = "Documents";
            ultraTab6.Key = "AllItems";
            ultraTab6.TabPage = this.ultraTabPageControl3;
            ultraTab6.Text = "All Items";
            this.ultraTabControl1.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab4,
            ultraTab5,
            ultraTab6});
            this.ultraTabControl1.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.ultraTabControl1_SelectedTabChanged);
           
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(974, 218);
            
            this.ultraPanel1.ClientArea.Controls.Add(this.saveSearchButton);
            this.ultraPanel1.ClientArea.Controls.Add(this.advanceSearch);
            this.ultraPanel1.ClientArea.Controls.Add(this.contextPathLabel);
            this.ultraPanel1.ClientArea.Controls.Add(this.activeSearchPanel);

            this.ultraPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraPanel1.Location = new System.Drawing.Point(0, 0);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new System.Drawing.Size(976, 60);
            this.ultraPanel1.TabIndex = 0;

            this.saveSearchButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            appearance1.Image = ValvaLin.IconResources.icon_16_save_search;
            appearance1.TextHAlignAsString = "Left";
            this.saveSearchButton.Appearance = appearance1;
            this.saveSearchButton.ImageSize = new System.Drawing.Size(0, 0);
            this.saveSearchButton.Location = new System.Drawing.Point(524, 5);
            this.saveSearchButton.Name = "saveSearchButton";
            this.saveSearchButton.Size = new System.Drawing.Size(94, 25);
            this.saveSearchButton.StyleLibraryName = "LargeTabs";
            this.saveSearchButton.TabIndex = 101;
            this.saveSearchButton.Text = "Save Search";
            this.saveSearchButton.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.saveSearchButton.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.saveSearchButton.Visible = false;
            this.saveSearchButton.Click += new System.EventHandler(this.saveSearchButton_Click);
           
            this.advanceSearch.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            appearance2.Image = ValvaLin.IconResources.icon_16_advanced_search;
            appearance2.TextHAlignAsString = "Left";
            this.advanceSearch.Appearance = appearance2;
            this.advanceSearch.ImageSize = new System.Drawing.Size(0, 0);
            this.advanceSearch.Location = new System.Drawing.Point(624, 5);
            this.advanceSearch.Name = "advanceSearch";
            this.advanceSearch.Size = new System.Drawing.Size(126, 25);
            this.advanceSearch.StyleLibraryName = "LargeTabs";
            this.advanceSearch.TabIndex = 100;
            this.advanceSearch.Text = "Advanced &Search";
            this.advanceSearch.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.advanceSearch.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.advanceSearch.Click += new System.EventHandler(this.advanceSearch_Click);
            
            this.contextPathLabel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left;
            appearance3.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance3.TextVAlignAsString = "Middle";
            this.contextPathLabel.Appearance = appearance3;
            this.contextPathLabel.Font = new System.Drawing.Font("Segoe UI Semilight", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.contextPathLabel.Location = new System.Drawing.Point(3, 1);
            this.contextPathLabel.Name = "contextPathLabel";
            this.contextPathLabel.Size = new System.Drawing.Size(500, 38);
            this.contextPathLabel.TabIndex = 0;
            this.contextPathLabel.Text = "Context Path which can be very long";
            this.contextPathLabel.UseMnemonic = false;
            this.contextPathLabel.WrapText = false;

            this.activeSearchPanel .Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.activeSearchPanel.Location = new System.Drawing.Point(754, 4);
            this.activeSearchPanel.Name = "activeSearchPanel";
            this.activeSearchPanel.Size = new System.Drawing.Size(180, 60);
            this.activeSearchPanel.TabIndex = 0;
            this.activeSearchPanel.RunSearchWithDefEvent += this.ActiveSearchPanelOnRunSearchWithDefEvent;

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.ultraTabControl1);
            this.Controls.Add(this.ultraPanel1);
            this.Name = "RightPaneView";
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Text = "GarneRo";
            this.Location = new System.Drawing.Point(400, 400);
            this.Size = new System.Drawing.Size(1150, 550);
            this.Load += new System.EventHandler(this.RightPaneView_Load);
            this.ultraTabPageControl1.ResumeLayout(false);
            this.ultraTabPageControl2.ResumeLayout(false);
            this.ultraTabPageControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).EndInit();
            this.ultraTabControl1.ResumeLayout(false);
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            TopLevel = true;

        }

        #endregion

        private UltraPanel ultraPanel1;
        private UltraLabel contextPathLabel;
        private UltraTabControl ultraTabControl1;
        private UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private EmailTabView emailTabView;
        private DocumentTabView documentTabView1;
        private Infragistics.Win.Misc.UltraButton advanceSearch;
        private Infragistics.Win.Misc.UltraButton saveSearchButton;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
        private AllItemsTab allItemsTab1;
        private ActiveSearchPanelUndock activeSearchPanel;
    }
}
