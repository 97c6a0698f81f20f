namespace ValvaLin.UserControls
{
    partial class ContainerLabel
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
            this.components = new System.ComponentModel.Container();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.filedPic = new System.Windows.Forms.PictureBox();
            this.label = new System.Windows.Forms.Label();
            this.deletePic = new System.Windows.Forms.PictureBox();
            this.Failed = new System.Windows.Forms.PictureBox();
            this.light = new System.Windows.Forms.PictureBox();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.filedPic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deletePic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Failed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.light)).BeginInit();
            this.SuspendLayout();
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.Controls.Add(this.filedPic);
            this.flowLayoutPanel1.Controls.Add(this.label);
            this.flowLayoutPanel1.Controls.Add(this.deletePic);
            this.flowLayoutPanel1.Controls.Add(this.Failed);
            this.flowLayoutPanel1.Controls.Add(this.light);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(2, 2);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(172, 22);
            this.flowLayoutPanel1.TabIndex = 5;
            // 
            // filedPic
            // 
            this.filedPic.Image = IconResources.icon_16_ok;
            this.filedPic.Location = new System.Drawing.Point(3, 3);
            this.filedPic.Name = "filedPic";
            this.filedPic.Size = new System.Drawing.Size(16, 16);
            this.filedPic.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.filedPic.TabIndex = 0;
            this.filedPic.TabStop = false;
            // 
            // label
            // 
            this.label.AutoSize = true;
            this.label.Location = new System.Drawing.Point(25, 0);
            this.label.Name = "label";
            this.label.Padding = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.label.Size = new System.Drawing.Size(76, 16);
            this.label.TabIndex = 2;
            this.label.Text = "<Not Filed>";
            this.label.Click += new System.EventHandler(this.label_Click);
            this.label.MouseLeave += new System.EventHandler(this.label_MouseLeave);
            this.label.MouseHover += new System.EventHandler(this.label_MouseHover);
            // 
            // deletePic
            // 
            this.deletePic.Image = IconResources.icon_16_error;
            this.deletePic.Location = new System.Drawing.Point(107, 3);
            this.deletePic.Name = "deletePic";
            this.deletePic.Size = new System.Drawing.Size(16, 16);
            this.deletePic.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.deletePic.TabIndex = 3;
            this.deletePic.TabStop = false;
            this.deletePic.Click += new System.EventHandler(this.deletePic_Click);
            this.deletePic.MouseEnter += new System.EventHandler(this.deletePic_MouseEnter);
            this.deletePic.MouseLeave += new System.EventHandler(this.deletePic_MouseLeave);
            // 
            // Failed
            // 
            this.Failed.Image = IconResources.icon_16_error;
            this.Failed.Location = new System.Drawing.Point(129, 3);
            this.Failed.Name = "Failed";
            this.Failed.Size = new System.Drawing.Size(18, 16);
            this.Failed.TabIndex = 4;
            this.Failed.TabStop = false;
            // 
            // light
            // 
            this.light.Image = IconResources.icon_16_light_on;
            this.light.Location = new System.Drawing.Point(153, 3);
            this.light.Name = "light";
            this.light.Size = new System.Drawing.Size(16, 16);
            this.light.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.light.TabIndex = 5;
            this.light.TabStop = false;
            this.light.Click += new System.EventHandler(this.light_Click);
            // 
            // ContainerLabel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.flowLayoutPanel1);
            this.Name = "ContainerLabel";
            this.Padding = new System.Windows.Forms.Padding(2);
            this.Size = new System.Drawing.Size(176, 26);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.ContainerLabel_Paint);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.filedPic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deletePic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Failed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.light)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox filedPic;
        private System.Windows.Forms.Label label;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.PictureBox deletePic;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.PictureBox Failed;
        private System.Windows.Forms.PictureBox light;
    }
}
