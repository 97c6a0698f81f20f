/*
 * Lets the user choose a target folder and export options for ExportTreeNode, then runs
 * ArtifactExporter off the UI thread. Load decides whether export is allowed at all. The click
 * handler validates the input, locks the buttons, exports inside Task.Run and reports the
 * completed and failed counts. The buttons are unlocked again in every outcome.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Garnero.Client.Common.Controls;
using ValvaLin.Export;
using ValvaLin.Properties;
using TreeNode = Garnero.Services.ContextStore.TreeNode;

namespace ValvaLin.Forms.Export_Wizard
{
    /// <summary>
    /// Exports a workspace or folder to disk through ArtifactExporter (TreeStructureReader,
    /// JobBuilder, DownloadManager): its documents and emails go into a dated folder under the
    /// chosen target, as files or as .kmr links.
    /// </summary>
    public partial class ExportWizard : BaseForm
    {
        public ExportWizard()
        {
            InitializeComponent();
            FlatButtonStyler.Apply2013Style(browseButton, exportButton, closeButton);
            // The items are the enum's values, which lets the click handler cast SelectedItem back
            // to FileNameType.
            fileNameComboBox.DataSource = Enum.GetValues(typeof(ArtifactExporter.FileNameType));
            // The configured downloads folder is the default target.
            targetTextBox.Text = VelviZoConfig.GarneRoDownloads;
        }

        /// <summary>The workspace or folder to export.</summary>
        public TreeNode ExportTreeNode { get; set; }

        private void ExportWizard_Load(object sender, EventArgs e)
        {
            // Shows the folder path when the node has one, otherwise the node's name.
            sourceLabel.Text = ExportTreeNode == null ? "Nothing selected"
                : "Export: " + (string.IsNullOrEmpty(ExportTreeNode.ContainerFolderPath) ? ExportTreeNode.Name : ExportTreeNode.ContainerFolderPath);
            // Export is allowed only for a node with a ContainerId. The click handler reads
            // ExportTreeNode.ContainerId without another check.
            exportButton.Enabled = ExportTreeNode != null && !string.IsNullOrEmpty(ExportTreeNode.ContainerId);
        }

        private void browseButton_Click(object sender, EventArgs e)
        {
            using (var dialog = new FolderBrowserDialog { SelectedPath = targetTextBox.Text, ShowNewFolderButton = true })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK) targetTextBox.Text = dialog.SelectedPath;
            }
        }

        private async void exportButton_Click(object sender, EventArgs e)
        {
            var target = targetTextBox.Text.Trim();
            // Because the text is trimmed, a target of only spaces counts as empty. At least one
            // of documents or emails must be ticked.
            if (target.Length == 0 || (!includeDocumentsCheckBox.Checked && !includeEmailsCheckBox.Checked))
            {
                MessageBox.Show(this, "Choose a target folder and at least one kind of item.", Resources.VelviZoName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Read on the UI thread before the work moves to the thread pool.
            var containerId = ExportTreeNode.ContainerId;
            // Both buttons stay disabled while the export runs, so it cannot be started twice or
            // closed midway. The finally block re-enables them.
            exportButton.Enabled = closeButton.Enabled = false;
            statusLabel.Text = "Exporting...";
            try
            {
                var exporter = new ArtifactExporter(ThisAddIn.LorviniaSession)
                {
                    IncludeChildFolders = subFoldersCheckBox.Checked,
                    IncludeDocuments = includeDocumentsCheckBox.Checked,
                    IncludeEmails = includeEmailsCheckBox.Checked,
                    IncludeVersions = includeVersionsCheckBox.Checked,
                    LinksOnly = linksOnlyCheckBox.Checked,
                    NameType = (ArtifactExporter.FileNameType)fileNameComboBox.SelectedItem
                };
                // The export and the counting run on a worker thread. After the await, the code
                // resumes on the UI thread to update the controls.
                var result = await Task.Run(() =>
                {
                    // Creates the target folder if it does not exist.
                    Directory.CreateDirectory(target);
                    exporter.Export(containerId, target);
                    // A null RootFolder makes the folder shown the target itself.
                    return new { Folder = Path.Combine(target, exporter.RootFolder ?? ""), Done = exporter.Completed.Count(), Errors = exporter.Errors.Count() };
                });
                statusLabel.Text = string.Format("{0} items exported, {1} failed.", result.Done, result.Errors);
                // With 12 done and 2 errors, the message reads "12 items exported to", then the
                // folder, then "2 items could not be exported.", with a warning icon.
                MessageBox.Show(this, string.Format("{0} items exported to\n{1}{2}", result.Done, result.Folder,
                    result.Errors > 0 ? string.Format("\n{0} items could not be exported.", result.Errors) : ""),
                    Resources.VelviZoName, MessageBoxButtons.OK, result.Errors > 0 ? MessageBoxIcon.Warning : MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                // A failure anywhere in the export, including creating the folder, ends up here.
                Logging.Log.Error("Export failed", ex);
                statusLabel.Text = "Export failed.";
                MessageBox.Show(this, ex.Message, Resources.VelviZoName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                exportButton.Enabled = closeButton.Enabled = true;
            }
        }
    }
}
