namespace ValvaLin.Forms
{
    partial class AllItemsGridForm
    {
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.contextPathLabel = new System.Windows.Forms.Label();
            this.allItemsTab1 = new ValvaLin.UserControls.AllItemsTab();
            this.SuspendLayout();
            // 
            // contextPathLabel
            // 
            this.contextPathLabel.AutoEllipsis = true;
            this.contextPathLabel.BackColor = System.Drawing.Color.White;
            this.contextPathLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.contextPathLabel.Font = new System.Drawing.Font("Segoe UI Semilight", 12.75F);
            this.contextPathLabel.Name = "contextPathLabel";
            this.contextPathLabel.Size = new System.Drawing.Size(976, 38);
            this.contextPathLabel.TabIndex = 0;
            this.contextPathLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.contextPathLabel.UseMnemonic = false;
            // 
            // allItemsTab1
            // 
            this.allItemsTab1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.allItemsTab1.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.allItemsTab1.Name = "allItemsTab1";
            this.allItemsTab1.TabIndex = 1;
            // 
            // AllItemsGridForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(976, 480);
            this.Controls.Add(this.allItemsTab1);
            this.Controls.Add(this.contextPathLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.MinimizeBox = false;
            this.Name = "AllItemsGridForm";
            this.Text = "All Items";
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label contextPathLabel;
        private ValvaLin.UserControls.AllItemsTab allItemsTab1;
    }
}
