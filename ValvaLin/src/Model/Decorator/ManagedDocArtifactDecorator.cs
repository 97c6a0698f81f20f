using System;
using System.Diagnostics;
using System.IO;
using Garnero.Services.ContextStore;

namespace ValvaLin.Model.Decorator
{
    /// <summary>
    /// Actions on one managed document: download its content under its real file name, open or
    /// print it with the program the system associates with it, save it elsewhere, build KMR and
    /// URL links to it, and turn its working copy into a new major or minor version.
    /// </summary>
    public class ManagedDocArtifactDecorator
    {
        protected readonly ManagedDocArtifact ManagedDocArtifact;
        protected readonly ILorviniaSession LorviniaSession;

        public ManagedDocArtifactDecorator(ManagedDocArtifact managedDocArtifact, ILorviniaSession lorviniaSession)
        {
            ManagedDocArtifact = managedDocArtifact ?? throw new ArgumentNullException(nameof(managedDocArtifact));
            LorviniaSession = lorviniaSession ?? throw new ArgumentNullException(nameof(lorviniaSession));
        }

        /// <summary>Locked by someone other than the logged-on user.</summary>
        public bool IsLockedAndCantUnlock
        {
            get
            {
                var lockedBy = ManagedDocArtifact.LockedBy;
                return lockedBy != null && lockedBy.Id != LorviniaSession.LoggedOnUser?.Id;
            }
        }

        /// <summary>Where DownloadArtifact put the file; null before it ran.</summary>
        public string DownloadPathRealFileName { get; private set; }

        /// <summary>The document's file name: its stored file name, else its title with its extension.</summary>
        public string FileName
        {
            get
            {
                var name = ManagedDocArtifact.Filename;
                if (string.IsNullOrWhiteSpace(name)) name = ManagedDocArtifact.Name;
                if (string.IsNullOrWhiteSpace(name)) name = (ManagedDocArtifact.Title ?? ManagedDocArtifact.Id) + ManagedDocArtifact.Extension;
                return Helper.MakeValidFileName(name);
            }
        }

        /// <summary>Downloads the content into a new folder in the temp folder, under FileName.</summary>
        public void DownloadArtifact()
        {
            var folder = Path.Combine(Path.GetTempPath(), "GarneRo", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            var path = Path.Combine(folder, FileName);
            SaveAsToDisk(path);
            DownloadPathRealFileName = path;
            new Grid.DownloadLocationRepositry().PutDownloadLocationInRepositry(ManagedDocArtifact.Id, path);
        }

        public void SaveAsToDisk(string fileName)
        {
            using (var stream = new FileStream(fileName, FileMode.Create, FileAccess.Write))
            {
                LorviniaSession.StreamService.GetArtifactBinaryContent(ManagedDocArtifact.Id, stream);
            }
        }

        public void SaveAsToDiskAsAttachment(string fileName)
        {
            SaveAsToDisk(fileName);
        }

        public void Open()
        {
            DownloadArtifact();
            if (VelviZoConfig.AutoLockOnOpen && ManagedDocArtifact.IsWorkingCopy && ManagedDocArtifact.LockedBy == null)
                LorviniaSession.MainService.AcquireLockOnManagedDoc(ManagedDocArtifact.Id, "false", null);
            Process.Start(new ProcessStartInfo(DownloadPathRealFileName) { UseShellExecute = true });
        }

        public void Print()
        {
            DownloadArtifact();
            Process.Start(new ProcessStartInfo(DownloadPathRealFileName) { UseShellExecute = true, Verb = "print" });
        }

        public string CreateManagedDocArtifactKMRLink()
        {
            return new LinkBuilder(ManagedDocArtifact.Id, Path.GetFileNameWithoutExtension(FileName)).CreateLinkFile();
        }

        public string CreateManagedDocArtifactUrlLink()
        {
            return new LinkBuilder(ManagedDocArtifact.Id, FileName).CreateUrlLink();
        }

        public ManagedDocArtifact MajorVersionDoc()
        {
            return NewVersion("MAJOR");
        }

        public ManagedDocArtifact MinorVersionDoc()
        {
            return NewVersion("MINOR");
        }

        /// <summary>Copies this document into the series' next major or minor version.</summary>
        private ManagedDocArtifact NewVersion(string versionDepth)
        {
            var mainService = LorviniaSession.MainService;
            var label = mainService.GetManagedDocNextVersionLabel(ManagedDocArtifact.SeriesId, versionDepth);
            return mainService.CopyManagedDocToAnotherVersion(ManagedDocArtifact.Id, label);
        }
    }
}
