/*
 * Collects a folder name, recipients and a message for sharing the given tree node externally,
 * then closes and hands them to OneDriveUploader. The share button checks the node first, then the
 * folder name, then the parsed recipients. It shows the first problem in a warning and keeps the
 * dialog open. Upload failures are logged and reported after the dialog has gone.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Garnero.Client.Common.Controls;
using Garnero.Client.Common.Util;
using ValvaLin.One_Drive;
using ValvaLin.Properties;
using TreeNode = Garnero.Services.ContextStore.TreeNode;

namespace ValvaLin.Forms
{
    /// <summary>
    /// "Share Externally": copies a folder's emails and documents to a OneDrive folder and invites
    /// the given addresses to read it (OneDriveUploader).
    /// </summary>
    public partial class ShareExternally : BaseForm
    {
        private readonly TreeNode _treeNode;

        public ShareExternally(TreeNode treeNode)
        {
            _treeNode = treeNode;
            InitializeComponent();
            FlatButtonStyler.Apply2013Style(shareButton, cancelButton);
            // A null node leaves the box empty, and the share button then refuses with the
            // select-a-folder warning.
            folderNameTextBox.Text = treeNode?.Name;
        }

        /// <summary>The recipient addresses, split at commas, semicolons and white space.</summary>
        internal static string[] ParseRecipients(string text)
        {
            return text.Split(new[] { ',', ';', ' ', '\t', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
        }

        /// <summary>Null when folder name and recipients can be shared, otherwise the reason.</summary>
        internal static string CheckShare(string folderName, string[] recipients)
        {
            var problem = NewFolder.CheckFolderName(folderName);
            // The folder name is checked first, so when both inputs are wrong only the folder-name
            // problem is reported.
            return problem != null ? "Folder name: " + problem : CheckRecipients(recipients);
        }

        /// <summary>Null when there is at least one recipient and all are email addresses.</summary>
        internal static string CheckRecipients(string[] recipients)
        {
            if (recipients.Length == 0) return "Please enter at least one recipient.";
            // Only the first invalid address is named in the message, even when several are wrong.
            var bad = recipients.FirstOrDefault(r => !Validation.TestEmailRegex(r));
            return bad == null ? null : string.Format("\"{0}\" is not a valid email address.", bad);
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        private async void shareButton_Click(object sender, EventArgs e)
        {
            if (_treeNode == null || string.IsNullOrEmpty(_treeNode.ContainerId))
            {
                MessageBox.Show(this, "Please select a folder to share.", Resources.VelviZoName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            var folderName = folderNameTextBox.Text.Trim();
            var recipients = ParseRecipients(recipientsTextBox.Text);
            var problem = CheckShare(folderName, recipients);
            if (problem != null)
            {
                MessageBox.Show(this, problem, Resources.VelviZoName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            var message = messageTextBox.Text;
            // Every input is read above this point, before the dialog closes, and the upload
            // continues after the dialog is gone.
            Close();
            try
            {
                await new OneDriveUploader(_treeNode, folderName, recipients, message).UploadFolderToOneDrive();
            }
            catch (Exception ex)
            {
                // The handler is async void, so this catch keeps upload failures from escaping
                // into the UI message loop. The message box has no owner because the form is
                // already closed.
                Logging.Log.Error("Error while sharing folder externally", ex);
                MessageBox.Show("The folder could not be shared: " + ex.Message, Resources.VelviZoName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
