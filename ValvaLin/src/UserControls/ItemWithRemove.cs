using System;
using System.Windows.Forms;

namespace ValvaLin.UserControls
{
    /// <summary>
    /// A label with a remove button, as used for the folders and collections in the advanced
    /// search scope; the button raises RemoveItem with the key given to SetDisplay.
    /// </summary>
    public class ItemWithRemove : UserControl
    {
        private string _key;
        public event Action<string> RemoveItem;

        public ItemWithRemove()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The key is what RemoveItem hands back, while the text is for display. The tooltip
        /// repeats the text because the label cuts long text short with an ellipsis.
        /// </summary>
        public void SetDisplay(string key, string text)
        {
            _key = key;
            itemLabel.Text = text;
            toolTip1.SetToolTip(itemLabel, text);
        }

        private void removeButton_Click(object sender, EventArgs e)
        {
            RemoveItem?.Invoke(_key);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.itemLabel = new System.Windows.Forms.Label();
            this.removeButton = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // itemLabel
            // 
            this.itemLabel.AutoEllipsis = true;
            this.itemLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.itemLabel.Name = "itemLabel";
            this.itemLabel.TabIndex = 0;
            this.itemLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.itemLabel.UseMnemonic = false;
            // 
            // removeButton
            // 
            this.removeButton.Dock = System.Windows.Forms.DockStyle.Right;
            this.removeButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.removeButton.FlatAppearance.BorderSize = 0;
            this.removeButton.Text = "x";
            this.removeButton.Name = "removeButton";
            this.removeButton.Size = new System.Drawing.Size(22, 22);
            this.removeButton.TabIndex = 1;
            this.toolTip1.SetToolTip(this.removeButton, "Remove");
            this.removeButton.Click += new System.EventHandler(this.removeButton_Click);
            // 
            // ItemWithRemove
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.itemLabel);
            this.Controls.Add(this.removeButton);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "ItemWithRemove";
            this.Size = new System.Drawing.Size(260, 22);
            this.ResumeLayout(false);
        }

        private System.ComponentModel.IContainer components;
        private Label itemLabel;
        private Button removeButton;
        private ToolTip toolTip1;
    }
}
