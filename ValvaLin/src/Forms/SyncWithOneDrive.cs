using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using ValvaLin.One_Drive;
using ValvaLin.Properties;

namespace ValvaLin
{
    /// <summary>
    /// "Sync with One drive..": after the user confirms, copies every private workspace under the
    /// clicked label node, with its folders, emails and documents, to the user's OneDrive
    /// (OneDriveUploaderForPrivateWorkSpace). Nobody else is invited.
    /// </summary>
    public class SyncWithOneDrive
    {
        public SyncWithOneDrive(TreeNode privateWorkspacesNode)
        {
            if (privateWorkspacesNode.Nodes.Count == 0)
            {
                MessageBox.Show("There are no private workspaces to sync.", Resources.VelviZoName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (MessageBox.Show(string.Format("Sync {0} private workspace(s) with your OneDrive?", privateWorkspacesNode.Nodes.Count),
                    Resources.VelviZoName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            SyncTask = Run(privateWorkspacesNode);
        }

        /// <summary>The running sync, or null when the user declined.</summary>
        public Task SyncTask { get; private set; }

        private static async Task Run(TreeNode node)
        {
            try
            {
                await new OneDriveUploaderForPrivateWorkSpace(node.Nodes, node.Text, new string[0], "").UploadFolderToOneDrivePersonalWorkSpace();
            }
            catch (Exception ex)
            {
                Logging.Log.Error("Sync with OneDrive failed", ex);
                MessageBox.Show("Sync with OneDrive failed: " + ex.Message, Resources.VelviZoName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
