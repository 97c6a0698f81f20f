/*
 * Turns a list of attached documents into user actions inside the Outlook add-in: saving one into
 * a version series, forwarding all of them in a new mail or copying them to the clipboard as
 * files, KMR links or URL links, saving them as managed documents, and opening, printing or
 * attaching them to a given mail. Every per-document step goes to a fresh AttachedDocDecorator
 * built from the same session and tree node. This class handles the dialogs, builds the
 * StringCollection of paths or links, creates the Outlook items and reports outcomes through
 * message boxes and the log.
 */
namespace ValvaLin.Model.Decorator
{
    using System;
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using System.IO;
    using System.Linq;
    using Infragistics.Win.UltraWinGrid;
    using Garnero.Services.ContextStore;
    using static ValvaLin.Logging;
    using ValvaLin.Forms;
    using Properties;

    public class AttachedDocListDecorator : ArtifactListDecoratorBase
    {
        /// <summary>
        /// The list, session and tree node are fixed at construction and reused for every
        /// AttachedDocDecorator this class creates; the list itself is never modified here.
        /// </summary>
        private readonly AttachedDocList _attachedDocList;
        private readonly ILorviniaSession _lorviniaSession;
        private readonly TreeNode _currentTreeNode;

        /// <summary>
        /// attachedDocList and lorviniaSession are required. currentTreeNode is not checked and is
        /// handed unchanged to every AttachedDocDecorator.
        /// </summary>
        public AttachedDocListDecorator(AttachedDocList attachedDocList, ILorviniaSession lorviniaSession, TreeNode currentTreeNode)
        {
            if (attachedDocList == null)
            {
                throw new ArgumentNullException("attachedDocList");
            }

            if (lorviniaSession == null)
            {
                throw new ArgumentNullException("lorviniaSession");
            }

            this._attachedDocList = attachedDocList;
            this._lorviniaSession = lorviniaSession;
            this._currentTreeNode = currentTreeNode;
        }

        /// <summary>
        /// Asks the user to pick one managed document, then saves the single attached document into
        /// that document's version series. Cancelling the selector ends the method before anything
        /// is uploaded.
        /// </summary>
        public void SaveIntoVersionSeries()
        {
            ManagedDocArtifact managedDoc;

            using (var artifactSelector = new ManagedDocArtifactSelector())
            {
                artifactSelector.Type = ManagedDocArtifactSelector.AttachmentType.ManagedDoc;
                artifactSelector.SelectType = SelectType.Single;
                var dialogResult = artifactSelector.ShowDialog();
                if (dialogResult == System.Windows.Forms.DialogResult.OK)
                {
                    // With single selection, the first picked artifact is the target of the save.
                    managedDoc = artifactSelector.ManagedDocArtifactList.FirstOrDefault();
                }
                else
                {
                    return;
                }
            }

            var numberOfAttachments = this._attachedDocList.Count;
            // The save happens only when the list holds exactly one document; with zero or several
            // documents, the choice made in the selector is dropped without a message.
            if (numberOfAttachments == 1)
            {
                var attachedDoc = this._attachedDocList.First();

                // The wait cursor covers the upload and is restored before the success box
                // appears.
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                var attachedDocDecorator = new AttachedDocDecorator(attachedDoc, this._lorviniaSession, this._currentTreeNode);
                attachedDocDecorator.SaveIntoVersionSeries(managedDoc);
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                System.Windows.Forms.MessageBox.Show(Resources.SaveIntoVersionSeriesSucess);
            }
        }

        /// <summary>
        /// Asks each attached document's decorator for a KMR link and collects the results in list
        /// order, one entry per document, each added as returned; the mail path later skips null or
        /// empty entries.
        /// </summary>
        private StringCollection CreateKmrLinksAndBuildStringCollection()
        {
            var fileList = new StringCollection();
            foreach (var attachedDoc in this._attachedDocList)
            {
                var attachedDocDecorator = new AttachedDocDecorator(attachedDoc, this._lorviniaSession, this._currentTreeNode);
                var kmrLink = attachedDocDecorator.CreateManagedDocArtifactKmrLink();
                fileList.Add(kmrLink);
            }

            return fileList;
        }

