using System.Collections.Generic;
using Garnero.Services.ContextStore;

namespace ValvaLin.Export
{
    /// <summary>
    /// Exports a container (and optionally its sub-folders) to a folder on disk: the folder tree
    /// is read, the emails and documents to write are worked out, then they are downloaded as
    /// files (emails as .msg) or as .kmr link files. The export is audited on the server.
    /// </summary>
    public class ArtifactExporter
    {
        /// <summary>How exported files are named: after their title or subject, or after their artifact id.</summary>
        public enum FileNameType
        {
            Title,
            Artifactid
        }

        private readonly ILorviniaSession _session;

        public ArtifactExporter(ILorviniaSession session)
        {
            _session = session;
        }

        public bool IncludeChildFolders { get; set; } = true;
        public bool IncludeDocuments { get; set; } = true;
        public bool IncludeEmails { get; set; } = true;
        public bool LinksOnly { get; set; }
        public bool IncludeVersions { get; set; }
        public FileNameType NameType { get; set; } = FileNameType.Title;

        /// <summary>The dated top folder created under the base path by the last export.</summary>
        public string RootFolder { get; private set; }

        public IEnumerable<DownloadItem> Completed { get; private set; } = new List<DownloadItem>();
        public IEnumerable<DownloadItemError> Errors { get; private set; } = new List<DownloadItemError>();

        /// <summary>Runs the whole export and returns the download manager, whose collections list what was written and what failed.</summary>
        public DownloadManager Export(string containerId, string basePath)
        {
            var reader = new TreeStructureReader(_session.MainService, containerId, IncludeChildFolders);
            var jobBuilder = new JobBuilder(_session.MainService, reader, basePath, IncludeDocuments, IncludeEmails);
            var items = jobBuilder.CalculateItems();
            RootFolder = jobBuilder.RootFolder;

            var downloadManager = new DownloadManager(_session.StreamService, _session.MainService, items, LinksOnly, IncludeVersions, NameType);
            downloadManager.StartDownload();
            Completed = downloadManager.CompleteCollection;
            Errors = downloadManager.ErrorsCollection;

            AuditHelper.AddLogsForExportContainer(containerId, LinksOnly ? "LINKS" : "FILES", NameType.ToString().ToUpperInvariant());
            return downloadManager;
        }
    }
}
