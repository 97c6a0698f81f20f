/*
 * Writes an Outlook attachment to a temp file and uploads it to the server, either as a new
 * managed document under a tree node or as a new version of an existing managed document. Each
 * upload method first saves the attachment to the path given by TempfileName, then hands that path
 * to an uploader built on the add-in's shared session. Dispose deletes that same temp file and
 * releases the COM attachment, so it should run only after any upload has finished.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using Microsoft.Office.Interop.Outlook;
using Garnero.Services.ContextStore;

namespace ValvaLin
{
    namespace Model.Decorator
    {
        public class AttachmentWrapper : IDisposable
        {
            #region Fields

            private readonly Attachment _attachment;

            #endregion

            #region Constructors

            public AttachmentWrapper(Attachment attachment)
            {
                _attachment = attachment;
            }

            #endregion

            #region Public Methods

            public ManagedDocArtifact SaveAsManagedDocument(TreeNode treeNode)
            {
                _attachment.SaveAsFile(TempfileName);

                // The title is the attachment's file name without its extension, e.g.
                // "Report.docx" gives "Report"; the other overload takes the title from the caller
                // instead.
                var title = Path.GetFileNameWithoutExtension(_attachment.FileName);

                var managedDocumentUploader = new ManagedDocumentUploader(ThisAddIn.LorviniaSession, TempfileName, treeNode, title);

                return managedDocumentUploader.UploadFileToServer();
            }

            public ManagedDocArtifact SaveAsManagedDocument(string title, TreeNode treeNode)
            {
                _attachment.SaveAsFile(TempfileName);

                var managedDocumentUploader = new ManagedDocumentUploader(ThisAddIn.LorviniaSession, TempfileName, treeNode,
                    title);

                return managedDocumentUploader.UploadFileToServer();
            }

            protected string TempfileName
            {
                // The path is built from the attachment's file name alone, so two attachments with
                // the same name share one temp file and the later save overwrites the earlier.
                get { return Path.Combine(Path.GetTempPath(), Path.GetFileName(_attachment.FileName)); }
            }

            public void SaveIntoVersionSeries(ManagedDocArtifact managedDocArtifact)
            {
                _attachment.SaveAsFile(TempfileName);

                var managedDocumentSeriesUploader = new ManagedDocumentSeriesUploader(ThisAddIn.LorviniaSession, TempfileName, managedDocArtifact);
                managedDocumentSeriesUploader.UploadFromAttachment();
            }

            #endregion

            #region Implementation of IDisposable

            public void Dispose()
            {
                // File.Delete does not throw when the file was never written, so disposing a
                // wrapper that was never used for an upload is harmless.
                File.Delete(TempfileName);
                if (_attachment != null)
                {
                    Marshal.ReleaseComObject(_attachment);
                }
            }

            #endregion
        }
    }
}
