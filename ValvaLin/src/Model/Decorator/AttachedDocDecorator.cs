using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using Garnero.Services.ContextStore;
using Garnero.Services.Rest;
using MailItem = Microsoft.Office.Interop.Outlook.MailItem;

namespace ValvaLin.Model.Decorator
{
    /// <summary>
    /// Actions on one attachment of a filed email: download it (an attached email becomes a .msg
    /// file), open or print it, save it as a managed document or as the new working copy of a
    /// document series, build links to it, and open the email it came from. The current tree node,
    /// if any, names the container the attachment is read through.
    /// </summary>
    public class AttachedDocDecorator
    {
        private readonly AttachedDoc _attachedDoc;
        private readonly ILorviniaSession _lorviniaSession;
        private readonly TreeNode _currentTreeNode;
        private string _tempFolder;

        public AttachedDocDecorator(AttachedDoc attachedDoc, ILorviniaSession lorviniaSession, TreeNode currentTreeNode)
        {
            _attachedDoc = attachedDoc ?? throw new ArgumentNullException(nameof(attachedDoc));
            _lorviniaSession = lorviniaSession ?? throw new ArgumentNullException(nameof(lorviniaSession));
            _currentTreeNode = currentTreeNode;
        }

        private string FileName
        {
            get
            {
                var name = _attachedDoc.Filename;
                if (string.IsNullOrWhiteSpace(name)) name = _attachedDoc.Name;
                if (string.IsNullOrWhiteSpace(name)) name = _attachedDoc.AttachedDocId + _attachedDoc.Extension;
                return Helper.MakeValidFileName(name);
            }
        }

        private bool IsEmbeddedEmail
        {
            get { return string.Equals(_attachedDoc.ContentType, "message/rfc822", StringComparison.OrdinalIgnoreCase); }
        }

        private string TempFolder
        {
            get
            {
                if (_tempFolder == null)
                {
                    _tempFolder = Path.Combine(Path.GetTempPath(), "GarneRo", Guid.NewGuid().ToString("N"));
                    Directory.CreateDirectory(_tempFolder);
                }
                return _tempFolder;
            }
        }

        /// <summary>The path DownloadStreamToTemp writes to.</summary>
        public string GetTempFileName()
        {
            return Path.Combine(TempFolder, FileName);
        }

        public void DownloadStreamToTemp()
        {
            SaveAttachedDocToDisk(GetTempFileName());
        }

        public void SaveAttachedDocToDisk(string fileName)
        {
            using (var stream = new FileStream(fileName, FileMode.Create, FileAccess.Write))
            {
                _lorviniaSession.StreamService.GetAttachedDocBinaryByID(_attachedDoc.AttachedDocId, stream, null, _currentTreeNode?.ContainerId);
            }
        }

        /// <summary>Downloads an attached email and converts it; returns the path of the .msg file.</summary>
        public string SaveEmbededEmailToDisk()
        {
            var emlFile = Path.Combine(TempFolder, "attachment.eml");
            SaveAttachedDocToDisk(emlFile);
            var baseName = Path.GetFileNameWithoutExtension(FileName);
            var msgFile = Path.Combine(TempFolder, (string.IsNullOrEmpty(baseName) ? "message" : baseName) + ".msg");
            new MailConvertor(msgFile, emlFile).ConvertEmlToMsg();
            File.Delete(emlFile);
            return msgFile;
        }

        public void OpenAttachement()
        {
            if (IsEmbeddedEmail)
            {
                var mail = (MailItem)Globals.ThisAddIn.Application.CreateItemFromTemplate(SaveEmbededEmailToDisk());
                mail.Display();
                Marshal.ReleaseComObject(mail);
                return;
            }

            DownloadStreamToTemp();
            Process.Start(new ProcessStartInfo(GetTempFileName()) { UseShellExecute = true });
        }

        public void PrintAttachement()
        {
            var file = IsEmbeddedEmail ? SaveEmbededEmailToDisk() : GetDownloadedTempFile();
            Process.Start(new ProcessStartInfo(file) { UseShellExecute = true, Verb = "print" });
        }

        private string GetDownloadedTempFile()
        {
            DownloadStreamToTemp();
            return GetTempFileName();
        }

        /// <summary>
        /// Copies the attachment into the container as a new managed document. On a server error
        /// the returned document has no Id and its Description holds the error.
        /// </summary>
        public ManagedDocArtifact SaveAsManagedDocument(string containerId)
        {
            try
            {
                return _lorviniaSession.MainService.CopyAttachedDocToManagedDoc(
                    _attachedDoc.EmailArtifactId, _attachedDoc.Filename ?? FileName, _attachedDoc.ContentHash, containerId);
            }
            catch (RestException e)
            {
                Logging.Log.Error("Saving attachment as managed document failed", e);
                return new ManagedDocArtifact { Title = FileName, Description = new RestExceptionMessageBuilder(e).GetRestExceptionMessage() };
            }
        }

        /// <summary>Makes the attachment the new working copy of the document's series.</summary>
        public ManagedDocArtifact SaveIntoVersionSeries(ManagedDocArtifact managedDocArtifact)
        {
            return _lorviniaSession.MainService.SupersedeWorkingCopyWithAttachedDoc(managedDocArtifact.Id, "", "false", _attachedDoc);
        }

        public string CreateManagedDocArtifactKmrLink()
        {
            return new LinkBuilder(_attachedDoc.AttachedDocId, Path.GetFileNameWithoutExtension(FileName)).CreateLinkFile();
        }

        public string CreateUrlLink()
        {
            return new LinkBuilder(_attachedDoc.AttachedDocId, FileName).CreateUrlLink();
        }

        /// <summary>Opens the email the attachment came from, read through the current node's container.</summary>
        public void OpenParentEmail()
        {
            OpenParentEmail(_currentTreeNode?.ContainerId == null ? new List<string>() : new List<string> { _currentTreeNode.ContainerId });
        }

        /// <summary>Opens the email the attachment came from, read through the first of the given containers.</summary>
        public void OpenParentEmail(List<string> containerIds)
        {
            var containerId = containerIds?.FirstOrDefault();
            var email = _lorviniaSession.MainService.GetEmailArtifact(_attachedDoc.EmailArtifactId);
            var decorator = new EmailArtifactDecorator(email, _lorviniaSession, _currentTreeNode);
            decorator.Display(containerId ?? email.Containers?.Select(c => c.Id).FirstOrDefault());
        }
    }
}
