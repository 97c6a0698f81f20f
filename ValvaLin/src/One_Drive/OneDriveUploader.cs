/*
 * Copies one container's emails and managed documents into a folder in the signed-in user's
 * OneDrive and shares that folder read-only with the given recipients. UploadFolderToOneDrive
 * drives the flow: an optional item-count limit, an existence check, folder creation, then two
 * background listings. Each listing adds one HandleArtifactUpload task per artifact to the shared
 * _emailUploadTasks list, under a lock. Only after both listings finish are all queued uploads
 * awaited, and then the invitation is sent. Each upload downloads the artifact into a temp file,
 * with up to three attempts, and sends it to Graph in chunks; failures of a single file are logged
 * and not rethrown.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;
using Garnero.Services.ContextStore;
using Microsoft.Graph;
using ValvaLin.Properties;
using ZetaLongPaths;

namespace ValvaLin.One_Drive
{
    internal class OneDriveUploader
    {
        private readonly string _folderName;
        private readonly string[] _recipientEmails;
        /// <summary>
        /// Filled from two thread-pool threads, one for emails and one for documents, so every Add
        /// is made under a lock on this list.
        /// </summary>
        private readonly List<Task> _emailUploadTasks = new List<Task>();
        private readonly Garnero.Services.ContextStore.TreeNode _treeNode;
        private readonly string _message = "";

        public OneDriveUploader(Garnero.Services.ContextStore.TreeNode treeNode, string folderName, string[] recipientEmails, string message)
        {
            _treeNode = treeNode;
            _folderName = folderName;
            _recipientEmails = recipientEmails;
            _message = message;
        }

        public async Task UploadFolderToOneDrive()
        {
            // A limit of -1 turns the check off. With a limit of 100 and 150 items, the error is
            // shown and nothing is created in OneDrive. int.Parse throws if the service returns
            // non-numeric text.
            if (VelviZoConfig.ShareExternalLimit != -1)
            {
                var stringArtificatCount = ThisAddIn.LorviniaSession.MainService.GetContainerArtifactsCount(_treeNode.ContainerId, "", "", "");
                var intArtifactCount = int.Parse(stringArtificatCount);
                if (intArtifactCount > VelviZoConfig.ShareExternalLimit)
                {
                    MessageBox.Show
                                (
                                    "Cannot share folder as the folder contains more items than the set limit.\r\nPlease contact your IT administrator.", Resources.VelviZoName, MessageBoxButtons.OK,
                                    MessageBoxIcon.Error
                                );
                    return;
                }
            }
            // If the folder already exists, nothing is uploaded; the recipients are only invited
            // to the existing folder.
            var driveItem = await CheckIfFolderExists();
            if (driveItem != null)
            {
                await AddPermissionToFolder();
                MessageBox.Show
                    (
                        "Folder already existed on one drive.\r\nPermission added to existing folder successfully.", Resources.VelviZoName, MessageBoxButtons.OK,
                        MessageBoxIcon.Information
                    );
                return;
            }
            var folder = await CreateFolder();

            var getEmailArtifactsTask = GetAndUploadEmailArtifactsFromKM();
            var getManagedDocArtifactsTask = GetAndUploadManagedDocArtifactsFromKM();
            // Both listings must finish before the next line, because they are what fill
            // _emailUploadTasks; awaiting it earlier would miss uploads still being queued.
            await Task.WhenAll(getEmailArtifactsTask, getManagedDocArtifactsTask);
            await Task.WhenAll(_emailUploadTasks);

            // Runs even when some files failed, since HandleArtifactUpload logs and swallows each
            // file's errors.
            await AddPermissionToFolder();
            MessageBox.Show
                (
                    "Folder uploaded to one drive.\r\nPermission added to folder successfully.", Resources.VelviZoName, MessageBoxButtons.OK,
                    MessageBoxIcon.Information
                );
        }

        private async Task GetAndUploadEmailArtifactsFromKM()
        {
            // Task.Run moves the synchronous service listing off the calling thread.
            await Task.Run(new Action(GetAndSaveEmailArtifactsFromKM));
        }
        
        private async Task GetAndUploadManagedDocArtifactsFromKM()
        {
            await Task.Run(new Action(GetAndSaveManagedDocArtifactsFromKM));
        }

        /// <summary>
        /// Catches every exception so that one failed file does not fault the Task.WhenAll over all
        /// uploads.
        /// </summary>
        private async Task HandleArtifactUpload(Artifact artifact, string fileName)
        {
            var temfile = ZlpPathHelper.GetTempFilePath();
            try
            {
                await DownloadFromKm(temfile, artifact);
                await UploadFileToOneDriveFolder(temfile, fileName);
                if (System.IO.File.Exists(temfile))
                {
                    System.IO.File.Delete(temfile);
                }
            }
            catch (Exception ex)
            {
                Logging.Log.Error(string.Format("[Share External] Could not upload file {0}", fileName), ex);
            }
        }

        private async Task DownloadFromKm(string tempFile, Artifact artifact)
        {
            await Task.Run
                (()=>
                {
                    using (var fileStream = new FileStream(tempFile, FileMode.Create, FileAccess.ReadWrite))
                    {
                        // Up to three attempts, reusing the same stream. SetLength(0) drops bytes
                        // left by a failed earlier attempt. The third failure is rethrown to
                        // HandleArtifactUpload.
                        for (int i = 1; i <= 3; i++)
                        {
                            try
                            {
                                fileStream.SetLength(0);
                                ThisAddIn.LorviniaSession.StreamService.GetArtifactBinaryContentNew
                                    (artifact.Id, fileStream, "DMS", null);
                                break;
                            }
                            catch (Exception)
                            {
                                Logging.Log.Error(string.Format("Attempt: {0}, Exception GetArtifactBinaryContent {1}", i,
                                    artifact.Id));
                                if (i == 3)
                                {
                                    throw;
                                }
                            }
                        }
                    }
                }
                );
        }

        private async Task UploadFileToOneDriveFolder(string filePath, string fileName)
        {
            // Folder "Reports" and file "a.eml" give "/Reports/a.eml".
            var path = "/" + _folderName + "/" + fileName;
            var client = await AuthenticationHelper.GetOneDriveClient();
            using (var fileStream = System.IO.File.OpenRead(filePath))
            {
                // "replace" overwrites a same-named file, so two artifacts whose cleaned names
                // match leave only one file, the one written last.
                var properties = new DriveItemUploadableProperties()
                {
                    AdditionalData = new Dictionary<string, object>()
                    {
                        { "@microsoft.graph.conflictBehavior",  "replace" }
                    }
                };

                var uploadSession = await client.Me.Drive.Root.ItemWithPath(path).CreateUploadSession(properties).Request().WithMaxRetry(3).PostAsync();
                // 320 × 1024 = 327,680 bytes; Graph upload sessions expect chunk sizes that are
                // multiples of 320 KiB.
                int maxChunkSize = 320 * 1024; // 320 KB
                var fileUploadTask = new LargeFileUploadTask<DriveItem>(uploadSession, fileStream, maxChunkSize);
                // Progress reports are accepted and ignored.
                var progress = new Progress<long>(progressHandler =>
                {
                    return;
                });

                try
                {
                    // Passes 3 as the retry limit. A failed result is only logged, and a
                    // ServiceException is caught below, so neither reaches the caller.
                    var uploadResult = await fileUploadTask.UploadAsync(progress, 3);
                    if (uploadResult.UploadSucceeded)
                    {
                        Logging.Log.Info(string.Format("[Share External] File: ${0} uploaded successfully to folder: ${1}.", fileName, _folderName));
                    }
                    else
                    {
                        Logging.Log.Error(string.Format("[Share External] File: ${0} uploaded failed to folder: ${1}.", fileName, _folderName));
                    }
                }
                catch (Microsoft.Graph.ServiceException ex)
                {
                    Logging.Log.Error(string.Format("[Share External] File: ${0} uploaded failed to folder: ${1}.", fileName, _folderName), ex);
                }
            }
        }

        private async Task AddPermissionToFolder()
        {
            var client = await AuthenticationHelper.GetOneDriveClient();
            
            var driveRecipients = new List<DriveRecipient>();
            foreach (string email in _recipientEmails)
            {
                driveRecipients.Add(new DriveRecipient { Email = email });
            }
            
            // Grants the "read" role with sign-in required and sends an invitation carrying
            // _message. Unlike the upload calls, any failure here propagates to
            // UploadFolderToOneDrive.
            await client.Me.Drive.Root.ItemWithPath(_folderName).Invite(driveRecipients, true, new List<string> { "read" }, true, _message)
                .Request()
                .PostAsync();

            Logging.Log.Info(string.Format("[Share External] Permission added to ${0} successfully", _folderName));
        }

        private async Task<DriveItem> CheckIfFolderExists()
        {
            var client = await AuthenticationHelper.GetOneDriveClient();
            DriveItem driveItem = null;
            // Any exception, not only "not found", is treated as the folder being absent and
            // yields null.
            try
            {
                driveItem = await client.Me.Drive.Root.ItemWithPath(_folderName).Request().GetAsync();
            }
            catch (Exception)
            {
                Logging.Log.Info("[Share External] Folder does not exist already.");
            }
            return driveItem;
        }

        /// <summary>
        /// Returns null if creation fails, after logging the error.
        /// </summary>
        private async Task<DriveItem> CreateFolder()
        {
            var client = await AuthenticationHelper.GetOneDriveClient();
            DriveItem folder = null;
            var driveItem = new DriveItem
            {
                Name = this._folderName,
                Folder = new Microsoft.Graph.Folder(),
                AdditionalData = new Dictionary<string, object>
                {
                    { "@microsoft.graph.conflictBehavior", "rename" }
                }
            };
            try
            {
                folder = await client.Me.Drive.Root.Children.Request().AddAsync(driveItem);
                Logging.Log.Info(string.Format("[Share External] Folder ${0} created successfully.", _folderName));
            }
            catch (Exception)
            {
                Logging.Log.Error("[Share External] Error while creating a folder in one drive.");
            }

            return folder;
        }

        private void GetAndSaveEmailArtifactsFromKM()
        {
            try {
                var containerArtifacts = ThisAddIn.LorviniaSession.MainService.GetEmailArtifactsFromContainer
                    (_treeNode.ContainerId);
                foreach (EmailArtifact containerItem in containerArtifacts)
                {
                    // Invalid file-name characters are removed by splitting on them and joining
                    // the pieces, so subject "Re: Q1/Q2" becomes "Re Q1Q2.eml".
                    var fileName = containerItem.Subject + ".eml";
                    var fileNameCharsetted = Path.GetInvalidFileNameChars();
                    var fileNameCleaned = string.Concat(fileName.Split(fileNameCharsetted));
                    // HandleArtifactUpload starts at once; the lock guards against the document
                    // listing adding to the same list at the same moment.
                    lock (_emailUploadTasks) _emailUploadTasks.Add(HandleArtifactUpload(containerItem, fileNameCleaned));
                }
            }
            catch (Exception ex) {
                Logging.Log.Error("[Share External] Error while getting email list from KM", ex);
            }
        }

        private void GetAndSaveManagedDocArtifactsFromKM()
        {
            try
            {
                var containerArtifacts = ThisAddIn.LorviniaSession.MainService.GetManagedDocArtifactsFromContainer
                    (_treeNode.ContainerId);
                foreach (ManagedDocArtifact containerItem in containerArtifacts)
                {
                    // Document file names keep their own extension, with invalid characters
                    // removed as for emails.
                    var fileName = containerItem.Filename;
                    var fileNameCharsetted = Path.GetInvalidFileNameChars();
                    var fileNameCleaned = string.Concat(fileName.Split(fileNameCharsetted));
                    // Document uploads go into the same list as emails, so the single WhenAll in
                    // UploadFolderToOneDrive waits for both kinds.
                    lock (_emailUploadTasks) _emailUploadTasks.Add(HandleArtifactUpload(containerItem, fileNameCleaned));
                }
            }
            catch (Exception ex)
            {
                Logging.Log.Error("[Share External] Error while getting document list from KM", ex);
            }
        }
    }
}
