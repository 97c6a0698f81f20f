/*
 * Files content into containers of a remote context store from a folder on disk, from an Outlook
 * folder, or from the current Outlook selection or its conversation. On the disk path, a
 * Redemption session attached to Outlook's MAPI session walks the chosen folder. Mail files become
 * email artifacts, other files become managed-document artifacts, and subfolders are either
 * recreated as context folders or filed flat. On the Outlook paths, each item is tagged with
 * pending properties and passed to UploadMail, which saves it as a temporary EML file.
 * CreateEmailArtifact then creates the artifact, stamps its id on the message and streams the EML
 * bytes as its content. The static FileDelete flag is set by reference by the destination picker
 * and read later by FileMail and FileMeetingInvite. Items those two fail on are handed to
 * BackFiler as delayed filing jobs.
 */
using Garnero.Client.Common.Util;
using System;
using System.IO;

using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;
using static ValvaLin.Logging;
using Garnero.Services.Rest;
using Garnero.Services.ContextStore;
using LorviniaObject = Garnero.Services.ContextStore.LorviniaObject;
using TreeNode = Garnero.Services.ContextStore.TreeNode;
using Redemption;
using System.Security.Cryptography;
using System.Runtime.InteropServices;
using ValvaLin.Forms;
using ValvaLin.Properties;

namespace ValvaLin
{
    public static class Filing
    {
        /// <summary>
        /// Passed by ref to ContextSelector.SelectTNode in FileConversation and FileMultiple, so
        /// the picker sets it. FileMail and FileMeetingInvite then delete each item after uploading
        /// it while it is true. Being static, it keeps its last value between filing runs until a
        /// picker sets it again.
        /// </summary>
        public static bool FileDelete = false;
        public static bool SendAndDoNotFile = false;

