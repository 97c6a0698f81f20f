/*
 * Wraps an Outlook AttachmentSelection so the selected attachments can be saved into an existing
 * version series or uploaded as managed documents into a chosen context. Each attachment is read
 * by the collection's 1-based index, handled through a disposable AttachmentWrapper and released
 * right after use. The selection itself is released in Dispose, so the wrapper owns it once
 * constructed.
 */
namespace ValvaLin.Model.Decorator
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using Infragistics.Win.UltraWinGrid;
    using Garnero.Services.ContextStore;
    using Microsoft.Office.Interop.Outlook;
    using ValvaLin;
    using ValvaLin.Forms;
    using ValvaLin.Properties;

    public class AttachmentSelectionWrapper : IDisposable
    {
        private readonly AttachmentSelection _attachmentSelection;

        public AttachmentSelectionWrapper(AttachmentSelection attachmentSelection)
        {
            this._attachmentSelection = attachmentSelection;
        }

        /// <summary>
        /// Asks for one managed document and, when exactly one attachment is selected, saves it
        /// into that document's version series; cancelling, or any other selection count, uploads
        /// nothing.
        /// </summary>
        public void SaveIntoVersionSeries()
        {
            ManagedDocArtifact managedDoc;
            using (var artifactSelector = new ManagedDocArtifactSelector())
            {
                artifactSelector.Type = ManagedDocArtifactSelector.AttachmentType.ManagedDoc;
                artifactSelector.SelectType = SelectType.Single;
                var dialogResult = artifactSelector.ShowDialog();
                if (dialogResult == DialogResult.OK)
                {
                    managedDoc = artifactSelector.ManagedDocArtifactList.FirstOrDefault();
                }
                else
                {
                    return;
                }
            }

            if (this._attachmentSelection.Count == 1)
            {
                // Outlook collections start at 1, so index 1 is the only attachment.
                var attachment = this._attachmentSelection[1];
                Cursor.Current = Cursors.WaitCursor;
                using (var attachmentWrapper = new AttachmentWrapper(attachment))
                {
                    attachmentWrapper.SaveIntoVersionSeries(managedDoc);
                }

                Cursor.Current = Cursors.Default;
                // The attachment is released only after its AttachmentWrapper has been disposed.
                System.Runtime.InteropServices.Marshal.ReleaseComObject(attachment);
                MessageBox.Show("Document Uploaded into Version Series");
            }
        }

        /// <summary>
        /// Shows the context picker first, even for an empty selection, and accepts only
        /// CONTEXT_FOLDER or CONTEXT nodes.
        /// </summary>
        public void SaveAsManagedDocuments()
        {
            var selectedTreeNode = ContextSelector.SelectTNode(false, IntPtr.Zero);

            if (selectedTreeNode == null)
            {
                return;
            }

            if (selectedTreeNode.Type != "CONTEXT_FOLDER" && selectedTreeNode.Type != "CONTEXT")
            {
                return;
            }

            if (this._attachmentSelection.Count == 1)
            {
                // A single attachment gets a title dialog prefilled with its file name minus the
                // extension; only an IOException from the upload is caught and reported.
                var attachment = this._attachmentSelection[1];
                var fileNameWithOutExtension = Path.GetFileNameWithoutExtension(attachment.FileName); 
                using (var documentTitle = new DocumentTitle { Title = fileNameWithOutExtension })
                {
                    documentTitle.ShowDialog();
                    if (documentTitle.DialogResult == DialogResult.OK && !string.IsNullOrEmpty(documentTitle.Title))
                    {
                        Cursor.Current = Cursors.WaitCursor;
                        try
                        {
                            ManagedDocArtifact savedArtifact;
                            using (var attachmentWrapper = new AttachmentWrapper(attachment))
                            {
                                savedArtifact = attachmentWrapper.SaveAsManagedDocument(documentTitle.Title, selectedTreeNode);
                            }

                            this.ReportSingleUploadSuccess(savedArtifact);
                        }
                        catch (IOException ioException)
                        {
                            this.ReportError(ioException);
                        }
                    }
                }

                // The attachment is released whether the dialog was confirmed or cancelled.
                System.Runtime.InteropServices.Marshal.ReleaseComObject(attachment);
            }

            if (this._attachmentSelection.Count > 1)
            {
                var returnedManagedDocs = new List<ManagedDocArtifact>();
                Cursor.Current = Cursors.WaitCursor;
                // i runs from 1 to Count inclusive to match the 1-based indexing, so three
                // attachments are visited as 1, 2 and 3. These uploads carry no title, and no
                // exception is caught here.
                for (var i = 1; i < this._attachmentSelection.Count + 1; i++)
                {
                    var attachment = this._attachmentSelection[i];
                    using (var attachmentWrapper = new AttachmentWrapper(attachment))
                    {
                        var savedArtifact = attachmentWrapper.SaveAsManagedDocument(selectedTreeNode);
                        returnedManagedDocs.Add(savedArtifact);
                    }

                    System.Runtime.InteropServices.Marshal.ReleaseComObject(attachment);
                }

                this.ReportMultiUploadSuccess(returnedManagedDocs);
            }

            // Resets the wait cursor set by either upload branch.
            Cursor.Current = Cursors.Default;
        }

        private void ReportError(IOException ioException)
        {
            var errorMessage = string.Format("An Error occurred while uploading you Attachment : \n{0}", ioException.Message);
            this.ShowMessage(errorMessage);
        }

        /// <summary>
        /// Reports only how many artifacts came back; unlike the attached-document variant, it does
        /// not count failures.
        /// </summary>
        private void ReportMultiUploadSuccess(List<ManagedDocArtifact> retunedDocs)
        {
            var successInfo = string.Format("{0} Documents Uploaded", retunedDocs.Count);
            this.ShowMessage(successInfo);
        }

        private void ShowMessage(string message)
        {
            MessageBox.Show(message, Resources.VelviZoName, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void ReportSingleUploadSuccess(ManagedDocArtifact returnedManagedDoc)
        {
            var successInfo = string.Format("Document Uploaded \n\nTitle : {0} \nDocument Id : {1}", returnedManagedDoc.Title, returnedManagedDoc.DocumentId);
            this.ShowMessage(successInfo);
        }

        /// <summary>
        /// Releases the selection's runtime callable wrapper, after which the selection must not be
        /// used through this wrapper.
        /// </summary>
        public void Dispose()
        {
            if (this._attachmentSelection != null)
            {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(this._attachmentSelection);
            }
        }
    }
}
