namespace ValvaLin.UserControls
{
    partial class ContextTreeUC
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.contextTreeView = new System.Windows.Forms.TreeView();
            this.SuspendLayout();
            // 
            // contextTreeView
            // 
            this.contextTreeView.CheckBoxes = true;
            this.contextTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.contextTreeView.HideSelection = false;
            this.contextTreeView.Name = "contextTreeView";
            this.contextTreeView.TabIndex = 1;
            this.contextTreeView.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.contextTreeView_BeforeExpand);
            this.contextTreeView.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.contextTreeView_NodeMouseDoubleClick);
            // 
            // ContextTreeUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.contextTreeView);
            this.Name = "ContextTreeUC";
            this.Size = new System.Drawing.Size(480, 385);
            this.ResumeLayout(false);
        }

        #endregion

        protected System.Windows.Forms.TreeView contextTreeView;
    }
}
