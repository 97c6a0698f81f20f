/*
 * Adds one attachment-cart entry to an Outlook mail, with the entry's type deciding how the
 * content is produced: a link file built by LinkBuilder, an email artifact downloaded and
 * converted, an embedded email saved to disk, or an attached or managed document saved into a temp
 * cart folder under its display name. Each resulting path is added to the mail's Attachments
 * collection, and every COM object obtained here is released before returning.
 */
namespace ValvaLin.Model.Decorator
{
    using System;
    using System.IO;
    using ValvaLin;
    using Garnero.Services.ContextStore;

    public class AttachmentCartItemDecorator
    {
        private readonly AttachmentCartItem _attachmentCartItem;
        private readonly ILorviniaSession _lorviniaSession;

        /// <summary>
        /// Neither argument is checked; a null cart item fails only when AddToMail reads its Type.
        /// </summary>
        public AttachmentCartItemDecorator(AttachmentCartItem attachmentCartItem, ILorviniaSession lorviniaSession)
        {
            this._attachmentCartItem = attachmentCartItem;
            this._lorviniaSession = lorviniaSession;
        }

        public void AddToMail(Microsoft.Office.Interop.Outlook.MailItem mailItem)
        {
            // The cart folder is resolved, and created if missing, on every call, though only the
            // Attachment and ManagedDoc cases write into it.
            var attachmentCartDownloadPath = GetAttachmentCartDownloadPath();
            var attachments = mailItem.Attachments;
            switch (this._attachmentCartItem.Type)
            {
                case AttachmentCartItem.ItemType.Link:
                    // The link is named after the display file name without its extension, so
                    // "plan.docx" gives "plan".
                    var newfileName = Path.GetFileNameWithoutExtension(this._attachmentCartItem.DisplayFileName);
                    var link = this.CreateLink(this._attachmentCartItem.ArtifactId, newfileName);
                    // Attachments.Add given only a source uses Outlook's default attachment type,
                    // which copies the file by value.
                    var linkAttachment = attachments.Add(link);
                    if (linkAttachment != null)
                    {
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(linkAttachment);
                    }

                    break;

                case AttachmentCartItem.ItemType.Email:
                    var email = ThisAddIn.LorviniaSession.MainService.GetEmailArtifact(this._attachmentCartItem.ArtifactId);
                    var emailArtifactDecorator = new EmailArtifactDecorator(email, this._lorviniaSession, null);
                    var downloadAndConvert = emailArtifactDecorator.DownloadAndConvert();
                    // The converted email is attached as an embedded item, so it opens as an
                    // Outlook item inside the mail.
                    var fileAttachment = attachments.Add(downloadAndConvert, Microsoft.Office.Interop.Outlook.OlAttachmentType.olEmbeddeditem);
                    if (fileAttachment != null)
                    {
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(fileAttachment);
                    }

                    break;
                case AttachmentCartItem.ItemType.Embedded:
                    // Only the Id is copied into the AttachedDoc; the string returned by the
                    // embedded-email save is the source that gets attached.
                    var attachedDoc = new AttachedDoc { AttachedDocId = this._attachmentCartItem.ArtifactId };
                    var attachedDocDecorator = new AttachedDocDecorator(attachedDoc, this._lorviniaSession, null);
                    var temporaryFolder = attachedDocDecorator.SaveEmbededEmailToDisk();

                    var attachment = attachments.Add(temporaryFolder, Microsoft.Office.Interop.Outlook.OlAttachmentType.olEmbeddeditem);
                    if (attachment != null)
                    {
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(attachment);
                    }

                    break;
                case AttachmentCartItem.ItemType.Attachment:
                    var attachedDocument = new AttachedDoc { AttachedDocId = this._attachmentCartItem.ArtifactId, Filename = this._attachmentCartItem.Filename };
                    var document = new AttachedDocDecorator(attachedDocument, this._lorviniaSession, null);
                    // The target path is confined to the cart folder before the document is
                    // written to it.
                    var fullPath = GetCartFilePath(attachmentCartDownloadPath, this._attachmentCartItem.DisplayFileName);
                    document.SaveAttachedDocToDisk(fullPath);
                    var attachment1 = attachments.Add(fullPath);
                    if (attachment1 != null)
                    {
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(attachment1);
                    }

                    break;
                case AttachmentCartItem.ItemType.ManagedDoc:
                    var managedDoc = new ManagedDocArtifact { Id = this._attachmentCartItem.ArtifactId, Filename = this._attachmentCartItem.Filename };
                    var managedDocumentDecorator = new ManagedDocArtifactDecorator(managedDoc, this._lorviniaSession);
                    var fullPath1 = GetCartFilePath(attachmentCartDownloadPath, this._attachmentCartItem.DisplayFileName);
                    managedDocumentDecorator.SaveAsToDiskAsAttachment(fullPath1);
                    var attachment3 = attachments.Add(fullPath1, Type.Missing, Type.Missing, Type.Missing);
                    if (attachment3 != null)
                    {
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(attachment3);
                    }

                    break;
            }

            // The collection wrapper is released after the switch, also when the type matched no
            // case and nothing was attached.
            if (attachments != null)
            {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(attachments);
            }
        }

        /// <summary>
        /// Returns the KMEFAttachmentCart folder under the user's temp path, creating it on first
        /// use.
        /// </summary>
        private static string GetAttachmentCartDownloadPath()
        {
            var folderPath = Path.Combine(Path.GetTempPath(), "KMEFAttachmentCart");

            if (!Directory.Exists(folderPath))
            {
                Directory.CreateDirectory(folderPath);
            }

            return folderPath;
        }

        /// <summary>
        /// Reduces fileName to its last segment and rejects any result outside folderPath. The
        /// folder gets exactly one trailing separator, so a sibling such as KMEFAttachmentCart2
        /// cannot pass the prefix test, and "..\notes.txt" becomes "notes.txt" inside the folder.
        /// The comparison ignores case, as Windows paths do.
        /// </summary>
        private static string GetCartFilePath(string folderPath, string fileName)
        {
            var fullFolder = Path.GetFullPath(folderPath).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            var fullPath = Path.GetFullPath(Path.Combine(fullFolder, Path.GetFileName(fileName)));
            if (!fullPath.StartsWith(fullFolder, StringComparison.OrdinalIgnoreCase))
            {
                throw new ArgumentException("The file name does not denote a file in the attachment cart folder.", "fileName");
            }

            return fullPath;
        }

        private string CreateLink(string id, string filename)
        {
            var linkBuilder = new LinkBuilder(id, filename);
            return linkBuilder.CreateLinkFile();
        }
    }
}
