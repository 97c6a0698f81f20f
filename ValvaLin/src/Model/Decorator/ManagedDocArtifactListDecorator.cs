/*
 * Applies user actions to a list of managed-document artifacts. Move, Delete and Copy copy the
 * list into a general ArtifactList and pass it to the base class. The send and copy actions turn
 * each artifact into a string, chosen by CopyAsTypes: a downloaded file path, a temp ".kmr" link
 * file path, an HTML link, or a PDF path made from a downloaded file. Those strings are then
 * attached to a new Outbox mail, written into its HTML body, or placed on the clipboard. Errors
 * are logged and shown in a message box rather than thrown, except in
 * AttachManagedDocArtifactListToEmail.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Collections.Specialized;
using Garnero.Services.ContextStore;
using System.Windows.Forms;

using Microsoft.Office.Interop.Outlook;
using static ValvaLin.Logging;
using ValvaLin.Word2;
using Exception = System.Exception;
using TreeNode = Garnero.Services.ContextStore.TreeNode;


namespace ValvaLin.Model.Decorator
{
    public class ManagedDocArtifactListDecorator : ArtifactListDecoratorBase
    {
        #region Fields
        private readonly ManagedDocArtifactList _managedDocArtifactList;
        private readonly ILorviniaSession _lorviniaSession;
        #endregion

        #region Constructor
        /// <summary>
        /// Both arguments are checked here, so every other method can use the list and session
        /// without null checks.
        /// </summary>
        public ManagedDocArtifactListDecorator(ManagedDocArtifactList managedDocArtifactList, ILorviniaSession lorviniaSession)
        {
            if (managedDocArtifactList == null)
            {
                throw new ArgumentNullException("managedDocArtifactList");
            }

            if (lorviniaSession == null)
            {
                throw new ArgumentNullException("lorviniaSession");
            }
            _managedDocArtifactList = managedDocArtifactList;
            _lorviniaSession = lorviniaSession;
        }
        #endregion

        #region Public Methods

        public void Move(TreeNode currentTreeNode, TreeNode destinationTreeNode)
        {
            var artifactListToMove = new ArtifactList();
            // The artifacts are copied into a plain ArtifactList because the base operations take
            // that type; the same copy is made in Delete, Copy and AddLogsForSendAs.
            artifactListToMove.AddRange(_managedDocArtifactList);

            Move(currentTreeNode, destinationTreeNode, artifactListToMove);
        }

        public void Delete(TreeNode currentTreeNode)
        {
            var artifactListToDelete = new ArtifactList();
            artifactListToDelete.AddRange(_managedDocArtifactList);

            Delete(currentTreeNode, artifactListToDelete);
        }

        public void Copy(TreeNode destinationTreeNode)
        {
            var artifactListToCopy = new ArtifactList();
            artifactListToCopy.AddRange(_managedDocArtifactList);

            base.Copy(destinationTreeNode, artifactListToCopy);
        }

        public void Copy(TreeNode currentTreeNode, TreeNode destinationTreeNode)
        {
            var artifactListToCopy = new ArtifactList();
            artifactListToCopy.AddRange(_managedDocArtifactList);

            Copy(currentTreeNode, destinationTreeNode, artifactListToCopy);
        }

        /// <summary>
        /// Each type builds its own strings and then uses the matching mail builder. A CopyAsTypes
        /// value not handled here does nothing. Failures while building the strings land in the
        /// catch below. The mail builders catch their own errors and show their own messages.
        /// </summary>
        public void ForwardAsNewEmail(TreeNode treeNode, CopyAsTypes type)
        {
            try
            {
                StringCollection fileCollection;
                if (type == CopyAsTypes.Attachment)
                {
                    fileCollection = DownloadManagedDocArtifactsAndBuildStringCollection();
                    CreateNewMailAndAttach(treeNode, fileCollection, type);
                }
                else if( type == CopyAsTypes.KMR)
                {
                    fileCollection = CreateKmrLinksAndBuildStringCollection();
                    CreateNewMailAndAttach(treeNode, fileCollection, type);
                }
                else if (type == CopyAsTypes.Link)
                {
                    fileCollection = CreateUrlStringCollection();
                    CreateNewMailAndAddUrlLinks(treeNode, fileCollection, type);
                }
                else if(type == CopyAsTypes.PDF)
                {
                    fileCollection = DownloadManagedDocArtifactsAndBuildStringCollection();
                    // PDF goes through two steps: each artifact is downloaded first, and then the
                    // downloaded file is converted.
                    StringCollection pdfFileCollection = ConvertFileToPdf(fileCollection);
                    CreateNewMailAndAttach(treeNode, pdfFileCollection, type);
                }
            }
            catch (Exception err)
            {
                Log.Error("Could not perform send as on Email Artifacts", err);
                MessageBox.Show("An Error occurred while performing send as on Email Artifacts");
            }
        }

        /// <summary>
        /// Each PDF is written next to its source file with the same base name, e.g.
        /// "C:\Temp\Plan.docx" gives "C:\Temp\Plan.pdf". Paths are returned in input order, and an
        /// existing PDF of that name is passed to SaveAsPdf as the target.
        /// </summary>
        private StringCollection ConvertFileToPdf(StringCollection files)
        {
            var pdfFiles = new StringCollection();
            foreach (var file in files)
            {
                var fileInfo = new FileInfo(file);
                var pdfPath = Path.Combine(fileInfo.Directory.FullName, Path.GetFileNameWithoutExtension(file));
                pdfPath = string.Format("{0}.pdf", pdfPath);
                var wordAutomator = new WordAutomator(file);
                wordAutomator.SaveAsPdf(pdfPath);
                pdfFiles.Add(pdfPath);
            }

            return pdfFiles;
        }
        
       
        private void CreateNewMailAndAttach(TreeNode treeNodeEx, StringCollection files, CopyAsTypes type)
        {
            MailItem mailItem = null;
            
            try
            {
                // A new item is created in the default Outbox folder; the "as MailItem" cast
                // yields null if the new item is not a mail item, which would fail on the next
                // call and be caught below.
                mailItem = Globals.ThisAddIn.Application.Session.GetDefaultFolder(OlDefaultFolders.olFolderOutbox).Items.Add(Type.Missing) as MailItem;

                // The pending properties are set before any attachment is added, so they are tied
                // to the destination tree node regardless of what is attached.
                MapiUtils.SetPendingLorviniaPropertiesOnMailItem(mailItem, treeNodeEx);

                foreach(var file in files)
                {
                    // Empty paths are skipped so that one artifact with no download path does not
                    // stop the remaining attachments.
                    if (!string.IsNullOrEmpty(file))
                    {
                        mailItem.Attachments.Add(file, OlAttachmentType.olByValue);
                    }
                }

                // The send-as audit properties are written onto the mail before it is shown to the
                // user.
                AddLogsForSendAs(mailItem, type);

                mailItem.Display();
            }
            catch (Exception err)
            {
                Log.Error(err);
                MessageBox.Show("An error occurred Forwarding your Managed Document(s)");
            }
            finally
            {
                if (mailItem != null)
                {
                    // Only the managed reference is released, after Display, and the mail window
                    // stays open for the user.
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(mailItem);
                }
            }
        }

        /// <summary>
        /// Attachment, KMR and Link all record the label "Attachment", and PDF records "Pdf"; any
        /// other type leaves the label empty. The label goes to the audit together with every
        /// artifact in the list, not just those that were attached.
        /// </summary>
        private void AddLogsForSendAs(MailItem mailItem, CopyAsTypes type)
        {
            var artifactListToCopy = new ArtifactList();
            artifactListToCopy.AddRange(_managedDocArtifactList);
            var label = "";
            switch (type)
            {
                case CopyAsTypes.Attachment:
                    label = "Attachment";
                    break;
                case CopyAsTypes.KMR:
                    label = "Attachment";
                    break;
                case CopyAsTypes.Link:
                    label = "Attachment";
                    break;
                case CopyAsTypes.PDF:
                    label = "Pdf";
                    break;
            }

            AuditHelper.SetLORVINIAPropertiesForSendAsAudit(mailItem, label , artifactListToCopy);
        }

        private void CreateNewMailAndAddUrlLinks(TreeNode treeNodeEx, StringCollection files, CopyAsTypes type)
        {
            MailItem mailItem = null;

            try
            {
                mailItem = Globals.ThisAddIn.Application.Session.GetDefaultFolder(OlDefaultFolders.olFolderOutbox).Items.Add(Type.Missing) as MailItem;

                MapiUtils.SetPendingLorviniaPropertiesOnMailItem(mailItem, treeNodeEx);

                // The html and body tags are appended to whatever HTMLBody the new item already
                // has, rather than replacing it.
                mailItem.HTMLBody += "<html><body>";
                foreach (var file in files)
                {
                    if(!string.IsNullOrEmpty(file))
                    {
                        // Each entry is already an HTML anchor from
                        // CreateManagedDocArtifactUrlLink, and a <br> after each one puts every
                        // link on its own line.
                        mailItem.HTMLBody += file + "<br>";
                    }
                }
                mailItem.HTMLBody += "</body></html>";

                AddLogsForSendAs(mailItem, type);

                mailItem.Display();
            }
            catch (Exception err)
            {
                Log.Error(err);
                MessageBox.Show("An error occurred while attaching document(s) as Link(s)");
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
        /// This follows the same type dispatch as ForwardAsNewEmail but sends the results to the
        /// clipboard: file drop lists for Attachment, KMR and PDF, and URL links for Link.
        /// </summary>
        public void DownloadAndCopytoClipboard(CopyAsTypes type)
        {
            try
            {
                StringCollection fileCollection;
                if (type == CopyAsTypes.Attachment)
                {
                    fileCollection = DownloadManagedDocArtifactsAndBuildStringCollection();
                    CopyFileDropListToClipboard(fileCollection);
                }
                else if( type == CopyAsTypes.KMR)
                {
                    fileCollection = CreateKmrLinksAndBuildStringCollection();
                    CopyFileDropListToClipboard(fileCollection);
                }
                else if(type == CopyAsTypes.Link)
                {
                    fileCollection = CreateUrlStringCollection();
                    CopyUrlLinksToClipboard(fileCollection);
                }
                else if(type == CopyAsTypes.PDF)
                {
                    fileCollection = DownloadManagedDocArtifactsAndBuildStringCollection();
                    StringCollection pdfFileCollection = ConvertFileToPdf(fileCollection);
                    CopyFileDropListToClipboard(pdfFileCollection);
                }
            }
            catch (Exception err)
            {
                Log.Error("Could not copy Managed Documents to the clipboard", err);
                MessageBox.Show("An Error occurred copying Managed Documents to the clipboard");

            }
            finally
            {
                // The cursor is reset in finally so that it returns to the default whether the
                // copy succeeded or failed.
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Artifacts are downloaded one at a time in list order, so the returned paths line up with
        /// the list. A failed download throws out of the loop and returns nothing for the whole
        /// list.
        /// </summary>
        private StringCollection DownloadManagedDocArtifactsAndBuildStringCollection()
        {
            var fileDropCollection = new StringCollection();

            foreach (var managedDocArtifact in _managedDocArtifactList)
            {
                var managedDocArtifactDecorator = new ManagedDocArtifactDecorator(managedDocArtifact, _lorviniaSession);
                managedDocArtifactDecorator.DownloadArtifact();
                string downloadpath = managedDocArtifactDecorator.DownloadPathRealFileName;
                fileDropCollection.Add(downloadpath);
            }
            return fileDropCollection;
        }

        /// <summary>
        /// Each entry is an HTML anchor string, not a file path, so it must go into a mail body or
        /// the clipboard as text.
        /// </summary>
        private StringCollection CreateUrlStringCollection()
        {
            var fileDropCollection = new StringCollection();

            foreach (var managedDocArtifact in _managedDocArtifactList)
            {
                var managedDocArtifactDecorator = new ManagedDocArtifactDecorator(managedDocArtifact, _lorviniaSession);
                string kmrlink = managedDocArtifactDecorator.CreateManagedDocArtifactUrlLink();
                fileDropCollection.Add(kmrlink);
            }
            return fileDropCollection;
        }

        /// <summary>
        /// Each entry is the path of a ".kmr" file created for its artifact, so it can be attached
        /// or dropped like an ordinary file.
        /// </summary>
        private StringCollection CreateKmrLinksAndBuildStringCollection()
        {
            var fileDropCollection = new StringCollection();

            foreach (var managedDocArtifact in _managedDocArtifactList)
            {
                var managedDocArtifactDecorator = new ManagedDocArtifactDecorator(managedDocArtifact, _lorviniaSession);
                string kmrlink = managedDocArtifactDecorator.CreateManagedDocArtifactKMRLink();
                fileDropCollection.Add(kmrlink);
            }
            return fileDropCollection;
        }


        /// <summary>
        /// When asLink is true, the ".kmr" link files are attached; otherwise the downloaded
        /// documents are attached. Blank and whitespace-only names are skipped. No exception is
        /// caught here, so a failed download or attach reaches the caller, and the mail item stays
        /// owned and released by the caller.
        /// </summary>
        public void AttachManagedDocArtifactListToEmail(MailItem mailItem, bool asLink)
        {
            StringCollection fileCollection = asLink ? CreateKmrLinksAndBuildStringCollection() : DownloadManagedDocArtifactsAndBuildStringCollection();
            foreach (string fileName in fileCollection)
            {
                if (!string.IsNullOrWhiteSpace(fileName))
                {
                    mailItem.Attachments.Add(fileName);
                }
            }
        }
        #endregion
    }
}
