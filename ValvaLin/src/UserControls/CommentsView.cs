/*
 * Lists the comments of one managed document artifact, newest first, and lets the user add or
 * delete them through the session's main service. SetComments stores the artifact in
 * _currentManagedDocArtifact and rebuilds the table through MaybeInvoke. The add and delete
 * handlers both work on that stored artifact. Neither handler redraws the table; each raises
 * OnCommentUpdate with the changed artifact, and any redraw depends on what the handler does.
 */
using System;
using System.Windows.Forms;
using Garnero.Client.Common.Controls;
using Garnero.Services.ContextStore;
using ValvaLin.Forms;
using ValvaLin.Extensions;
using System.Linq;
using Comment = Garnero.Services.ContextStore.Comment;

namespace ValvaLin.UserControls
{
    /// <summary>
    /// Shows the comments of one managed document artifact and reports changes through
    /// OnCommentUpdate.
    /// </summary>
    public class CommentsView : UserControl
    {
        /// <summary>
        /// Set by SetComments, even to null. When it is null the add button is disabled, so
        /// addComment_Click cannot run without an artifact.
        /// </summary>
        private ManagedDocArtifact _currentManagedDocArtifact;
        /// <summary>
        /// After a delete it carries the stored artifact with the comment filtered out locally.
        /// After an add it carries a copy fetched again from the server.
        /// </summary>
        public event Action<ManagedDocArtifact> OnCommentUpdate;

        public CommentsView()
        {
            InitializeComponent();
            FlatButtonStyler.Apply2013Style(addComment);
            // The designer's two 50% columns and preset rows are replaced by one full-width column
            // with no rows, so each added control takes a new row.
            tableLayoutPanel1.ColumnStyles.Clear();
            // The column is set to 100% so each comment control spans the full width of the panel.
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            tableLayoutPanel1.RowStyles.Clear();
            tableLayoutPanel1.RowCount = 0;
        }

        /// <summary>
        /// Each call clears every row and adds them again, so calling it twice with the same
        /// artifact does not duplicate comments.
        /// </summary>
        public void SetComments(ManagedDocArtifact managedDocArtifact)
        {
            _currentManagedDocArtifact = managedDocArtifact;
            tableLayoutPanel1.MaybeInvoke(()=>
            {
            tableLayoutPanel1.Controls.Clear();
            addComment.Enabled = managedDocArtifact != null;
            if (managedDocArtifact?.Comments != null)
            {
                // Newest first, by CDate.
                var seq = managedDocArtifact.Comments.OrderByDescending(c => c.CDate);
                foreach (var comment in seq)
                {
                    var commentControl = new CommentControl();
                    commentControl.Dock = DockStyle.Top;
                    // Delete is offered to the comment's author or to an admin.
                    bool delete = comment.Author.Id == ThisAddIn.CurrentUser.Id || Globals.ThisAddIn.IsAdmin;
                    commentControl.SetComment(comment, delete);
                    // Each control's DeleteAction is routed to OnDelete, which removes comments
                    // from the stored artifact rather than from the control.
                    commentControl.DeleteAction += OnDelete;
                    tableLayoutPanel1.Controls.Add(commentControl);
                }
            }
            else
            {
                // Only no document or a null Comments shows this label; an empty array shows an empty list.
                var l = new Label() { Text = "No Comments" };
                tableLayoutPanel1.Controls.Add(l);
            }

            });
        }

        /// <summary>
        /// Deletes on the server first, then drops the comment locally by Id. The list on screen is
        /// not rebuilt here; that is left to whoever handles OnCommentUpdate.
        /// </summary>
        private void OnDelete(Comment comment)
        {
            var commentsToDelete = new LorviniaObjectList { comment };
            ThisAddIn.LorviniaSession.MainService.DeleteLorviniaObjects(commentsToDelete);
            // Every local entry with the deleted Id is dropped. With comments 1, 2 and 3, deleting
            // 2 leaves 1 and 3.
            var managedDocArtifactCommemts = _currentManagedDocArtifact.Comments.Where(c=>c.Id !=comment.Id);
            _currentManagedDocArtifact.Comments = managedDocArtifactCommemts.ToArray();
            if (OnCommentUpdate != null) OnCommentUpdate(_currentManagedDocArtifact);
        }


        private void addComment_Click(object sender, EventArgs e)
        {
            // Forms.Comment is the input dialog. The Comment alias at the top refers to the
            // service's comment type.
            var comment = new Forms.Comment();
            var result = comment.ShowDialog();
            // Cancel or empty text creates nothing.
            if (result == DialogResult.OK && !string.IsNullOrEmpty(comment.CommentText))
            {
                // The new comment sets only LorviniaObjectId, taken from the stored artifact, and
                // Body, taken from the dialog text.
                ThisAddIn.LorviniaSession.MainService.CreateComments(new CommentList { new Comment { LorviniaObjectId = _currentManagedDocArtifact.Id, Body = comment.CommentText } });
                // The artifact is fetched again so the handler receives the server's copy with the
                // new comment. _currentManagedDocArtifact changes only when SetComments is called.
                var refreshedArtifact = ThisAddIn.LorviniaSession.MainService.GetManagedDocArtifact(_currentManagedDocArtifact.Id);
                if (OnCommentUpdate != null)
                {
                    OnCommentUpdate(refreshedArtifact);
                }
            }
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.addComment = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.addComment);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(594, 40);
            this.panel1.TabIndex = 1;
            // 
            // addComment
            // 
            this.addComment.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.addComment.AutoSize = true;
            this.addComment.Image = IconResources.icon_16_comment_add;
            this.addComment.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.addComment.Location = new System.Drawing.Point(479, 6);
            this.addComment.Name = "addComment";
            this.addComment.Size = new System.Drawing.Size(99, 23);
            this.addComment.TabIndex = 0;
            this.addComment.Text = "Add Com&ment";
            this.addComment.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip1.SetToolTip(this.addComment, "Add Comment");
            this.addComment.UseVisualStyleBackColor = true;
            this.addComment.Click += new System.EventHandler(this.addComment_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoScroll = true;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 40);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(594, 245);
            this.tableLayoutPanel1.TabIndex = 2;
            // 
            // CommentsView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.panel1);
            this.Name = "CommentsView";
            this.Size = new System.Drawing.Size(594, 285);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.ComponentModel.IContainer components;
        private Panel panel1;
        private Button addComment;
        private ToolTip toolTip1;
        private TableLayoutPanel tableLayoutPanel1;
    }
}
