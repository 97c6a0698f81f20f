using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Garnero.Services.ContextStore;
using ValvaLin.Properties;

namespace ValvaLin.UserControls
{
    /// <summary>
    /// "Replace Working Copy": finds the local copy of a managed document (the place it was last
    /// downloaded to, or a file the user picks) and uploads it as the document's content.
    /// </summary>
    public class LocalFileChecker
    {
        private readonly ILorviniaSession _session;
        private readonly ManagedDocArtifact _managedDocArtifact;
        private readonly string _possibleLocation;

        public LocalFileChecker(ILorviniaSession session, ManagedDocArtifact managedDocArtifact, string possibleLocation)
        {
            _session = session;
            _managedDocArtifact = managedDocArtifact;
            _possibleLocation = possibleLocation;
        }

        /// <summary>
        /// Picks the file on the calling (UI) thread, uploads it in the background and reports
        /// true on success, false on cancel or failure, through finished on the calling context.
        /// </summary>
        public void Upload(Action<bool> finished)
        {
            var context = SynchronizationContext.Current ?? new SynchronizationContext();
            var file = ChooseFile();
            if (file == null)
            {
                finished(false);
                return;
            }
            Task.Run(() => UploadFile(file)).ContinueWith(t =>
            {
                var ok = !t.IsFaulted;
                if (!ok)
                {
                    var ex = t.Exception.GetBaseException();
                    Logging.Log.Error("Replace working copy failed", ex);
                    context.Post(_ => MessageBox.Show(ex is IOException ? Resources.AttachmentFileLockedByOtherProcess : ex.Message,
                        Resources.VelviZoName, MessageBoxButtons.OK, MessageBoxIcon.Error), null);
                }
                context.Post(_ => finished(ok), null);
            });
        }

        private string ChooseFile()
        {
            if (!string.IsNullOrEmpty(_possibleLocation) && File.Exists(_possibleLocation))
            {
                var answer = MessageBox.Show(string.Format("Replace the working copy of \"{0}\" with\n{1}?", _managedDocArtifact.Title, _possibleLocation),
                    Resources.VelviZoName, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (answer == DialogResult.Yes) return _possibleLocation;
                if (answer == DialogResult.Cancel) return null;
            }
            using (var dialog = new OpenFileDialog())
            {
                dialog.Title = "Select the new working copy";
                dialog.FileName = _managedDocArtifact.Filename;
                if (!string.IsNullOrEmpty(_managedDocArtifact.Extension))
                    dialog.Filter = string.Format("*{0}|*{0}|All files|*.*", _managedDocArtifact.Extension);
                return dialog.ShowDialog() == DialogResult.OK ? dialog.FileName : null;
            }
        }

        private void UploadFile(string file)
        {
            ManagedDocumentUploader.UploadContent(_session, _managedDocArtifact.Id, file);
        }
    }
}
