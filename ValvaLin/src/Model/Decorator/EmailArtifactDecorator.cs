/*
 * Every action here goes through DownloadAndConvert: the email's stored content is written as
 * message.eml into a fresh temp folder, converted to a .msg named after the subject (or the Id
 * when the subject is blank), and the .eml is then deleted. Display, Print and the reply and
 * forward methods turn that .msg into an Outlook MailItem with CreateItemFromTemplate and release
 * each COM object in a finally block. The content is read through a container, chosen in this
 * order: the one passed in, then the current tree node's, then the first container the email is
 * filed in.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using Garnero.Services.ContextStore;
using MailItem = Microsoft.Office.Interop.Outlook.MailItem;

namespace ValvaLin.Model.Decorator
{
    /// <summary>
    /// Actions on one filed email: its stored content (RFC 822) is downloaded, converted to a
    /// .msg file and opened in Outlook, to show, print, save, reply to or forward it. Replies and
    /// forwards carry the LORVINIA action and parent container, so sending them is audited, and
    /// with a tree node they are filed into that node's container as well.
    /// </summary>
    public class EmailArtifactDecorator
    {
        private readonly EmailArtifact _emailArtifact;
        private readonly ILorviniaSession _lorviniaSession;
        private readonly TreeNode _currentTreeNode;

        public EmailArtifactDecorator(EmailArtifact emailArtifact, ILorviniaSession lorviniaSession, TreeNode currentTreeNode = null)
        {
            _emailArtifact = emailArtifact ?? throw new ArgumentNullException(nameof(emailArtifact));
            _lorviniaSession = lorviniaSession ?? throw new ArgumentNullException(nameof(lorviniaSession));
            _currentTreeNode = currentTreeNode;
        }

        /// <summary>
        /// When there is no tree node and the email lists no containers, this is null and the
        /// download is asked for without a container.
        /// </summary>
        private string ContainerId
        {
            get
            {
                return _currentTreeNode?.ContainerId
                       ?? _emailArtifact.Containers?.Select(c => c.Id).FirstOrDefault();
            }
        }

        /// <summary>Downloads the email and converts it; returns the path of the .msg file in the temp folder.</summary>
        public string DownloadAndConvert()
        {
            return DownloadAndConvert(ContainerId);
        }

        /// <summary>
        /// Each call makes its own GUID-named folder, so two emails with the same subject never
        /// overwrite each other. For example, subject "Q3 plan" gives ...\GarneRo\&lt;32 hex
        /// digits&gt;\Q3 plan.msg, after Helper.MakeValidFileName has cleaned the name.
        /// </summary>
        private string DownloadAndConvert(string containerId)
        {
            var folder = Path.Combine(Path.GetTempPath(), "GarneRo", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            var name = Helper.MakeValidFileName(string.IsNullOrWhiteSpace(_emailArtifact.Subject) ? _emailArtifact.Id : _emailArtifact.Subject);
            var emlFile = Path.Combine(folder, "message.eml");
            var msgFile = Path.Combine(folder, name + ".msg");

            using (var stream = new FileStream(emlFile, FileMode.Create, FileAccess.Write))
            {
                // The file stream is closed before conversion starts, so the converter reads a
                // complete .eml.
                _lorviniaSession.StreamService.GetArtifactBinaryContent(_emailArtifact.Id, stream, null, containerId);
            }

            new MailConvertor(msgFile, emlFile).ConvertEmlToMsg();
            File.Delete(emlFile);
            return msgFile;
        }

        /// <summary>
        /// The caller owns the returned COM object and must release it, as Display, Print and
        /// Respond do.
        /// </summary>
        private MailItem OpenAsMailItem(string containerId)
        {
            var msgFile = DownloadAndConvert(containerId);
            return (MailItem)Globals.ThisAddIn.Application.CreateItemFromTemplate(msgFile);
        }

        public void Display(string containerId)
        {
            var mail = OpenAsMailItem(containerId);
            try
            {
                mail.Display();
            }
            finally
            {
                // Released in finally, so the COM reference is dropped even if Display throws.
                Marshal.ReleaseComObject(mail);
            }
        }

        public void Print()
        {
            var mail = OpenAsMailItem(ContainerId);
            try
            {
                mail.PrintOut();
            }
            finally
            {
                Marshal.ReleaseComObject(mail);
            }
        }

        public void SaveEmailToDisk(string fileName)
        {
            var msgFile = DownloadAndConvert();
            // The copy overwrites any file already at the chosen path; the temp .msg is then
            // removed.
            File.Copy(msgFile, fileName, true);
            File.Delete(msgFile);
        }

        public void Reply()
        {
            Respond(m => m.Reply(), Constants.LORVINIA_ACTION_REPLY, null);
        }

        public void Reply(TreeNode treeNode)
        {
            Respond(m => m.Reply(), Constants.LORVINIA_ACTION_REPLY, treeNode);
        }

        public void ReplyAll()
        {
            Respond(m => m.ReplyAll(), Constants.LORVINIA_ACTION_REPLYALL, null);
        }

        public void ReplyAll(TreeNode treeNode)
        {
            Respond(m => m.ReplyAll(), Constants.LORVINIA_ACTION_REPLYALL, treeNode);
        }

        public void Forward()
        {
            Respond(m => m.Forward(), Constants.LORVINIA_ACTION_FORWARD, null);
        }

        public void Forward(TreeNode treeNode)
        {
            Respond(m => m.Forward(), Constants.LORVINIA_ACTION_FORWARD, treeNode);
        }

        /// <summary>
        /// The respond delegate builds the new mail from the opened original (Reply, ReplyAll or
        /// Forward). Only a given tree node adds the pending filing properties; the action type and
        /// the parent id are set on every response.
        /// </summary>
        private void Respond(Func<MailItem, MailItem> respond, string action, TreeNode treeNode)
        {
            // A node passed in wins over the decorator's own container. Reply(nodeX) reads through
            // nodeX's container even when the decorator was built with another node.
            var containerId = treeNode?.ContainerId ?? ContainerId;
            var original = OpenAsMailItem(containerId);
            MailItem response = null;
            try
            {
                response = respond(original);
                if (treeNode != null)
                {
                    MapiUtils.SetPendingLorviniaPropertiesOnMailItem(response, treeNode);
                }
                response.SetMAPIProperty(Constants.MAPI_LORVINIA_ACTION_TYPE, action);
                // AuditHelper sends this as the audit's parentArtifactId: the email replied to or forwarded.
                response.SetMAPIProperty(Constants.MAPI_LORVINIA_PARENT_CONTAINER_ID, _emailArtifact.Id);
                response.Display();
            }
            finally
            {
                // response stays null if the delegate threw, so only the original is released
                // then.
                if (response != null) Marshal.ReleaseComObject(response);
                Marshal.ReleaseComObject(original);
            }
        }
    }
}
