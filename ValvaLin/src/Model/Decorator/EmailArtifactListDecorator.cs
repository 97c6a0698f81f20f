/*
 * Wraps a selection of filed emails and hands it to the base class's container calls, rebuilt each
 * time as a plain ArtifactList. The forward and clipboard actions share one mapping from
 * CopyAsTypes to output: Link gives URL strings, KMR gives link files, and any other value
 * downloads each email as a .msg. Each of these outputs is built per email by a helper that
 * returns a StringCollection. ForwardAsNewEmail and DownloadAndCopytoClipboard catch every
 * exception, log it and show a message box instead of passing it on.
 */
using System;
using System.Collections.Specialized;
using System.Windows.Forms;
using Garnero.Services.ContextStore;
using TreeNode = Garnero.Services.ContextStore.TreeNode;
using Microsoft.Office.Interop.Outlook;
using ValvaLin.Properties;
using Exception = System.Exception;

namespace ValvaLin.Model.Decorator
{
    /// <summary>
    /// Bulk actions on selected emails: move, copy or remove them from a container, send them on
    /// in a new mail as .msg attachments, KMR link files or URL links, and copy them to the
    /// clipboard in the same three forms.
    /// </summary>
    public class EmailArtifactListDecorator : ArtifactListDecoratorBase
    {
        private readonly EmailArtifactList _emailArtifactList;
        private readonly ILorviniaSession _lorviniaSession;

        public EmailArtifactListDecorator(EmailArtifactList emailArtifactList, ILorviniaSession lorviniaSession)
        {
            _emailArtifactList = emailArtifactList ?? throw new ArgumentNullException(nameof(emailArtifactList));
            _lorviniaSession = lorviniaSession ?? throw new ArgumentNullException(nameof(lorviniaSession));
        }

        /// <summary>
        /// A new list is built on every access, so each base call gets its own copy. An empty
        /// selection makes the base methods return without calling the server.
        /// </summary>
        private ArtifactList Artifacts
        {
            get
            {
                var artifacts = new ArtifactList();
                artifacts.AddRange(_emailArtifactList);
                return artifacts;
            }
        }

        public void Move(TreeNode currentTreeNode, TreeNode destinationTreeNode)
        {
            Move(currentTreeNode, destinationTreeNode, Artifacts);
        }

        public void Copy(TreeNode currentTreeNode, TreeNode destinationTreeNode)
        {
            Copy(currentTreeNode, destinationTreeNode, Artifacts);
        }

        /// <summary>Removes the emails from the node's container when the permission allows deleting artifacts.</summary>
        public void Delete(TreeNode currentTreeNode, Permission permission)
        {
            // A missing permission object counts as a refusal, so nothing is removed and only a
            // warning is shown.
            if (permission == null || !permission.DeleteArtifacts)
            {
                MessageBox.Show(Resources.You_do_not_have_the_required_permissions_to_complete_this_action,
                    Resources.VelviZoName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            Delete(currentTreeNode, Artifacts);
        }

        public void ForwardAsNewEmail(TreeNode treeNode, CopyAsTypes type)
        {
            MailItem mailItem = null;
            try
            {
                // The new mail is created through the Outbox folder's item collection and is shown
                // to the user, not sent.
                mailItem = Globals.ThisAddIn.Application.Session.GetDefaultFolder(OlDefaultFolders.olFolderOutbox).Items.Add(Type.Missing) as MailItem;
                // These pending properties make the mail be filed into treeNode's container once
                // it is sent.
                MapiUtils.SetPendingLorviniaPropertiesOnMailItem(mailItem, treeNode);

                if (type == CopyAsTypes.Link)
                {
                    // Link mode writes the body itself, one URL per line separated by <br>, inside
                    // an html/body wrapper appended to whatever the body already holds.
                    mailItem.HTMLBody += "<html><body>";
                    foreach (var link in CreateUrlStringCollection())
                    {
                        mailItem.HTMLBody += link + "<br>";
                    }
                    mailItem.HTMLBody += "</body></html>";
                }
                else
                {
                    // KMR attaches link files; every other non-Link type downloads the emails and
                    // attaches the .msg files. Empty paths are skipped.
                    var files = type == CopyAsTypes.KMR ? CreateKmrLinksAndBuildStringCollection() : DownloadEmailsAndBuildStringCollection();
                    foreach (var file in files)
                    {
                        if (!string.IsNullOrEmpty(file))
                        {
                            mailItem.Attachments.Add(file, OlAttachmentType.olByValue);
                        }
                    }
                }

                // The audit action is LINK for URL links and ATTACHMENT for both file forms, and
                // it always covers the whole selection.
                AuditHelper.SetLORVINIAPropertiesForSendAsAudit(mailItem, type == CopyAsTypes.Link ? Constants.LORVINIA_ACTION_LINK : Constants.LORVINIA_ACTION_ATTACHMENT, Artifacts);
                mailItem.Display();
            }
            catch (Exception err)
            {
                Logging.Log.Error("Could not perform send as on Email Artifacts", err);
                MessageBox.Show("An Error occurred while performing send as on Email Artifacts", Resources.VelviZoName);
            }
            finally
            {
                if (mailItem != null)
                {
                    // The item is released whether or not building the mail succeeded.
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(mailItem);
                }
            }
        }

        public void DownloadAndCopytoClipboard(CopyAsTypes type)
        {
            try
            {
                // The same type-to-output mapping as ForwardAsNewEmail: Link copies text, while
                // KMR and the default put files on the clipboard as a file drop list.
                switch (type)
                {
                    case CopyAsTypes.Link:
                        CopyUrlLinksToClipboard(CreateUrlStringCollection());
                        break;
                    case CopyAsTypes.KMR:
                        CopyFileDropListToClipboard(CreateKmrLinksAndBuildStringCollection());
                        break;
                    default:
                        CopyFileDropListToClipboard(DownloadEmailsAndBuildStringCollection());
                        break;
                }
            }
            catch (Exception err)
            {
                Logging.Log.Error("Could not copy Email Artifacts to the clipboard", err);
                MessageBox.Show("An Error occurred copying Emails to the clipboard", Resources.VelviZoName);
            }
            finally
            {
                // The cursor is reset in finally, so it comes back to normal even after an error.
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Each email gets its own decorator without a tree node, so each is read through the first
        /// container it is filed in and lands in its own temp folder.
        /// </summary>
        private StringCollection DownloadEmailsAndBuildStringCollection()
        {
            var files = new StringCollection();
            foreach (var email in _emailArtifactList)
            {
                files.Add(new EmailArtifactDecorator(email, _lorviniaSession).DownloadAndConvert());
            }
            return files;
        }

        private StringCollection CreateKmrLinksAndBuildStringCollection()
        {
            var files = new StringCollection();
            foreach (var email in _emailArtifactList)
            {
                // Link files are named by subject or Id with no extension added.
                files.Add(new LinkBuilder(email.Id, LinkName(email)).CreateLinkFile());
            }
            return files;
        }

        private StringCollection CreateUrlStringCollection()
        {
            var links = new StringCollection();
            foreach (var email in _emailArtifactList)
            {
                // URL links get ".msg" appended to the name, unlike the KMR link file names above.
                links.Add(new LinkBuilder(email.Id, LinkName(email) + ".msg").CreateUrlLink());
            }
            return links;
        }

        /// <summary>
        /// A blank or whitespace subject falls back to the Id: Subject "  " with Id "E1" gives
        /// "E1".
        /// </summary>
        private static string LinkName(EmailArtifact email)
        {
            return string.IsNullOrWhiteSpace(email.Subject) ? email.Id : email.Subject;
        }
    }
}
