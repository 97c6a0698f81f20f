/*
 * Mirrors containers from a private workspace tree into the signed-in user's OneDrive and shares
 * the resulting folders by email invitation. For each selected node,
 * UploadFolderToOneDrivePersonalWorkSpace reads the node's container structure. For each container
 * it either creates the folder path and uploads every email (as .eml) and managed document, or,
 * when the folder already exists, uploads only files whose names are not already there. Each
 * upload downloads the artifact to a temp file, then pushes it to OneDrive through an upload
 * session in slices. The helpers read the shared fields _folderName and _treeNode rather than
 * parameters, so the loop sets them before starting work and awaits every upload before moving to
 * the next container.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using ZetaLongPaths;
using System.Windows.Forms;
using ValvaLin.Export;
using Garnero.Services.ContextStore;
using Microsoft.Graph;
using TreeNode = Garnero.Services.ContextStore.TreeNode;

namespace ValvaLin.One_Drive
{
    internal class OneDriveUploaderForPrivateWorkSpace
    {
        /// <summary>
        /// Current target folder path; reassigned per container in the upload loop and read later
        /// by the existence check, the upload path and the invitation.
        /// </summary>
        private string _folderName;
        private string[] _recipientEmails;
        /// <summary>
        /// Holds upload tasks for both emails and documents; the two queueing methods add to it
        /// from thread-pool threads under a lock on the list itself, and it is awaited as a batch
        /// before permissions are granted.
        /// </summary>
        private readonly List<Task> _emailUploadTasks = new List<Task>();
        private readonly string _message = "";
        /// <summary>
        /// Container currently being processed; the queueing methods read its ContainerId when they
        /// run.
        /// </summary>
        private TreeNode _treeNode;
        private readonly TreeNodeCollection _PrivateTreeNodes;
        public ILorviniaSession _session;
        private string dmsIdentifier = "ONEDRIVE";

        /// <summary>
        /// Sets up for a single node; this constructor does not assign _PrivateTreeNodes, which the
        /// upload method iterates.
        /// </summary>
        public OneDriveUploaderForPrivateWorkSpace(TreeNode treeNode, string folderName, string[] recipientEmails,
            string message)
        {
            _treeNode = treeNode;
            _folderName = folderName;
            _recipientEmails = recipientEmails;
            _message = message;
        }
        /// <summary>
        /// Sets up for a set of WinForms tree nodes whose Tag holds the context-store TreeNode used
        /// to find each container.
        /// </summary>
        public OneDriveUploaderForPrivateWorkSpace(TreeNodeCollection privateTreeNodes, string folderName, string[] recipientEmails,
          string message)
        {
                _PrivateTreeNodes= privateTreeNodes;
                _folderName = folderName;
                _recipientEmails = recipientEmails;
                _message = message;           
        }

        public async Task UploadFolderToOneDrivePersonalWorkSpace()
        {
            try
            {
                for (int i = 0; i < _PrivateTreeNodes.Count; i++)
                {
                    System.Windows.Forms.TreeNode node = _PrivateTreeNodes[i];
                    // The Tag carries the context-store node, and its ContainerId is the root
                    // handed to the structure reader, whose TreeNodes are enumerated after
                    // GetStructures has run.
                    TreeNode _node = (TreeNode)node.Tag;           
                        _session = ThisAddIn.LorviniaSession;
                        TreeStructureReader structureReader =
                            new TreeStructureReader(_session.MainService, _node.ContainerId, true);
                    
                        structureReader.GetStructures();
                    
                    try
                    {
                foreach (TreeNode treeNode in structureReader.TreeNodes)
                    {
                        // Assigned before CheckIfFolderExists because that method reads
                        // _folderName, not a parameter.
                        _folderName = treeNode.ContainerFolderPath.Trim();
                        var folderExists = await CheckIfFolderExists();
                        _treeNode = treeNode;
                        // Null means the lookup failed for any reason, so this branch builds the
                        // whole path and uploads everything in the container.
                        if (folderExists == null)
                        {
                            // Creates each missing segment of the path in order so the uploads
                            // below have a parent folder.
                            await Task.WhenAll(CreateFolder(_folderName, _treeNode));
                            // Get all email and document artifact
                            var getAndUploadEmailArtifactsTask = GetAndUploadEmailArtifactsFromKMPrivateWorkspace();
                            // Email and document listings run concurrently; each only queues
                            // upload tasks into _emailUploadTasks rather than awaiting them.
                            var getAndUploadManagedDocArtifactsTask = GetAndUploadManagedDocArtifactsFromKMPrivateWorkspace();

                            // Waiting for both queueing methods first ensures the list is complete
                            // before it is awaited as a whole.
                            await Task.WhenAll(getAndUploadEmailArtifactsTask, getAndUploadManagedDocArtifactsTask);
                            await Task.WhenAll(_emailUploadTasks);
                            // Only add the permission if all the file transfer has been completed.
                            await AddPermissionToFolder();
                        }
                        else
                        {
                            GraphServiceClient graphClient = await AuthenticationHelper.GetOneDriveClient();

                            var driveItems = await graphClient.Me.Drive.Root.ItemWithPath(_folderName)
                                .Children.Request().GetAsync();
                            // Only the first page of children returned by Graph is compared
                            // against below.
                            IList<DriveItem> existingFilesInONedrive = driveItems.CurrentPage;

                            // Uploading the files which are not uploaded to one drive.
                            var emailArtifactsFromContainer =
                                ThisAddIn.LorviniaSession.MainService.GetEmailArtifactsFromContainer(this._treeNode.ContainerId);

                            foreach (EmailArtifact artifact in emailArtifactsFromContainer)
                            {
                                string filename = artifact.Subject + ".eml";
                                // This sanitizing matches the queueing methods, so uploaded files
                                // are recognised by name; for example subject "Re: plan" becomes
                                // "Re plan.eml".
                                string fileName = string.Join("",
                                    filename.Split(Path.GetInvalidFileNameChars()));
                                bool isPresent = false;
                                // Exact, case-sensitive comparison against every existing item
                                // name; a match anywhere marks the artifact as already uploaded.
                                foreach (var item in existingFilesInONedrive)
                                {
                                    if (fileName == item.Name)
                                    {
                                        isPresent = true;
                                    }
                                }
                                if (!isPresent)
                                {
                                    // Added without a lock because neither queueing method is
                                    // running in this branch.
                                    _emailUploadTasks.Add(HandleArtifactUpload(artifact, fileName));
                                }
                            }
                            var managedFilesFromContainer =
                                ThisAddIn.LorviniaSession.MainService.GetManagedDocArtifactsFromContainer(
                                    this._treeNode.ContainerId);
                            foreach (ManagedDocArtifact artifact in managedFilesFromContainer)
                            {
                                string filename = artifact.Filename;
                                string fileName = string.Join("",
                                    filename.Split(Path.GetInvalidFileNameChars()));
                                bool isPresent = false;
                                foreach (var item in existingFilesInONedrive)
                                {
                                    if (fileName == item.Name)
                                    {
                                        isPresent = true;
                                    }
                                }
                                if (!isPresent)
                                {
                                    _emailUploadTasks.Add(HandleArtifactUpload(artifact, fileName));
                                }
                            }
                            if (_emailUploadTasks.Count > 0)
                            {
                                await Task.WhenAll(_emailUploadTasks);
                            }

                            // The invitation is sent again even when nothing new was uploaded.
                            await AddPermissionToFolder();
                        }
                    }
                    // Shown once per selected node after all of its containers are processed; an
                    // exception in any container skips it and goes to the catch below.
                    MessageBox.Show(_node.Name + "  Folder is synced on one drive successfully.",
                        ValvaLin.Properties.Resources.VelviZoName, MessageBoxButtons.OK,
                        MessageBoxIcon.Information);
                    }
                    catch (Exception)
                    {
                        Logging.Log.Info("[Share External] Folder does not exist already.");
                    }
                }
            }
            catch (Exception arr)
            {
                // A failure while preparing a node, such as a null Tag, ends processing of all
                // remaining nodes.
                Logging.Log.Error(arr);
            }
        }

        private async Task GetAndUploadEmailArtifactsFromKMPrivateWorkspace()
        {
            // The service call runs on the thread pool so the caller can start the document
            // listing at the same time.
            await Task.Run(QueueEmailArtifactUploads);

            void QueueEmailArtifactUploads()
            {
                try
                {
                    var artifactList = ThisAddIn.LorviniaSession.MainService.GetEmailArtifactsFromContainer(_treeNode.ContainerId);

                    foreach (EmailArtifact artifact in artifactList)
                    {
                        string filename = artifact.Subject + ".eml";
                        // Splitting on invalid file-name characters and joining with nothing
                        // removes them; "Q1/Q2" plus ".eml" becomes "Q1Q2.eml".
                        string fileName = string.Join("",
                            filename.Split(Path.GetInvalidFileNameChars()));

                        // The lock is needed because the document queueing method may add to the
                        // same list concurrently from another thread.
                        lock (_emailUploadTasks)
                        {
                            // The upload is started, not awaited, here; its task is stored and
                            // awaited by the caller.
                            _emailUploadTasks.Add(HandleArtifactUpload(artifact, fileName));
                        }
                    }
                }
                catch (Exception ex)
                {
                    // A listing failure is logged and swallowed, so the container still gets its
                    // documents and the permission step.
                    Logging.Log.Error("[Share External] Error while getting email list from KM", ex);
                }
            }
        }

        private async Task GetAndUploadManagedDocArtifactsFromKMPrivateWorkspace()
        {
            // Runs on the thread pool alongside the email queueing.
            await Task.Run(QueueManagedDocArtifactUploads);
            void QueueManagedDocArtifactUploads()
            {
                try
                {
                    var artifactList = ThisAddIn.LorviniaSession.MainService.GetManagedDocArtifactsFromContainer(_treeNode.ContainerId);

                    foreach (ManagedDocArtifact artifact in artifactList)
                    {
                        // Uses the stored file name as is, minus invalid characters.
                        string filename = artifact.Filename;
                        string fileName = string.Join("",
                            filename.Split(Path.GetInvalidFileNameChars()));

                        lock (_emailUploadTasks)
                        {
                            _emailUploadTasks.Add(HandleArtifactUpload(artifact, fileName));
                        }
                    }
                }
                catch (Exception ex)
                {
                    Logging.Log.Error("[Share External] Error while getting document list from KM", ex);
                }
            }
        }
        private async Task HandleArtifactUpload(Artifact artifact, string fileName)
        {
            var temfile = ZlpPathHelper.GetTempFilePath();
            try
            {
                // Download must finish before upload because the upload reads the temp file from
                // disk.
                await DownloadFromKm(temfile, artifact);
                await UploadFileToOneDriveFolder(temfile, fileName, artifact);
                if (System.IO.File.Exists(temfile))
                {
                    System.IO.File.Delete(temfile);
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed, so one failed artifact does not fault the
                // Task.WhenAll awaiting the batch.
                Logging.Log.Error($"[Share External] Could not upload file {fileName}", ex);
            }
        }

        private async Task DownloadFromKm(string tempFile, Artifact artifact)
        {
            await Task.Run(() =>
                           {
                               // FileMode.Create truncates any existing file at the temp path.
                               using (var fileStream = new FileStream(tempFile, FileMode.Create, FileAccess.ReadWrite))
                               {
                                   int maxRetry = 1;
                                   // Up to three attempts: after failures maxRetry goes 1, 2, 3
                                   // then 4, and the third failure rethrows; success sets it to 4
                                   // to leave the loop.
                                   while (maxRetry <= 3)
                                   {
                                       try
                                       {
                                           // Truncating before each attempt discards partial bytes
                                           // from a failed attempt, so a retry does not append to
                                           // them.
                                           fileStream.SetLength(0);
                                           ThisAddIn.LorviniaSession.StreamService.GetArtifactBinaryContentNew(artifact.Id, fileStream, "DMS");
                                           maxRetry = 4;
                                       }
                                       catch (Exception)
                                       {
                                           Logging.Log.Error($"Attempt: {maxRetry}, Exception GetArtifactBinaryContent {artifact.Id}");
                                           maxRetry++;
                                           if (maxRetry == 4)
                                           {
                                               throw;
                                           }
                                       }
                                   }
                               }

                               return;
                           });
        }

        private async Task UploadFileToOneDriveFolder(string filePath, string fileName,
            Artifact artifact)
        {
            // Built from the current _folderName; folder "Projects" and file "a.eml" give
            // "/Projects/a.eml".
            var path = "/" + _folderName.Trim() + "/" + fileName;

            var graphClient = await AuthenticationHelper.GetOneDriveClient();

            using (var fileStream = System.IO.File.OpenRead(filePath))
            {
                // conflictBehavior replace overwrites an existing file with the same name,
                // including one from another artifact sanitized to the same name.
                var uploadProps = new DriveItemUploadableProperties
                {
                    ODataType = null,
                    AdditionalData = new Dictionary<string, object>
                    {
                        {"@microsoft.graph.conflictBehavior", "replace"}
                    }
                };

                // Session creation sits outside the try below, so its failures reach the catch in
                // HandleArtifactUpload.
                var uploadSession =
                    await graphClient.Me.Drive.Root.ItemWithPath(path)
                        .CreateUploadSession(uploadProps).Request().WithMaxRetry(3).PostAsync();

                // Create upload task
                var maxSliceSize = 320 * 1024; // 320 KB
                // With 327,680-byte slices a 1,048,576-byte file goes up in four requests: three
                // full slices and a last one of 65,536 bytes.
                var fileUploadTask =
                    new LargeFileUploadTask<DriveItem>(uploadSession,
                        fileStream, maxSliceSize);

                var progress = new Progress<long>(progressHandler =>
                {

                });

                try
                {
                    // Upload the file and Wait for the upload to complete
                    var uploadResult = await fileUploadTask.UploadAsync(progress, maxRetry: 3);
                    // A result that reports no success without throwing is logged as a failure;
                    // only ServiceException is caught here, other exceptions go up to
                    // HandleArtifactUpload.
                    if (uploadResult.UploadSucceeded)
                    {
                        Garnero.Services.ContextStore.DMSMappingDTO thisFileMapping = new Garnero.Services.ContextStore.DMSMappingDTO();
                        thisFileMapping.kmArtifactId = artifact.Id;
                        thisFileMapping.dmsArtifactId = uploadResult.ItemResponse.Id;
                        thisFileMapping.dmsIdentifier = dmsIdentifier;

                        Logging.Log.Info(string.Format("[Share External] File: ${0} uploaded successfully to folder: ${1}.", fileName, _folderName));
                    }
                    else
                    {
                        Logging.Log.Error(string.Format("[Share External] File: ${0} uploaded failed to folder: ${1}.", fileName, _folderName));
                    }
                }
                catch (ServiceException exs)
                {
                    Logging.Log.Error(string.Format("[Share External] File: ${0} uploaded failed to folder: ${1}.", fileName, _folderName), exs);
                }
            }
        }

        private async Task AddPermissionToFolder()
        {
            var graphClient = await AuthenticationHelper.GetOneDriveClient();
            List<DriveRecipient> recipients = new List<DriveRecipient>();
            // One recipient per address; an empty array posts an empty recipient list.
            foreach (var recipient in _recipientEmails)
            {
                recipients.Add(new DriveRecipient() { Email = recipient });
            }

            // Invites the recipients with the read role, requiring sign-in and sending an
            // invitation carrying _message; failures propagate to the caller's per-container
            // catch.
            await graphClient.Me.Drive.Root.ItemWithPath(_folderName.Trim())
                            .Invite(recipients, true, new List<string> { "read" }, true, _message)
                            .Request().PostAsync();
            Logging.Log.Info(string.Format("[Share External] Permission added to ${0} successfully", _folderName));
        }

        private async Task<DriveItem> CheckIfFolderExists()
        {
            var graphClient = await AuthenticationHelper.GetOneDriveClient();
            DriveItem folder = null;

            try
            {
                folder = await graphClient.Me.Drive.Root.ItemWithPath(_folderName.Trim())
                            .Request().GetAsync();
            }
            catch (Exception)
            {
                Logging.Log.Info("[Share External] Folder does not exist already.");
            }

            return folder;
        }

        public async Task CreateFolder(string foldername, TreeNode _node)
        {
            var graphClient = await AuthenticationHelper.GetOneDriveClient();
            // Backslash-separated path with empty segments dropped; "Clients\Acme\Letters" is
            // visited as "Clients", "Clients/Acme", then "Clients/Acme/Letters".
            var directories = foldername.Split(new string[] { @"\" }, StringSplitOptions.RemoveEmptyEntries);

            // Starts at the drive root and moves down one level per segment, so each new folder is
            // created under its parent.
            var builder = graphClient.Me.Drive.Root;
            string path = "";
            int count = 0;
            string containerID = "";
            foreach (var folder in directories)
            {
                path = $"{path}{(string.IsNullOrEmpty(path) ? "" : "/")}{folder}";
                var driveItem = graphClient.Me.Drive.Root.ItemWithPath(path);
                DriveItem temp;
                try
                {
                    // A lookup failure of any kind is treated as the segment not existing.
                    temp = await driveItem.Request().GetAsync();
                }
                catch
                {
                    temp = null;
                }


                if (temp == null)
                {
                    // Created by name under the current parent, not by full path.
                    temp = await builder.Children.Request().AddAsync(new DriveItem
                    {
                        Name = folder,
                        Folder = new Folder()
                    });
                    driveItem = graphClient.Me.Drive.Root.ItemWithPath(path);
                    try
                    {
                        containerID = _node.ContainerId;
                        DMSMappingDTO thisFileMapping = new DMSMappingDTO();
                        thisFileMapping.kmContainerId = containerID;
                        thisFileMapping.dmsContainerId = temp.Id;
                        thisFileMapping.dmsIdentifier = dmsIdentifier;
                        thisFileMapping.kmFolderPath = _node.ContainerFolderPath;

                    }
                    catch (Exception ex)
                    {
                        Logging.Log.Error(ex.Message);
                    }

                }
                // The next segment's parent is the request builder for the path just found or
                // created.
                builder = driveItem;
                count++;
            }
        }




        /// <summary>
        /// Creates one folder named after the whole trimmed _folderName directly under the root;
        /// conflictBehavior rename makes Graph choose another name instead of failing if that name
        /// is taken.
        /// </summary>
        private async Task<DriveItem> CreateFolder()
        {
            var graphClient = await AuthenticationHelper.GetOneDriveClient();
            DriveItem folder = null;
            var driveItem = new DriveItem
            {
                Name = _folderName.Trim(),
                Folder = new Folder(),
                AdditionalData = new Dictionary<string, object>()
                {
                    {"@microsoft.graph.conflictBehavior", "rename"}
                }
            };

            try
            {
               folder = await graphClient.Me.Drive.Root.Children.Request().AddAsync(driveItem);
                Logging.Log.Info(string.Format("[Share External] Folder ${0} created successfully.", _folderName));
            }
            catch (Exception)
            {
                Logging.Log.Error("[Share External] Error while creating a folder in one drive.");
            }
            // Null when creation failed, after the error has been logged.
            return folder;
        }

    }
}