        /// <summary>
        /// Builds a list for the chosen CopyAsTypes value and opens a new mail with it: downloaded
        /// files and KMR links go in as attachments, URLs go into the HTML body, and any other
        /// value does nothing. Both mail helpers catch their own exceptions, so the handlers here
        /// only see failures raised while the lists are built, such as a download.
        /// </summary>
        public void ForwardAsNewMail(TreeNode treeNodeEx, CopyAsTypes type)
        {
            Microsoft.Office.Interop.Outlook.MailItem mailItem = null;
            try
            {
                switch(type)
                {
                    case CopyAsTypes.Attachment:
                        var attachmentfileList = DownloadAttachmentsAndBuildStringCollection();
                        this.CreateNewMailAndAttach(treeNodeEx, attachmentfileList);
                        break;

                    case CopyAsTypes.KMR:
                        var kmrfileList = this.CreateKmrLinksAndBuildStringCollection();
                        this.CreateNewMailAndAttach(treeNodeEx, kmrfileList);
                        break;

                    case CopyAsTypes.Link:
                        var urlfileList = this.CreateUrlStringCollection();
                        this.CreateNewMailAndAddUrlLinks(treeNodeEx, urlfileList);
                        break;
                }
            }
            catch (IOException ioException)
            {
                // An IOException is reported as a file locked by another process; it is caught
                // before the general handler, which shows a broader forwarding error.
                System.Windows.Forms.MessageBox.Show(Resources.AttachmentFileLockedByOtherProcess, Resources.VelviZoName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                Log.Error(ioException);
            }
            catch (Exception e)
            {
                Log.Error(e);
                System.Windows.Forms.MessageBox.Show(Resources.ErrorForwardingAttachmentsMessage, Resources.VelviZoName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }

            finally
            {
                if (mailItem != null)
                {
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(mailItem);
                }
            }
        }

        /// <summary>
        /// Creates a new item in the Outbox, tags it through MapiUtils with the given tree node,
        /// fills its HTML body with one line per non-empty URL, and then shows it to the user
        /// without sending.
        /// </summary>
        private void CreateNewMailAndAddUrlLinks(TreeNode treeNodeEx, StringCollection files)
        {
            Microsoft.Office.Interop.Outlook.MailItem mailItem = null;
            try
            {
                var outboxfolder = Globals.ThisAddIn.Application.Session.GetDefaultFolder(Microsoft.Office.Interop.Outlook.OlDefaultFolders.olFolderOutbox);
                var outbox = outboxfolder.Items;
                // Items.Add with Type.Missing creates an item of the folder's default type, which
                // is a mail item for the Outbox.
                mailItem = outbox.Add(Type.Missing);
                MapiUtils.SetPendingLorviniaPropertiesOnMailItem(mailItem, treeNodeEx);

                // Each += reads the body back from Outlook and appends to it; for two URLs the
                // body gains "<html><body>", then "url1<br>" and "url2<br>", and finally
                // "</body></html>".
                mailItem.HTMLBody += "<html><body>";
                foreach (var url in files)
                {
                    if (!String.IsNullOrEmpty(url))
                    {
                        mailItem.HTMLBody += url + "<br>";
                    }
                }

                mailItem.HTMLBody += "</body></html>";
                // Display opens the mail for editing; nothing is sent here, so the user decides
                // whether it goes out.
                mailItem.Display();
            }
            catch (Exception e)
            {
                Log.Error(e);
                System.Windows.Forms.MessageBox.Show("An error occurred while attaching attached docs(s) as Link(s)");
            }
            finally
            {
                // Releases the runtime callable wrapper of the mail item on every exit path, after
                // Display has already handed the item to Outlook's UI.
                if (mailItem != null)
                {
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(mailItem);
                }
            }
        }

        /// <summary>
        /// Collects one URL link per attached document in list order, using a fresh decorator for
        /// each.
        /// </summary>
        private StringCollection CreateUrlStringCollection()
        {
            var fileList = new StringCollection();
            foreach (var attachedDoc in this._attachedDocList)
            {
                var attachedDocDecorator = new AttachedDocDecorator(attachedDoc, this._lorviniaSession, this._currentTreeNode);
                var urlLink = attachedDocDecorator.CreateUrlLink();
                fileList.Add(urlLink);
            }

            return fileList;
        }

        /// <summary>
        /// Follows the same Outbox flow as the URL variant, but each path is added as an attachment
        /// instead of as body text.
        /// </summary>
        private void CreateNewMailAndAttach(TreeNode treeNodeEx, StringCollection files)
        {
            Microsoft.Office.Interop.Outlook.MailItem mailItem = null;
            try
            {
                var outboxfolder = Globals.ThisAddIn.Application.Session.GetDefaultFolder(Microsoft.Office.Interop.Outlook.OlDefaultFolders.olFolderOutbox);
                var outbox = outboxfolder.Items;
                mailItem = outbox.Add(Type.Missing);
                MapiUtils.SetPendingLorviniaPropertiesOnMailItem(mailItem, treeNodeEx);

                foreach (var file in files)
                {
                    // A null or empty entry is skipped instead of being passed to Attachments.Add.
                    if (String.IsNullOrEmpty(file))
                    {
                        continue;
                    }

                    // olByValue makes Outlook copy the file's contents into the mail.
                    mailItem.Attachments.Add(file, Microsoft.Office.Interop.Outlook.OlAttachmentType.olByValue);
                }

                mailItem.Display();
            }
            catch (Exception e)
            {
                Log.Error(e);
                System.Windows.Forms.MessageBox.Show(Resources.ErrorForwardingManagedDocuments);
            }
            finally
            {
                if (mailItem != null)
                {
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(mailItem);
                }
            }
        }

        /// <summary>
        /// Builds the same three kinds of list as ForwardAsNewMail and places them on the
        /// clipboard: downloaded files and KMR links as a file drop list, URLs through the URL
        /// helper. Any failure is logged and reported in one message box.
        /// </summary>
        public void DownloadAndCopytoClipboard(CopyAsTypes type)
        {
            try
            {
                switch (type)
                {
                    case CopyAsTypes.Attachment:
                        var attachmentfileList = this.DownloadAttachmentsAndBuildStringCollection();
                        CopyFileDropListToClipboard(attachmentfileList);
                        break;

                    case CopyAsTypes.KMR:
                        var kmrfileList = this.CreateKmrLinksAndBuildStringCollection();
                        CopyFileDropListToClipboard(kmrfileList);
                        break;

                    case CopyAsTypes.Link:
                        var urlfileList = this.CreateUrlStringCollection();
                        CopyUrlLinksToClipboard(urlfileList);
                        break;
                }
            }
            catch (Exception e)
            {
                Log.Error("Could not copy attachments to the clipboard", e);

                System.Windows.Forms.MessageBox.Show(Resources.CopyingAttachementsToClipBoardError);
            }
            finally
            {
                // Restores the default cursor on every exit path, whether copying succeeded or
                // threw.
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
        }

        /// <summary>
        /// Writes every attached document to disk and returns the resulting paths in list order, so
        /// each entry can be attached to a mail or dropped on the clipboard.
        /// </summary>
        private StringCollection DownloadAttachmentsAndBuildStringCollection()
        {
            var fileList = new StringCollection();
            foreach (var attachedDoc in this._attachedDocList)
            {
                var attachedDocDecorator = new AttachedDocDecorator(attachedDoc, this._lorviniaSession, this._currentTreeNode);
                // Documents of MIME type message/rfc822, an email, are saved through the
                // embedded-email path; the comparison is exact and case-sensitive, and a null
                // content type falls through to the plain download.
                if (attachedDoc.ContentType != null && attachedDoc.ContentType.Equals("message/rfc822"))
                {
                    string filePath = attachedDocDecorator.SaveEmbededEmailToDisk();
                    fileList.Add(filePath);
                }
                else
                {
                    attachedDocDecorator.DownloadStreamToTemp();
                    // The temp file name is read only after the stream has been downloaded, so the
                    // listed path names the downloaded content.
                    var tempFileName = attachedDocDecorator.GetTempFileName();
                    fileList.Add(tempFileName);
                }
            }

            return fileList;
        }

        /// <summary>
        /// Asks the user for a target context or context folder, uploads the attached documents
        /// there as managed documents and reports the result in a message box.
        /// </summary>
        public void SaveAsManagedDocuments()
        {
            // An empty list ends the method before the tree picker is shown.
            if (!this._attachedDocList.Any())
            {
                return;
            }

            var selectedTreeNode = ContextSelector.SelectTNode(false, IntPtr.Zero);
            if (selectedTreeNode == null)
            {
                return;
            }

            // Only nodes of type CONTEXT_FOLDER or CONTEXT are accepted; picking any other node,
            // or cancelling, returns without a message.
            if (selectedTreeNode.Type != "CONTEXT_FOLDER" && selectedTreeNode.Type != "CONTEXT")
            {
                return;
            }

            // For a single document the user confirms a title, prefilled with the file name minus
            // its extension, so "report.pdf" starts as "report"; cancelling or clearing the title
            // skips the upload.
            if (this._attachedDocList.Count == 1)
            {
                var attachedDoc = this._attachedDocList.First();
                var fileNameWithOutExtension = Path.GetFileNameWithoutExtension(attachedDoc.Filename);
                using (var documentTitle = new DocumentTitle { Title = fileNameWithOutExtension })
                {
                    documentTitle.ShowDialog();
                    if (documentTitle.DialogResult == System.Windows.Forms.DialogResult.OK && !String.IsNullOrEmpty(documentTitle.Title))
                    {
                        var attachedDocDecorator = new AttachedDocDecorator(attachedDoc, this._lorviniaSession, this._currentTreeNode);
                        try
                        {
                            var returnedManagedDoc = attachedDocDecorator.SaveAsManagedDocument(selectedTreeNode.ContainerId);
                            // A returned artifact without an Id marks a failed upload, and its
                            // Description carries the failure text that is logged and shown.
                            if (returnedManagedDoc.Id != null)
                            {
                                // The confirmed title is set on the returned artifact after the
                                // upload and then pushed to the server with
                                // UpdateManagedDocArtifact.
                                returnedManagedDoc.Title = documentTitle.Title;
                                ThisAddIn.LorviniaSession.MainService.UpdateManagedDocArtifact("", "", returnedManagedDoc, null);
                                this.ReportSingleUploadSuccess(returnedManagedDoc);
                            }
                            else
                            {
                                Log.Error(returnedManagedDoc.Description);
                                this.ReportError(returnedManagedDoc.Description);
                            }
                        }
                        catch (Exception e)
                        {
                            Log.Error(e.Message);
                            this.ReportError(e.Message);
                        }
                    }
                }
            }

            // For several documents no title dialog appears; each is uploaded with whatever
            // SaveAsManagedDocument sets.
            if (this._attachedDocList.Count > 1)
            {
                try
                {
                    // The Select chain is lazy, so the uploads run one by one inside ToList; an
                    // exception from any upload stops the remaining ones and only the error box is
                    // shown, without counts.
                    var returnedManagedDocs = this._attachedDocList.Select(attachedDoc => new AttachedDocDecorator(attachedDoc, this._lorviniaSession, this._currentTreeNode)).Select(attachedDocDecorator =>
                        attachedDocDecorator.SaveAsManagedDocument(selectedTreeNode.ContainerId));
                    this.ReportMultiUploadSuccess(returnedManagedDocs.ToList());
                }
                catch (Exception exception)
                {
                    Log.Error(exception);
                    this.ReportError(exception.Message);
                }
            }
        }

        /// <summary>
        /// Wraps the failure text into the upload error message and shows it in the same
        /// information box as the success reports.
        /// </summary>
        private void ReportError(string exception)
        {
            var errorMessage = string.Format("An Error occurred while uploading Attachments : \n{0}", exception);
            this.ShowMessage(errorMessage);
        }

        /// <summary>
        /// Counts an artifact with a null Id as failed and any other as uploaded; for three returns
        /// with one null Id, the box reads "2 Documents Uploaded Success, 1 Document Upload
        /// Failed".
        /// </summary>
        private void ReportMultiUploadSuccess(List<ManagedDocArtifact> retunedDocs)
        {
            var failedCount = 0;
            var successCount = 0;
            foreach (var managedDoc in retunedDocs)
            {
                if (managedDoc.Id == null)
                {
                    failedCount++;
                }
                else
                {
                    successCount++;
                }
            }

            var successInfo = string.Format("{0} Documents Uploaded Success, {1} Document Upload Failed", successCount, failedCount);
            this.ShowMessage(successInfo);
        }

        private void ShowMessage(string message)
        {
            System.Windows.Forms.MessageBox.Show(message, Resources.VelviZoName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
        }

        private void ReportSingleUploadSuccess(ManagedDocArtifact retunedManagedDoc)
        {
            // Callers pass only artifacts with a non-null Id; the box shows that artifact's Title
            // and DocumentId.
            var successInfo = string.Format("Document Uploaded \n\nTitle : {0} \nDocument Id : {1}", retunedManagedDoc.Title, retunedManagedDoc.DocumentId);
            this.ShowMessage(successInfo);
        }

        /// <summary>
        /// Opens each attached document in turn through its own decorator; nothing is caught, so an
        /// exception from one document stops the rest.
        /// </summary>
        internal void OpenAttachements()
        {
            foreach (var attachedDoc in this._attachedDocList)
            {
                var attachedDocDecorator = new AttachedDocDecorator(attachedDoc, this._lorviniaSession, this._currentTreeNode);
                attachedDocDecorator.OpenAttachement();
            }
        }

        /// <summary>
        /// Prints each attached document in list order, with the same per-document decorator and no
        /// error handling.
        /// </summary>
        public void PrintAttachements()
        {
            foreach (var attachedDoc in this._attachedDocList)
            {
                var attachedDocDecorator = new AttachedDocDecorator(attachedDoc, this._lorviniaSession, this._currentTreeNode);
                attachedDocDecorator.PrintAttachement();
            }
        }

        /// <summary>
        /// Downloads all attached documents with the same logic as forwarding and adds each path to
        /// the given mail as an embedded item; the mail item stays with the caller, which owns its
        /// release.
        /// </summary>
        internal void AttachAttachedDocListToEmail(Microsoft.Office.Interop.Outlook.MailItem mailItem)
        {
            var fileList = this.DownloadAttachmentsAndBuildStringCollection();
            foreach (var file in fileList)
            {
                mailItem.Attachments.Add(file, Microsoft.Office.Interop.Outlook.OlAttachmentType.olEmbeddeditem);
            }
        }

        private AttachedDocDecorator CreateAttachedDocDecorator(AttachedDoc attachedDoc)
        {
            return new AttachedDocDecorator(attachedDoc, this._lorviniaSession, this._currentTreeNode);
        }
    }
}
