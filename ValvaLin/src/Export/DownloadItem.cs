/*
 * Holds one artifact queued for export: its id and type, where and under what name it is written,
 * its size, and whether it is the working copy. A paired type records a failed item together with
 * the exception that stopped it.
 */
using System;
using Garnero.Services.ContextStore;

namespace ValvaLin.Export
{
    public class DownloadItem : Artifact
    {
        /// <summary>
        /// Only Id and ArtifactType are copied from the source artifact; every other property
        /// starts at its default.
        /// </summary>
        public DownloadItem(Artifact artifact)
        {
            this.Id = artifact.Id;
            this.ArtifactType = artifact.ArtifactType;
        }

        public string DestinationPath { get; set; }
        public string DestinationFilename { get; set; }
        public long Size { get; set; }
        public bool WorkingCopy { get; set; }
    }

    public class DownloadItemError
    {
        private readonly DownloadItem _item;
        private readonly Exception _exception;

        public DownloadItemError(DownloadItem item, Exception exception)
        {
            _item = item;
            _exception = exception;
        }

        public DownloadItem Item { get { return _item; } }
        public Exception Exception { get { return _exception; } }
    }
}
