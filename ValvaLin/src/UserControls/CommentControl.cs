using System;
using System.Windows.Forms;
using Comment = Garnero.Services.ContextStore.Comment;

namespace ValvaLin.UserControls
{
    /// <summary>
    /// One comment in CommentsView: author, date and text, with a Delete link when the viewer may
    /// delete it. The link raises DeleteAction with the comment.
    /// </summary>
    public class CommentControl : UserControl
    {
        private Comment _comment;
        public event Action<Comment> DeleteAction;

        public CommentControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Keeps the comment so the Delete link can raise it later. canDelete only shows or hides
        /// the link and does not check permission itself.
        /// </summary>
        public void SetComment(Comment comment, bool canDelete)
        {
            _comment = comment;
            // The name falls back to LogonId when DisplayName is null. With no Author, only the
            // date shows. CDate is turned into local time before the "g" (short date and time)
            // format is applied.
            headerLabel.Text = string.Format("{0}  {1:g}", comment.Author?.DisplayName ?? comment.Author?.LogonId, comment.CDate.ToLocalTime());
            bodyLabel.Text = comment.Body;
            deleteLinkLabel.Visible = canDelete;
        }

        private void deleteLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            DeleteAction?.Invoke(_comment);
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
            this.headerLabel = new System.Windows.Forms.Label();
            this.deleteLinkLabel = new System.Windows.Forms.LinkLabel();
            this.bodyLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // headerLabel
            // 
            this.headerLabel.AutoSize = true;
            this.headerLabel.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold);
            this.headerLabel.Location = new System.Drawing.Point(3, 3);
            this.headerLabel.Name = "headerLabel";
            this.headerLabel.TabIndex = 0;
            // 
            // deleteLinkLabel
            // 
            this.deleteLinkLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.deleteLinkLabel.AutoSize = true;
            this.deleteLinkLabel.Location = new System.Drawing.Point(340, 3);
            this.deleteLinkLabel.Name = "deleteLinkLabel";
            this.deleteLinkLabel.TabIndex = 1;
            this.deleteLinkLabel.TabStop = true;
            this.deleteLinkLabel.Text = "Delete";
            this.deleteLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.deleteLinkLabel_LinkClicked);
            // 
            // bodyLabel
            // 
            this.bodyLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.bodyLabel.Location = new System.Drawing.Point(3, 22);
            this.bodyLabel.Name = "bodyLabel";
            this.bodyLabel.Size = new System.Drawing.Size(374, 38);
            this.bodyLabel.TabIndex = 2;
            this.bodyLabel.UseMnemonic = false;
            // 
            // CommentControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.bodyLabel);
            this.Controls.Add(this.deleteLinkLabel);
            this.Controls.Add(this.headerLabel);
            this.Name = "CommentControl";
            this.Size = new System.Drawing.Size(380, 62);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.ComponentModel.IContainer components = null;
        private Label headerLabel;
        private LinkLabel deleteLinkLabel;
        private Label bodyLabel;
    }
}
