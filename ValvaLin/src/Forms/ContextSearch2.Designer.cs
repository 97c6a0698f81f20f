namespace ValvaLin.Forms
{
  partial class ContextSearch2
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
      Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
      Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ContextSearch2));
      this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
      this.contextSearchUserControl = new ValvaLin.UserControls.SearchForContextUC();
      this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
      this.subGroupResultsTreeUserControl = new ValvaLin.UserControls.SubGroupContextTreeUC();
      this.subGroupSearchUserControl = new ValvaLin.UserControls.SubGroupSearchUc();
      this.ultraTabControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
      this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
      this.ultraTabPageControl1.SuspendLayout();
      this.ultraTabPageControl2.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).BeginInit();
      this.ultraTabControl1.SuspendLayout();
      this.SuspendLayout();
      // 
      // ultraTabPageControl1
      // 
      this.ultraTabPageControl1.Controls.Add(this.contextSearchUserControl);
      this.ultraTabPageControl1.Location = new System.Drawing.Point(-10000, -10000);
      this.ultraTabPageControl1.Name = "ultraTabPageControl1";
      this.ultraTabPageControl1.Size = new System.Drawing.Size(480, 385);
      // 
      // contextSearchUserControl
      // 
      this.contextSearchUserControl.Dock = System.Windows.Forms.DockStyle.Fill;
      this.contextSearchUserControl.Location = new System.Drawing.Point(0, 0);
      this.contextSearchUserControl.Margin = new System.Windows.Forms.Padding(4);
      this.contextSearchUserControl.Name = "contextSearchUserControl";
      this.contextSearchUserControl.Padding = new System.Windows.Forms.Padding(4);
      this.contextSearchUserControl.ShowContextsOnly = false;
      this.contextSearchUserControl.Size = new System.Drawing.Size(480, 385);
      this.contextSearchUserControl.TabIndex = 1;
      // 
      // ultraTabPageControl2
      // 
      this.ultraTabPageControl2.Controls.Add(this.subGroupSearchUserControl);
      this.ultraTabPageControl2.Controls.Add(this.subGroupResultsTreeUserControl);
      this.ultraTabPageControl2.Location = new System.Drawing.Point(1, 24);
      this.ultraTabPageControl2.Name = "ultraTabPageControl2";
      this.ultraTabPageControl2.Size = new System.Drawing.Size(480, 385);
      // 
      // subGroupResultsTreeUserControl
      // 
      this.subGroupResultsTreeUserControl.Dock = System.Windows.Forms.DockStyle.Fill;
      this.subGroupResultsTreeUserControl.Location = new System.Drawing.Point(0, 0);
      this.subGroupResultsTreeUserControl.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.subGroupResultsTreeUserControl.Name = "subGroupResultsTreeUserControl";
      this.subGroupResultsTreeUserControl.ShowContextsOnly = false;
      this.subGroupResultsTreeUserControl.Size = new System.Drawing.Size(480, 385);
      this.subGroupResultsTreeUserControl.TabIndex = 2;
      // 
      // subGroupSearchUserControl
      // 
      this.subGroupSearchUserControl.Dock = System.Windows.Forms.DockStyle.Fill;
      this.subGroupSearchUserControl.Location = new System.Drawing.Point(0, 0);
      this.subGroupSearchUserControl.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.subGroupSearchUserControl.Name = "subGroupSearchUserControl";
      this.subGroupSearchUserControl.Padding = new System.Windows.Forms.Padding(4);
      this.subGroupSearchUserControl.SelectedTreeNode = null;
      this.subGroupSearchUserControl.Size = new System.Drawing.Size(480, 385);
      this.subGroupSearchUserControl.TabIndex = 1;
      // 
      // ultraTabControl1
      // 
      this.ultraTabControl1.Controls.Add(this.ultraTabSharedControlsPage1);
      this.ultraTabControl1.Controls.Add(this.ultraTabPageControl1);
      this.ultraTabControl1.Controls.Add(this.ultraTabPageControl2);
      this.ultraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.ultraTabControl1.Location = new System.Drawing.Point(0, 0);
      this.ultraTabControl1.Name = "ultraTabControl1";
      this.ultraTabControl1.SharedControlsPage = this.ultraTabSharedControlsPage1;
      this.ultraTabControl1.Size = new System.Drawing.Size(484, 412);
      this.ultraTabControl1.StyleLibraryName = "LargeTabs";
      this.ultraTabControl1.TabIndex = 1;
      ultraTab1.TabPage = this.ultraTabPageControl1;
      ultraTab1.Text = "Workspaces";
      ultraTab2.TabPage = this.ultraTabPageControl2;
      ultraTab2.Text = "Workspace Collections";
      this.ultraTabControl1.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2});
      this.ultraTabControl1.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.ultraTabControl1_SelectedTabChanged);
      // 
      // ultraTabSharedControlsPage1
      // 
      this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
      this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
      this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(480, 385);
      // 
      // ContextSearch2
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(484, 412);
      this.Controls.Add(this.ultraTabControl1);
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.MinimumSize = new System.Drawing.Size(301, 292);
      this.Name = "ContextSearch2";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Find Workspaces";
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnFormClosing);
      this.Load += new System.EventHandler(this.ContextSearch2_Load);
      this.ultraTabPageControl1.ResumeLayout(false);
      this.ultraTabPageControl2.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).EndInit();
      this.ultraTabControl1.ResumeLayout(false);
      this.ResumeLayout(false);

    }

    #endregion

    private Infragistics.Win.UltraWinTabControl.UltraTabControl ultraTabControl1;
    private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
    private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
    private ValvaLin.UserControls.SearchForContextUC contextSearchUserControl;
    private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
    private ValvaLin.UserControls.SubGroupContextTreeUC subGroupResultsTreeUserControl;
    private ValvaLin.UserControls.SubGroupSearchUc subGroupSearchUserControl;
  }
}
