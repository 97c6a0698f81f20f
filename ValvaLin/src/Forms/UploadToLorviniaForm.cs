/*
 * Lets the user review files dropped on a tree node, edit their titles in a grid, and upload them
 * as managed documents. SetFiles expands the dropped paths into UploadJob rows and records each
 * job's folder relative to the dropped item. The upload button then walks the jobs not yet
 * uploaded, finds or creates the matching folder through GetFolder, and uploads each file on a
 * worker thread. Jobs that fail stay unmarked, so a later click retries only those.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Garnero.Client.Common.Controls;
using ValvaLin.Model;
using ValvaLin.Model.Decorator;
using ValvaLin.Properties;
using TreeNode = Garnero.Services.ContextStore.TreeNode;

namespace ValvaLin.Forms
{
    /// <summary>
    /// Uploads files dropped on a tree node as managed documents into that folder. Files inside a
    /// dropped directory go into context folders of the same names, created below it (unless
    /// folder creation is disabled, then into the node itself). Titles can be edited first.
    /// </summary>
    public partial class UploadToLorviniaForm : BaseForm
    {
        private readonly TreeNode _destination;
        private readonly BindingList<UploadJob> _jobs = new BindingList<UploadJob>();
        /// <summary>
        /// Maps each job to the directory path between the dropped item's parent and the file; this
        /// is "" for a file dropped on its own.
        /// </summary>
        private readonly Dictionary<UploadJob, string> _relativeFolders = new Dictionary<UploadJob, string>();

        public UploadToLorviniaForm(TreeNode destination)
        {
            _destination = destination;
            InitializeComponent();
            FlatButtonStyler.Apply2013Style(uploadButton, closeButton);
            jobsGridView.AutoGenerateColumns = false;
            jobsGridView.DataSource = _jobs;
            destinationLabel.Text = string.IsNullOrEmpty(destination.ContainerId)
                ? "Files can only be uploaded into a workspace or folder."
                : "Upload to: " + (string.IsNullOrEmpty(destination.ContainerFolderPath) ? destination.Name : destination.ContainerFolderPath);
        }

        /// <summary>Queues the files, and the files below any directories, among the paths.</summary>
        public void SetFiles(string[] paths)
        {
            foreach (var path in paths)
            {
                if (Directory.Exists(path))
                {
                    // Trimming a trailing separator makes the parent of C:\Drop\Docs\ come out as
                    // C:\Drop, so the dropped directory's own name, Docs, becomes the first folder
                    // level.
                    var basePath = Path.GetDirectoryName(Path.GetFullPath(path).TrimEnd(Path.DirectorySeparatorChar));
                    foreach (var file in Directory.GetFiles(path, "*", SearchOption.AllDirectories).OrderBy(f => f))
                        AddJob(file, basePath);
                }
                else if (File.Exists(path))
                {
                    AddJob(path, Path.GetDirectoryName(Path.GetFullPath(path)));
                }
            }
            // Upload stays disabled when nothing was queued or when the destination is not a
            // workspace or folder.
            uploadButton.Enabled = _jobs.Count > 0 && !string.IsNullOrEmpty(_destination.ContainerId);
        }

        private void AddJob(string file, string basePath)
        {
            var job = new UploadJob(file, Path.GetFileNameWithoutExtension(file), basePath);
            // Example: the file C:\Drop\Docs\Sub\a.pdf with base C:\Drop leaves Docs\Sub\a.pdf,
            // whose directory is Docs\Sub; the file C:\Drop\a.pdf leaves a.pdf and so gives "".
            _relativeFolders[job] = Path.GetDirectoryName(Path.GetFullPath(file).Substring(basePath.Length).TrimStart(Path.DirectorySeparatorChar)) ?? "";
            _jobs.Add(job);
        }

        private async void uploadButton_Click(object sender, EventArgs e)
        {
            // Commits a title still being edited in the grid before the jobs are read. The buttons
            // are then disabled so that no second click starts while uploads are awaited.
            jobsGridView.EndEdit();
            uploadButton.Enabled = closeButton.Enabled = false;
            Cursor = Cursors.WaitCursor;
            // Caches folder nodes by relative path for this click, seeded with the destination
            // under "".
            var folders = new Dictionary<string, TreeNode> { { "", _destination } };
            var failed = 0;
            foreach (var job in _jobs.Where(j => !j.Success).ToList())
            {
                try
                {
                    // With folder creation disabled, every file goes straight into the
                    // destination.
                    var folder = GetFolder(folders, VelviZoConfig.DisableCreateDeteleFolder ? "" : _relativeFolders[job]);
                    var title = string.IsNullOrWhiteSpace(job.Title) ? Path.GetFileNameWithoutExtension(job.Path) : job.Title.Trim();
                    // GetFolder runs on the UI thread; only the file upload itself moves to a
                    // worker thread.
                    var uploaded = await Task.Run(() => new ManagedDocumentUploader(ThisAddIn.LorviniaSession, job.Path, folder, title).UploadFileToServer());
                    job.Success = uploaded != null && uploaded.Id != null;
                    if (!job.Success) failed++;
                }
                catch (Exception ex)
                {
                    Logging.Log.Error("Upload of " + job.Path + " failed", ex);
                    failed++;
                }
            }
            Cursor = Cursors.Default;
            closeButton.Enabled = true;
            uploadButton.Enabled = failed > 0;
            // More than one entry means GetFolder created folders, so the destination's subtree is
            // reloaded to show them.
            if (folders.Count > 1) ThisAddIn.ContextTreeModel.LoadAllNodes(_destination);
            MessageBox.Show(this, failed == 0 ? "All files were uploaded." : string.Format("{0} of {1} files could not be uploaded.", failed, _jobs.Count),
                Resources.VelviZoName, MessageBoxButtons.OK, failed == 0 ? MessageBoxIcon.Information : MessageBoxIcon.Warning);
        }

        /// <summary>The node of the folder at relativePath below the destination, created on first use.</summary>
        private TreeNode GetFolder(Dictionary<string, TreeNode> folders, string relativePath)
        {
            TreeNode node;
            if (folders.TryGetValue(relativePath, out node)) return node;
            // Resolving the parent first creates missing ancestors from the top down: Docs\Sub
            // looks up Docs, which looks up "" and finds the destination.
            var parent = GetFolder(folders, Path.GetDirectoryName(relativePath) ?? "");
            var name = Path.GetFileName(relativePath);
            var created = ThisAddIn.ContextTreeModel.CreateFolder(parent, name);
            // The new node copies the parent's context fields and extends its folder path, so
            // Reports plus \Docs gives Reports\Docs. When the parent has no path, the parent's
            // name is used instead.
            node = new TreeNode
            {
                Id = created.Id,
                Pid = parent.ContainerId,
                Type = "CONTEXT_FOLDER",
                Name = created.Name,
                ContainerId = created.Id,
                ContextContainerId = parent.ContextContainerId,
                ContextCode = parent.ContextCode,
                ContextName = parent.ContextName,
                ContainerFolderPath = (parent.ContainerFolderPath ?? parent.Name) + "\\" + created.Name,
                CanCreateArts = true,
                CanReadArts = true
            };
            folders[relativePath] = node;
            return node;
        }
    }
}
