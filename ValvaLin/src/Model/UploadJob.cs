/*
 * Represents one file in an upload list for data binding. The path supplies the shell icon, and
 * setting Success raises change events that switch the status image from the upload icon to the OK
 * icon.
 */
using System.ComponentModel;
using System.Drawing;
using Garnero.Client.Common.Image;

namespace ValvaLin.Model
{
    public class UploadJob : INotifyPropertyChanged
    {
        private readonly string _basePath;
        private bool _succeeds;

        public UploadJob(string path, string title, string basePath)
        {
            _basePath = basePath;
            Path = path;
            Title = title;
        }

        public string Path { get; private set; }

        public string Title { get; set; }

        public Image Icon
        {
            // Extracts the icon and creates a new bitmap on every read.
            get { return ShellIcon.GetSmallIcon(Path).ToBitmap(); }
        }

        public bool Success
        {
            get { return _succeeds; }
            set
            {
                _succeeds = value;

                // Uploaded is derived from the same field, so binders must be told that it changed
                // too.
                OnPropertyChanged("Success");
                OnPropertyChanged("Uploaded");
            }
        }

        public Image Uploaded
        {
            get { return _succeeds ? IconResources.icon_16_ok : IconResources.icon_16_document_upload; }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