        /// <summary>
        /// Lets the user pick a disk folder and a destination node, then files the whole folder
        /// tree synchronously on the UI thread. Any exception, including one from a cancelled or
        /// empty destination choice, is swallowed, so the user sees neither an error nor the
        /// completion message.
        /// </summary>
        public static void FileWindowsFolder()
        {            
            try
            {                
                // Rooted at My Computer with no new-folder button, so only an existing folder can
                // be chosen.
                var selectionWindow = new FolderBrowserDialog()
                {
                    ShowNewFolderButton = false,                    
                    RootFolder = System.Environment.SpecialFolder.MyComputer,
                };
                
                DialogResult result = selectionWindow.ShowDialog();
                if (result == DialogResult.OK)
                {
                    var selectedFolderPath = selectionWindow.SelectedPath;

                    // The picker is owned by the Outlook window. Its ContainerId becomes the
                    // container that receives the top-level files and folders.
                    var destn = ContextSelector.SelectTNode(false, Helper.GetOutlookIWin32Window());

                    // AsyncProcessing returns only after every file and subfolder has been
                    // handled, so the completion message appears after the work is done.
                    AsyncProcessing(selectedFolderPath, destn.ContainerId);
                    MessageBox.Show("Filing from PC Completed.", Resources.VelviZoName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception)
            {
            }            
        }

        /// <summary>
        /// Files one directory level and recurses into subdirectories through Processfolders.
        /// Exceptions from listing the directory reach the caller. Each call, including each
        /// recursive one, opens and releases its own Redemption session.
        /// </summary>
        private static void AsyncProcessing(string selectedFolderPath, string containerId)
        {
            // The wait cursor is set here and not restored in this method.
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

            RDOSession session = null;

            try
            {
                var path = selectedFolderPath;
                // The new session is attached to Outlook's existing MAPI session so it works under
                // Outlook's logon. The attachment is done under the add-in's shared lock.
                lock (ThisAddIn.RdoLock)
                {
                    session = RedemptionLoader.new_RDOSession();
                    session.MAPIOBJECT = Globals.ThisAddIn.Application.Session.MAPIOBJECT;
                }
                // All files at this level are filed before any subfolder is visited. Processfiles
                // catches its own errors per branch, so one bad file does not stop the rest.
                Array.ForEach(Directory.GetFiles(path), (f) => Processfiles(f, containerId, session));
                // This session stays open while the subfolders are processed, since it is released
                // only in the finally below after the recursion returns.
                Array.ForEach(Directory.GetDirectories(path), (d) => Processfolders(d, containerId));
            }
            finally
            {
                if (session != null)
                    Marshal.ReleaseComObject(session);
            }
        }

        /// <summary>
        /// Handles one subdirectory and then recurses into it. Exceptions are swallowed so that a
        /// failing subfolder does not abort the Array.ForEach over its siblings.
        /// </summary>
        private static void Processfolders(string d, string containerId)
        {
            try
            {
                // With this setting on, no context folder is created and the subfolder's files
                // land in the same container as its parent, which flattens the tree.
                if(VelviZoConfig.DisableCreateDeteleFolder)
                    AsyncProcessing(d, containerId);
                else
                {
                    string[] stringSeparator = { "\\", "/" };

                    // The path is split on backslashes (and slashes, as Mono gives paths) with
                    // empty entries removed, so a trailing
                    // separator still yields the folder name. For example, "C:\Docs\Matter1\"
                    // gives "Matter1".
                    var directory = d.Split(stringSeparator, StringSplitOptions.RemoveEmptyEntries);
                    // RemoveEmptyEntries leaves at least the drive part for a normal path, so
                    // Last() yields the deepest folder name.
                    var folderName = directory.Last();
                    var containerFolder = new ContextFolder();
                    // The parent folder is fetched only to supply the new folder's parent id and
                    // its context container id.
                    var parent = ThisAddIn.LorviniaSession.MainService.GetContextFolder(containerId, null);
                    containerFolder.Name = folderName;
                    containerFolder.SysInternal = false;
                    containerFolder.ContainerType = "CONTEXT_FOLDER";
                    // For example, filing C:\Docs into container A with a subfolder
                    // C:\Docs\Matter1 creates a folder "Matter1" whose Pid is A's folder Id. The
                    // recursion then files Matter1's contents into the new folder's Id.
                    containerFolder.Pid = parent.Id;
                    containerFolder.ContextContainerId = parent.ContextContainerId;
                    containerFolder = ThisAddIn.LorviniaSession.MainService.CreateContextFolder(containerFolder, null);
                    // The id the service returns for the created folder becomes the target for the
                    // subfolder's contents.
                    AsyncProcessing(d, containerFolder.Id);
                }
            }
            catch (Exception)
            {
               
            }
        }

        /// <summary>
        /// Chooses a handling by the exact extension string, and the comparison is case-sensitive.
        /// "a.MSG" therefore misses both mail branches and is filed as a managed document only when
        /// TabOptions is 1. Otherwise it is skipped.
        /// </summary>
        private static void Processfiles(string f, string containerId, RDOSession session)
        {
            if (Path.GetExtension(f) == ".msg")
            {
                var docPath = f;
                // Every .msg reuses this one fixed temp path. It is cleared first so SaveAs writes
                // a fresh file rather than finding an old one.
                var emlfile = Path.Combine(Path.GetTempPath(), "WindowsEmlFile.eml");
                DeleteFile(emlfile);

                try
                {
                    // The .msg is opened through Redemption and written out as EML. The EML bytes
                    // are uploaded as content, while the RDOMail supplies the metadata for the
                    // artifact.
                    RDOMail rDoMail = session.GetMessageFromMsgFile(docPath);
                    rDoMail.SaveAs(emlfile, VelviZoConfig.RedemptionImportType);
                    byte[] decompressedBytes = File.ReadAllBytes(emlfile);
                    try
                    {
                        CreateEmailArtifact(containerId, decompressedBytes, rDoMail);
                    }
                    catch (Exception)
                    {
                    }
                    finally
                    {
                        // The message is released whether or not the artifact creation threw.
                        Marshal.ReleaseComObject(rDoMail);
                    }

                }
                catch (System.Exception)
                {
                }
            }
            else if (Path.GetExtension(f) == ".eml")
            {
                // Here the original .eml bytes are uploaded unchanged. A temporary message is
                // built only so the converter has an RDOMail to read metadata from.
                var docPath = f;

                try
                {
                  var msgFile = Path.Combine(Path.GetTempPath(), "WindowsMsgFile.msg");
                    byte[] decompressedBytes = File.ReadAllBytes(@docPath);
                    // The fixed temp .msg path is cleared before Redemption creates a new message
                    // file there.
                    DeleteFile(msgFile);

                    RDOMail rDoMail = session.CreateMessageFromMsgFile(msgFile, "IPM.Note", 1);
                    // The EML is imported into the temporary message and saved before the
                    // converter reads it.
                    rDoMail.Import(docPath, VelviZoConfig.RedemptionImportType);
                    rDoMail.Save();
                    try
                    {

                        CreateEmailArtifact(containerId, decompressedBytes, rDoMail);

                    }
                    finally
                    {
                        Marshal.ReleaseComObject(rDoMail);
                    }
                }
                catch (System.Exception)
                {
                }
            }
            else if (VelviZoConfig.TabOptions == 1)
            {
                var path = f;

                try
                {
                    // The whole file is read into memory and uploaded from a MemoryStream.
                    byte[] decompressedBytes = File.ReadAllBytes(@path);
                    CreateManagedDocArtifact(containerId, decompressedBytes, path);

                }
                catch (System.Exception)
                {
                }
            }
        }

        /// <summary>
        /// Uploads a tagged item as the PC-folder filing uploads a .msg: Redemption writes it as
        /// EML, the converter builds the artifact, and the artifact and its content are sent.
        /// </summary>
        internal static void UploadMail(string entryId, string containerId)
        {
            // The item is reopened by entry ID through the add-in's shared Redemption session
            // rather than through the caller's Outlook object.
            RDOMail rDoMail = ThisAddIn.RedemptionSession.GetMessageFromID(entryId);
            // Its own temp file, as the background filer may upload at the same time.
            var emlfile = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".eml");
            try
            {
                // Exceptions from here, from reading the file, or from Save reach the caller.
                // CreateEmailArtifact swallows its own errors, so failures inside it do not.
                rDoMail.SaveAs(emlfile, VelviZoConfig.RedemptionImportType);
                CreateEmailArtifact(containerId, File.ReadAllBytes(emlfile), rDoMail);
                // Saved after CreateEmailArtifact so that the artifact id it set as a MAPI
                // property is written to the stored item.
                rDoMail.Save();
            }
            finally
            {
                Marshal.ReleaseComObject(rDoMail);
                // The unique temp file is removed even when the upload threw.
                DeleteFile(emlfile);
            }
        }

        /// <summary>
        /// Builds an email artifact for one container from the message's metadata, creates it on
        /// the main service, and then uploads the given bytes as its content. Every exception is
        /// swallowed.
        /// </summary>
        private static void CreateEmailArtifact(string containerId, byte[] decompressedBytes, RDOMail docProfile)
        {
            try
            {

                int attachSaveOption = 1;
                var converter = new EmailMessageConverter(attachSaveOption, true, true);
                var artifact1 = converter.SetUpArtifactFromEmail(docProfile, new List<string> { containerId }, attachSaveOption);
                // The hash is read from the locally built artifact before the variable is replaced
                // by the object the service returns. This way the content upload uses the hash the
                // converter computed.
                var contentHash = artifact1.ContentHash;

                artifact1 = ThisAddIn.LorviniaSession.MainService.CreateEmailArtifact(artifact1, null);
                // The message carries the new artifact id afterwards. It persists only if a caller
                // saves the message, as UploadMail does.
                docProfile.SetMAPIProperty(Constants.MAPI_LORVINIA_ARTIFACTID, artifact1.Id);

                using (Stream stream = new MemoryStream(decompressedBytes))
                {
                    ThisAddIn.LorviniaSession.StreamService.SetArtifactBinaryContent(
                   artifact1.Id,
                   contentHash,
                   stream, null,
                   fileNamePart: null,
                   contentType: null,
                   overrideHashValidation: null);

                    stream.Close();
                }

            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Creates a managed-document artifact in one container for a disk file, then uploads the
        /// bytes already read from that file. Every exception is swallowed.
        /// </summary>
        private static void CreateManagedDocArtifact(string containerId, byte[] decompressedBytes, string fileName)
        {
            try
            {
                var artifact1 = new ManagedDocArtifact();
                List<Container> containers = new List<Container>();
                Container cont = new Container();
                cont.Id = containerId;
                containers.Add(cont);

                artifact1.Containers = containers.ToArray();
                artifact1.ArtifactType = "MANAGED_DOC";
                // The content hash is built from the container id and the full path, not from the
                // bytes. Filing the same path into the same container always yields the same
                // value.
                artifact1.ContentHash = GetmanagedDocContentHash( containerId, fileName);
                artifact1.sizeSpecified = true;

                var fileInfo = new FileInfo(@fileName);
                // The size is taken from the file on disk at this moment, separately from the
                // bytes read earlier.
                var fileSize = fileInfo.Length;
                artifact1.Size = fileSize;
                // For "C:\Docs\a.pdf" this gives Title "a", Name "a.pdf" and Extension ".pdf",
                // with the leading dot.
                artifact1.Title = Path.GetFileNameWithoutExtension(@fileName);
                artifact1.Name = Path.GetFileName(@fileName);
                artifact1.Extension = Path.GetExtension(@fileName);                
                artifact1.CDate = new FileInfo(@fileName).CreationTime;
                artifact1.IsWorkingCopy = true;
                artifact1.IsPrivate = false;
                artifact1.SysInternal = false;
                artifact1 = ThisAddIn.LorviniaSession.MainService.CreateManagedDocArtifact("false", artifact1, null);

                using (Stream stream = new MemoryStream(decompressedBytes))
                {
                    ThisAddIn.LorviniaSession.StreamService.SetArtifactBinaryContent(
                   artifact1.Id,
                   GetmanagedDocContentHash(containerId, fileName),
                   stream, null,
                   fileNamePart: null,
                   contentType: null,
                   overrideHashValidation: null);

                    stream.Close();
                }

            }
            catch (Exception)
            {
            }
        }

        private static void OnErrorCallback(RestException restException)
        {
            Log.Error("Error while uploading content", restException);
        }

        private static void OnSucessCallback()
        {
            Log.Error("Successfully uploaded content");
        }

        /// <summary>
        /// Removes a file if it exists and drops any failure, so a locked file simply stays where
        /// it is.
        /// </summary>
        private static void DeleteFile(string filePath)
        {
            try{
                if (File.Exists(filePath))
                {
                    // SetAttributes replaces all attributes, which clears ReadOnly. File.Delete
                    // would throw on a read-only file.
                    File.SetAttributes(filePath, FileAttributes.Temporary);
                    // Running a collection and the pending finalizers first gives unreferenced
                    // wrappers that may still hold the file open a chance to release it.
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                    File.Delete(filePath);
                }
            }catch (Exception)
            {
            }
        }

        /// <summary>
        /// Returns null instead of throwing when hashing fails. For container "c1" and file
        /// "C:\Docs\a.pdf", the hashed text is "ContainerId:c1;fileName:C:\Docs\a.pdf".
        /// </summary>
        private static string GetmanagedDocContentHash(string containerId, string fileName)
        {
           string contentHash = null;
            try
            {
                var text = string.Format("ContainerId:{0};fileName:{1}", containerId, fileName);

                contentHash = Hashing.CalculateSHA512Hash(text);
            }
            catch (Exception)
            {
            }

            return contentHash;
        }

        public static string ComputeMD5Hash(string fileName)
        {
            return ComputeHash(fileName, new MD5CryptoServiceProvider());
        }

        /// <summary>
        /// Hashes the file's bytes and returns uppercase hex without separators. Bytes 0x0A 0xFF
        /// become "0A-FF" from BitConverter and then "0AFF". For MD5 the result has 32 characters.
        /// </summary>
        public static string ComputeHash(string fileName, HashAlgorithm hashAlgorithm)
        {
            // If opening throws there is nothing to close. Once opened, the stream is closed in
            // the finally even when hashing fails.
            var fileIn = File.OpenRead(fileName);

            try
            {
                byte[] bHash = hashAlgorithm.ComputeHash(fileIn);

                string sHash = BitConverter.ToString(bHash).Replace("-", "");

                return sHash;
            }
            finally
            {
                fileIn.Close();
            }
        }

        /// <summary>
        /// Lets the user pick an Outlook folder and then a destination. It stops quietly on cancel
        /// of either step. Exceptions are not caught here and reach the caller, after the picked
        /// folder is released.
        /// </summary>
        public static void FileFolder()
        {
            Microsoft.Office.Interop.Outlook.MAPIFolder selectedFolder = null;
            try
            {
                selectedFolder = Globals.ThisAddIn.Application.Session.PickFolder();
                if (selectedFolder != null)
                {
                    var destn = ContextSelector.SelectTNode(false, Helper.GetOutlookIWin32Window());
                    if (destn != null)
                    {
                        FileFolder(selectedFolder, destn);

                        UpdateExplorerFormRegion();
                    }
                }

            }
            finally
            {
                if (selectedFolder != null)
                    Marshal.ReleaseComObject(selectedFolder);
            }
        }

        /// <summary>
        /// Uploads every mail item in the folder to the destination and skips other item types.
        /// Nothing is done if either argument is null.
        /// </summary>
        public static void FileFolder(Microsoft.Office.Interop.Outlook.MAPIFolder selectedFolder, TreeNode destn)
        {
            if (selectedFolder != null && destn != null)
            {
                Microsoft.Office.Interop.Outlook.Items outlookItems = selectedFolder.Items;

                // Outlook collections are 1-based, so the loop runs from 1 through Count
                // inclusive.
                for (int i = 1; i <= outlookItems.Count; i++)
                {
                    object item = outlookItems[i];
                    try
                    {
                        if (item is Microsoft.Office.Interop.Outlook.MailItem)
                        {
                            Microsoft.Office.Interop.Outlook.MailItem mi = (Microsoft.Office.Interop.Outlook.MailItem)item;
                            // This tags and uploads the item. Nothing is deleted and the recent
                            // list is not updated on this path.
                            MapiUtils.SetPendingLorviniaPropertiesOnMailItem(mi, destn);
                            // Unlike FileMail, a failure here is not queued on BackFiler. It ends
                            // the loop and reaches the caller, after this item is released.
                            UploadMail(mi.EntryID, destn.ContainerId);
                        }
                    }
                    finally
                    {
                        if (item != null)
                            Marshal.ReleaseComObject(item);
                    }
                }
                Marshal.ReleaseComObject(outlookItems);
            }
        }

        /// <summary>
        /// Walks the conversation tree below item1 depth-first and sorts each descendant into the
        /// list for its type. item1 itself is not added, so the caller adds the root. For root R
        /// with child A and grandchild B, the call on R adds A, then recurses and adds B. Every
        /// child is recursed into whatever its type.
        /// </summary>
        public static void EnumerateConversation(object item1, Microsoft.Office.Interop.Outlook.Conversation conversation1,
           List<Microsoft.Office.Interop.Outlook.MailItem> convMailItems, List<Microsoft.Office.Interop.Outlook.MeetingItem> convMeetingItems,
            List<Microsoft.Office.Interop.Outlook.AppointmentItem> convAppItems)
        {
            var children = conversation1.GetChildren(item1);

            if (children.Count > 0)
            {
                foreach (var item in children)
                {
                    if (item is Microsoft.Office.Interop.Outlook.MailItem)
                    {
                        var itm = item as Microsoft.Office.Interop.Outlook.MailItem;
                        convMailItems.Add(itm);
                    }
                    else if (item is Microsoft.Office.Interop.Outlook.MeetingItem)
                    {
                        var meetItem = item as Microsoft.Office.Interop.Outlook.MeetingItem;
                        convMeetingItems.Add(meetItem);
                    }
                    else if (item is Microsoft.Office.Interop.Outlook.AppointmentItem)
                    {
                        var appItem = item as Microsoft.Office.Interop.Outlook.AppointmentItem;
                        convAppItems.Add(appItem);
                    }
                    EnumerateConversation(item, conversation1, convMailItems, convMeetingItems, convAppItems);
                }
            }
        }

        /// <summary>
        /// Files the whole conversation of the single selected mail, appointment or meeting into
        /// one chosen destination. If no conversation is found, nothing is filed and no picker is
        /// shown.
        /// </summary>
        public static void FileConversation()
        {
            Microsoft.Office.Interop.Outlook.Selection itemsSelected = null;
            Microsoft.Office.Interop.Outlook.Explorer explorer1 = null;
            Microsoft.Office.Interop.Outlook.MailItem itm = null;
            Microsoft.Office.Interop.Outlook.MeetingItem meetItem = null;
            Microsoft.Office.Interop.Outlook.AppointmentItem appItem = null;
            Microsoft.Office.Interop.Outlook.Conversation conversation1 = null;
            TreeNode destn = null;
            List<Microsoft.Office.Interop.Outlook.MailItem> convMailItems = new List<Microsoft.Office.Interop.Outlook.MailItem>();
            List<Microsoft.Office.Interop.Outlook.MeetingItem> convMeetingItems = new List<Microsoft.Office.Interop.Outlook.MeetingItem>();
            List<Microsoft.Office.Interop.Outlook.AppointmentItem> convAppItems = new List<Microsoft.Office.Interop.Outlook.AppointmentItem>();

            try
            {
                explorer1 = Globals.ThisAddIn.Application.ActiveExplorer();
                itemsSelected = explorer1.Selection;

                // Only a selection of exactly one item is handled. Any other count shows the
                // warning instead.
                if (itemsSelected.Count == 1)
                {
                    object item = itemsSelected[1];

                    if (item is Microsoft.Office.Interop.Outlook.MailItem)
                    {
                        itm = (Microsoft.Office.Interop.Outlook.MailItem)item;
                        conversation1 = itm.GetConversation();
                    }
                    else if (item is Microsoft.Office.Interop.Outlook.AppointmentItem)
                    {
                        appItem = (Microsoft.Office.Interop.Outlook.AppointmentItem)item;
                        conversation1 = appItem.GetConversation();
                    }
                    else if (item is Microsoft.Office.Interop.Outlook.MeetingItem)
                    {
                        meetItem = (Microsoft.Office.Interop.Outlook.MeetingItem)item;
                        conversation1 = meetItem.GetConversation();
                    }

                    if (conversation1 != null)
                    {
                    var rootItems = conversation1.GetRootItems();

                    // Each root item is added to its list before its descendants, so filing order
                    // follows the conversation tree.
                    foreach (var it in rootItems)
                    {
                        if (it is Microsoft.Office.Interop.Outlook.MailItem)
                        {
                            var innerMailItem = it as Microsoft.Office.Interop.Outlook.MailItem;
                            convMailItems.Add(innerMailItem);

                            EmailArtifact mailArtifact = new EmailArtifact();
                            mailArtifact.Subject = innerMailItem.Subject;
                            mailArtifact.MessageId = MapiUtils.GetMAPIProperty(innerMailItem, "http://schemas.microsoft.com/mapi/proptag/0x1035001F");
                            mailArtifact.ConversationId = innerMailItem.ConversationIndex;
                            mailArtifact.ReceivedDate = innerMailItem.ReceivedTime;

                            var refrStr = MapiUtils.GetMAPIProperty(innerMailItem, "http://schemas.microsoft.com/mapi/proptag/0x1039001F");
                            if (!string.IsNullOrWhiteSpace(refrStr))
                            { mailArtifact.References = refrStr; }

                            string entryId = innerMailItem.EntryID;
                            var emailRecipients = Helper.GetEmailRecipientsFromEmail(entryId, innerMailItem);
                            if (emailRecipients.Any())
                            {
                                mailArtifact.EmailRecipients = emailRecipients.ToArray();
                            }

                            // Count is 1 only for the first mail gathered, counting mails already
                            // added from earlier roots' descendants. The picker is shown at most
                            // once per item type, prefilled with that item's details.
                            if (convMailItems.Count == 1)
                            {
                                // A later prompt for another item type overwrites both destn and
                                // FileDelete. For example, a root mail followed by a root meeting
                                // with no earlier meetings prompts twice, and the second answer is
                                // used for everything.
                                destn = ContextSelector.SelectTNode(false, IntPtr.Zero, mailArtifact, ref FileDelete);
                            }
                        }
                        else if (it is Microsoft.Office.Interop.Outlook.MeetingItem)
                        {
                            var innerMeetItem = it as Microsoft.Office.Interop.Outlook.MeetingItem;
                            convMeetingItems.Add(innerMeetItem);

                            EmailArtifact meetingArtifact = new EmailArtifact();
                            meetingArtifact.Subject = innerMeetItem.Subject;
                            meetingArtifact.ConversationId = innerMeetItem.ConversationIndex;
                            meetingArtifact.ReceivedDate = innerMeetItem.ReceivedTime;

                            if (convMeetingItems.Count == 1)
                            {
                                destn = ContextSelector.SelectTNode(false, IntPtr.Zero, meetingArtifact, ref FileDelete);
                            }
                        }
                        else if (it is Microsoft.Office.Interop.Outlook.AppointmentItem)
                        {
                            var innerAppItem = it as Microsoft.Office.Interop.Outlook.AppointmentItem;
                            convAppItems.Add(innerAppItem);

                            EmailArtifact hearingArtifact = new EmailArtifact();
                            hearingArtifact.Subject = innerAppItem.Subject;
                            hearingArtifact.ConversationId = innerAppItem.ConversationIndex;
                            // For appointments the creation time fills ReceivedDate.
                            hearingArtifact.ReceivedDate = innerAppItem.CreationTime;

                            if (convAppItems.Count == 1)
                            {
                                destn = ContextSelector.SelectTNode(false, IntPtr.Zero, hearingArtifact, ref FileDelete);
                            }
                        }
                        EnumerateConversation(it, conversation1, convMailItems, convMeetingItems, convAppItems);
                    }
                    }

                }
                else
                {
                    MessageBox.Show("Multiple emails have been selected", Resources.VelviZoName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

                if (destn != null)
                {
                    // Mails are filed before meetings. Each goes through FileMail or
                    // FileMeetingInvite, so each honours FileDelete and queues its own failures.
                    FileMultipleMails(convMailItems, destn);
                    FileMultipleMeetings(convMeetingItems, destn);

                    UpdateExplorerFormRegion();
                }
            }
            finally
            {
                if (itm != null)
                    Marshal.ReleaseComObject(itm);

                if (itemsSelected != null)
                    Marshal.ReleaseComObject(itemsSelected);

                if (explorer1 != null)
                    Marshal.ReleaseComObject(explorer1);

                // Forcing a collection and the finalizers lets wrappers no longer referenced, such
                // as the gathered conversation items, release their Outlook objects now rather
                // than later.
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
        }

        /// <summary>
        /// Files the current selection into one chosen destination. For a single mail or meeting,
        /// the picker is prefilled with that item's subject, ids, date, references and recipients.
        /// Exceptions are caught and discarded.
        /// </summary>
        public static void FileMultiple()
        {
            Microsoft.Office.Interop.Outlook.Selection itemsSelected = null;
            Microsoft.Office.Interop.Outlook.Explorer explorer1 = null;
            Microsoft.Office.Interop.Outlook.MailItem itm = null;
            Microsoft.Office.Interop.Outlook.MeetingItem meetItem = null;
            EmailArtifact mailArtifact = null;
            TreeNode destn = null;

            try
            {
                explorer1 = Globals.ThisAddIn.Application.ActiveExplorer();
                itemsSelected = explorer1.Selection;

                // When the single selected item is neither a mail nor a meeting, mailArtifact
                // stays null and is passed to the picker as null.
                if (itemsSelected.Count == 1)
                {
                    object item = itemsSelected[1];

                    if (item is Microsoft.Office.Interop.Outlook.MailItem)
                    {
                        itm = item as Microsoft.Office.Interop.Outlook.MailItem;

                        mailArtifact = new EmailArtifact();
                        mailArtifact.Subject = itm.Subject;
                        mailArtifact.MessageId = MapiUtils.GetMAPIProperty(itm, "http://schemas.microsoft.com/mapi/proptag/0x1035001F");
                        mailArtifact.ConversationId = itm.ConversationIndex;
                        mailArtifact.ReceivedDate = itm.ReceivedTime;

                        var refrStr = MapiUtils.GetMAPIProperty(itm, "http://schemas.microsoft.com/mapi/proptag/0x1039001F");
                        if (!string.IsNullOrWhiteSpace(refrStr))
                        { mailArtifact.References = refrStr; }

                        string entryId = itm.EntryID;
                        var emailRecipients = Helper.GetEmailRecipientsFromEmail(entryId, itm);
                        if (emailRecipients.Any())
                        {
                            mailArtifact.EmailRecipients = emailRecipients.ToArray();
                        }
                    }
                    else if (item is Microsoft.Office.Interop.Outlook.MeetingItem)
                    {
                        meetItem = item as Microsoft.Office.Interop.Outlook.MeetingItem;

                        mailArtifact = new EmailArtifact();
                        mailArtifact.Subject = meetItem.Subject;
                        mailArtifact.MessageId = MapiUtils.GetMAPIProperty(meetItem, "http://schemas.microsoft.com/mapi/proptag/0x1035001F");
                        mailArtifact.ConversationId = meetItem.ConversationIndex;
                        mailArtifact.ReceivedDate = meetItem.ReceivedTime;

                        var refrStr = MapiUtils.GetMAPIProperty(meetItem, "http://schemas.microsoft.com/mapi/proptag/0x1039001F");
                        if (!string.IsNullOrWhiteSpace(refrStr))
                        { mailArtifact.References = refrStr; }

                        string entryId = meetItem.EntryID;
                        // Meeting recipients come from the invite helper instead of the mail
                        // recipient helper used above.
                        var emailRecipients = Helper.GetMeetingInviteRecipients(meetItem);
                        if (emailRecipients.Any())
                        {
                            mailArtifact.EmailRecipients = emailRecipients.ToArray();
                        }
                    }
                    destn = ContextSelector.SelectTNode(false, IntPtr.Zero, mailArtifact, ref FileDelete);
                }
                else
                {                    
                    // Several selected items get the picker overload without a prefilled artifact.
                    destn = ContextSelector.SelectTNode(false, IntPtr.Zero, ref FileDelete);
                }

                if (destn != null)
                {
                    FileMultiple(itemsSelected, destn);
                    UpdateExplorerFormRegion();
                }
            }
            catch (Exception ex)
            {
                var message = ex.Message;
            }
            finally
            {
                if (itm != null)
                    Marshal.ReleaseComObject(itm);

                if (itemsSelected != null)
                    Marshal.ReleaseComObject(itemsSelected);

                if (explorer1 != null)
                    Marshal.ReleaseComObject(explorer1);

                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
        }

        /// <summary>
        /// Files each mail and meeting in the selection and skips other types. It returns at once
        /// for a null destination or an empty selection.
        /// </summary>
        public static void FileMultiple(Microsoft.Office.Interop.Outlook.Selection selection, TreeNode destn)
        {
            if (destn == null)
            {
                return;
            }

            if (selection.Count == 0)
            {
                return;
            }
            // Above the configured count a wait popup is shown while filing. For a limit of 10,
            // eleven items show it and ten do not. Both branches file items the same way.
            if (selection.Count > VelviZoConfig.EmailsSelectedForFilingCount)
            {
                using (WaitPopUp pop = new WaitPopUp())
                {
                    pop.Show();

                    for (int i = 1; i <= selection.Count; i++)
                    {
                        if (selection[i] is Microsoft.Office.Interop.Outlook.MailItem)
                        {
                            Microsoft.Office.Interop.Outlook.MailItem itm = selection[i];
                            // FileMail catches its own errors, so one failing item does not stop
                            // the loop.
                            FileMail(itm, destn);
                            if (itm != null)
                                Marshal.ReleaseComObject(itm);

                        }
                        else if (selection[i] is Microsoft.Office.Interop.Outlook.MeetingItem)
                        {
                            Microsoft.Office.Interop.Outlook.MeetingItem meetingItem = selection[i];
                            FileMeetingInvite(meetingItem, destn);
                            if (meetingItem != null)
                                Marshal.ReleaseComObject(meetingItem);
                        }
                    }

                    pop.Close();
                }
            }
            else
            {
                for (int i = 1; i <= selection.Count; i++)
                {
                    if (selection[i] is Microsoft.Office.Interop.Outlook.MailItem)
                    {
                        Microsoft.Office.Interop.Outlook.MailItem itm = selection[i];
                        FileMail(itm, destn);
                        if (itm != null)
                            Marshal.ReleaseComObject(itm);

                    }
                    else if (selection[i] is Microsoft.Office.Interop.Outlook.MeetingItem)
                    {
                        Microsoft.Office.Interop.Outlook.MeetingItem meetingItem = selection[i];
                        FileMeetingInvite(meetingItem, destn);
                        if (meetingItem != null)
                            Marshal.ReleaseComObject(meetingItem);
                    }
                }
            }
        }

        /// <summary>
        /// Each item's failure is handled inside FileMail, so the remaining items are still filed.
        /// </summary>
        public static void FileMultipleMails(List<Microsoft.Office.Interop.Outlook.MailItem> items, TreeNode destn)
        {
            foreach (var item in items)
            {
                FileMail(item, destn);
            }
        }

        /// <summary>
        /// Each item's failure is handled inside FileMeetingInvite, so the remaining items are
        /// still filed.
        /// </summary>
        public static void FileMultipleMeetings(List<Microsoft.Office.Interop.Outlook.MeetingItem> items, TreeNode destn)
        {
            foreach (var item in items)
            {
                FileMeetingInvite(item, destn);
            }
        }

        /// <summary>
        /// Tags the item with the destination, uploads it, optionally deletes it, and records the
        /// destination as recent. Any exception, even one thrown after the upload succeeded, queues
        /// the item's entry ID with the same destination as a delayed filing job on BackFiler.
        /// </summary>
        public static void FileMail(Microsoft.Office.Interop.Outlook.MailItem item, TreeNode destn)
        {            
            try
            {
                item.Subject = item.Subject;
                MapiUtils.SetPendingLorviniaPropertiesOnMailItem(item, destn);
                UploadMail(item.EntryID, destn.ContainerId);
                // The item is deleted only after UploadMail returned without throwing.
                if(FileDelete)
                    item.Delete();

                if(destn!=null)
                    ThisAddIn.ContextTreeModel.AddRecent(destn);
            }
            catch (Exception)
            {
                BackFiler.Instance.AddDelayedFilingJob(item.EntryID, destn);
            }
        }

        /// <summary>
        /// Follows the same steps and failure handling as FileMail, using the meeting-specific
        /// pending properties. The upload goes through the same Redemption entry-ID path.
        /// </summary>
        public static void FileMeetingInvite(Microsoft.Office.Interop.Outlook.MeetingItem item, TreeNode destn)
        {            
            try
            {
                item.Subject = item.Subject;
                MapiUtils.SetPendingLorviniaPropertiesOnMeetingItem(item, destn);
                UploadMail(item.EntryID, destn.ContainerId);
                if(FileDelete)
                    item.Delete();

                if(destn!=null)
                    ThisAddIn.ContextTreeModel.AddRecent(destn);
            }

            catch (Exception)
            {
                BackFiler.Instance.AddDelayedFilingJob(item.EntryID, destn);
            }
        }

        /// <summary>
        /// This refreshes the active explorer's first form region only when it is a
        /// NewVelvizoRegion. Without an active explorer, nothing happens.
        /// </summary>
        public static void UpdateExplorerFormRegion()
        {

            Microsoft.Office.Interop.Outlook.Explorer explorer1 = null;
            try
            {
                explorer1 = Globals.ThisAddIn.Application.ActiveExplorer();
                if (explorer1 != null)
                {
                    // The cast below yields null for any other region type, in which case nothing
                    // is refreshed.
                    var activeExplorer = Globals.FormRegions[explorer1];

                    if (activeExplorer.Base.Any())
                    {
                        var w2 = activeExplorer.Base.First() as global::ValvaLin.Regions.NewVelvizoRegion;
                        if(w2 != null) {
                             w2.RefreshData(); 
                        }
                    }
                }
            }
            finally
            {
                if (explorer1 != null)
                    Marshal.ReleaseComObject(explorer1);
            }
        }
    }
}
