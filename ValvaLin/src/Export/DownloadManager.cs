/*
 * Exports a list of artifacts to disk, either as their binary content or, in links-only mode, as
 * small files whose whole text is the artifact id. Each item first gets a filename from its
 * metadata, then a free path from DiskFileNameResolver, then its data. Emails pass through
 * MailConvertor into a second temporary file. Successes and failures are added to two observable
 * concurrent collections that callers can read, and RetryErrored runs the failed items again.
 * Managed-document versions that are not the working copy are skipped unless versions are
 * included, and a skipped item lands in neither collection.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Threading.Tasks.Schedulers;
using Garnero.Services.ContextStore;
using static ValvaLin.Logging;
using ValvaLin.Model.Decorator;
using System.IO;
using ZetaLongPaths;

namespace ValvaLin.Export
{
    public class DownloadManager
    {
        private readonly List<DownloadItem> _downloadItems;
        private readonly bool _linksOnly;
        private readonly bool _includeVersions;
        private readonly IProducerConsumerCollection<DownloadItemError> _errors;
        private readonly IProducerConsumerCollection<DownloadItem> _complete;
        private readonly IStreamService _streamService;
        private readonly IMainService _mainService;
        private readonly ArtifactExporter.FileNameType _fileNameType;

        /// <summary>
        /// These are the same instances as _complete and _errors, so every item added during a
        /// download appears here. Assigning new collections through the setters after construction
        /// does not change what the private fields point to.
        /// </summary>
        public ObservableConcurrentCollection<DownloadItem> CompleteCollection { get; set; }
        public ObservableConcurrentCollection<DownloadItemError> ErrorsCollection { get; set; }
        public DownloadManager(IStreamService streamService, IMainService mainService, List<DownloadItem> downloadItems, bool linksOnly, bool includeVersions, ArtifactExporter.FileNameType fileNameType)
        {
            _downloadItems = downloadItems;
            _linksOnly = linksOnly;
            _includeVersions = includeVersions;
            _streamService = streamService;
            _mainService = mainService;

            CompleteCollection = new ObservableConcurrentCollection<DownloadItem>();
            ErrorsCollection = new ObservableConcurrentCollection<DownloadItemError>();
            _errors = ErrorsCollection;
            _complete = CompleteCollection;
            _fileNameType = fileNameType;
        }

        /// <summary>
        /// Re-runs each failed item in the current mode on the calling thread. Items that fail
        /// again are added back to the error collection, so after a call it holds only fresh
        /// failures.
        /// </summary>
        public void RetryErrored()
        {
            var errored = new List<DownloadItemError>();
            DownloadItemError taken;
            // The collection is drained into a list first, so errors added during the retry loop
            // are not picked up again in the same pass.
            while (_errors.TryTake(out taken))
                errored.Add(taken);

            foreach (var withError in errored)
            {
                if (_linksOnly)
                    DownloadItemAsLinks(withError.Item);
                else
                    DownloadItem(withError.Item);
            }
        }

        /// <summary>
        /// The outer task runs on the default scheduler, but the per-item bodies run on a scheduler
        /// limited to one concurrent task, so items are processed one at a time. Wait blocks the
        /// caller until all items are done. Per-item exceptions are caught inside the bodies, so
        /// they do not surface here.
        /// </summary>
        public void StartDownload()
        {
            var lcts = new LimitedConcurrencyLevelTaskScheduler(1);
            var options = new ParallelOptions { TaskScheduler = lcts };
            var task = Task.Factory.StartNew(() =>
            {
                if (_linksOnly)
                    Parallel.ForEach(_downloadItems, options, DownloadItemAsLinks);
                else
                    Parallel.ForEach(_downloadItems, options, DownloadItem);

            });
            task.Wait();
        }

        /// <summary>
        /// Writes a placeholder file containing only the artifact id instead of the content. Any
        /// exception, including a failed metadata lookup, records the item as errored.
        /// </summary>
        private void DownloadItemAsLinks(DownloadItem d)
        {
            try
            {
                // Must run before the version filter, because it sets WorkingCopy and
                // DestinationFilename from the artifact's metadata.
                GetPossibleFileName(d);

                //Filter out versions
                if (d.ArtifactType == "MANAGED_DOC" && !_includeVersions && !d.WorkingCopy)
                    return; //Considered handled

                var dresolver = new DiskFileNameResolver(d);
                string destination = dresolver.Resolve();
                ZlpFileInfo fileInfoDestination = new ZlpFileInfo(destination);
                fileInfoDestination.WriteAllText(d.Id);

                //Successful download
                _complete.TryAdd(d);
            }
            catch (Exception ex)
            {
                var dwerr = new DownloadItemError(d, ex);

                _errors.TryAdd(dwerr);
            }
        }



        /// <summary>
        /// Downloads into a temporary file first and copies it to the resolved destination only
        /// after the stream has been fully written. For emails, the downloaded file is converted
        /// into a second temporary file, and the first one is deleted before the copy.
        /// </summary>
        private void DownloadItem(DownloadItem d)
        {
            try
            {
                GetPossibleFileName(d);
                // filter out versions
                if (d.ArtifactType == "MANAGED_DOC" && !_includeVersions && !d.WorkingCopy)
                    return; //Considered handled

                var dresolver = new DiskFileNameResolver(d);
                var destination = dresolver.Resolve();

                var tempFile = ZlpPathHelper.GetTempFilePath();
                using (var fs = new FileStream(tempFile, FileMode.Create, FileAccess.Write))
                {
                    // The using block closes the FileStream before the file is reopened for
                    // conversion or copying.
                    _streamService.GetArtifactBinaryContent(d.Id,fs);
                }
                

                ZlpFileInfo fileInfoDestination;
                ZlpFileInfo fileInfoSource;
                if (d.ArtifactType == "EMAIL")
                {
                    var tempFileMsg = ZlpPathHelper.GetTempFilePath();
                    var convertor = new MailConvertor(tempFileMsg, tempFile);
                    convertor.ConvertEmlToMsg();
                    fileInfoSource = new ZlpFileInfo(tempFileMsg);
                    var fileInfoSource2 = new ZlpFileInfo(tempFile);
                    fileInfoSource2.Delete();
                }
                else
                {
                    fileInfoSource = new ZlpFileInfo(tempFile);
                }
                fileInfoDestination = new ZlpFileInfo(destination);

                fileInfoSource.CopyTo(fileInfoDestination, true);
                fileInfoSource.Delete();

                //Successful download
                _complete.TryAdd(d);
            }
            catch (Exception ex)
            {
                var dwerr = new DownloadItemError(d, ex);

                _errors.TryAdd(dwerr);
            }
        }

        /// <summary>
        /// Sets DestinationFilename only for EMAIL and MANAGED_DOC artifacts; any other type keeps
        /// the name it already had. Links-only mode appends ".kmr" to the name.
        /// </summary>
        private void GetPossibleFileName(DownloadItem d)
        {
            if (d.ArtifactType == "EMAIL")
            {

                EmailArtifact email = _mainService.GetEmailArtifact(d.Id);
                // The logged number is the completed count plus one, so errored and skipped items
                // do not advance it.
                Log.Info($"Downloaded Item: {d.ArtifactType}  = {email.Containers[0].FolderPath} ({_complete.Count+1})");
                var emailFilename = GetEmailFileName(email);

                if (_linksOnly)
                    d.DestinationFilename = $"{emailFilename}.msg.kmr";
                else
                    d.DestinationFilename = $"{emailFilename}.msg";
            }
            if (d.ArtifactType == "MANAGED_DOC")
            {
                ManagedDocArtifact document = _mainService.GetManagedDocArtifact(d.Id);
                Log.Info($"Downloaded Item: {d.ArtifactType}  = {document.Containers[0].FolderPath} ({_complete.Count + 1})");
                // A null VersionLabel is shown as "WC" in names; the working copy is the one so marked.
                var version = document.VersionLabel ?? "WC";

                // WorkingCopy is only ever set to true here and is never reset to false.
                if (version == "WC" || document.IsWorkingCopy)
                   d.WorkingCopy = true;

                var docFilename = GetManagedDocFileName(document);
                if (_linksOnly)
                    d.DestinationFilename = $"{docFilename}.kmr";
                else
                    d.DestinationFilename = docFilename;
            }
        }

        /// <summary>
        /// With no stored filename, the name is the id, then "[v" plus the label plus "]", then the
        /// artifact's Extension. Otherwise it is a base name, then "(label)", then the stored
        /// filename's extension. The base is the id without its extension in Artifactid mode, or
        /// the stored filename otherwise. For example, "plan.docx" labelled "2.0" becomes
        /// "plan(2.0).docx".
        /// </summary>
        private string GetManagedDocFileName(ManagedDocArtifact managedDocArtifact)
        {
            var filename = "";

            var version = managedDocArtifact.VersionLabel ?? "WC";

            if (_fileNameType == ArtifactExporter.FileNameType.Artifactid)
            {
                filename = string.IsNullOrWhiteSpace(managedDocArtifact.Filename) ? $"{managedDocArtifact.Id}[v{version}]{managedDocArtifact.Extension}" : ($"{Path.GetFileNameWithoutExtension(managedDocArtifact.Id)}({version})" + Path.GetExtension(managedDocArtifact.Filename));
            }
            else
            {
                filename = string.IsNullOrWhiteSpace(managedDocArtifact.Filename) ? $"{managedDocArtifact.Id}[v{version}]{managedDocArtifact.Extension}" : ($"{Path.GetFileNameWithoutExtension(managedDocArtifact.Filename)}({version})" + Path.GetExtension(managedDocArtifact.Filename));
            }

            // Truncation applies to the whole name, extension included. A name exactly at the
            // limit passes unchanged, because Substring keeps that same length.
            if (filename.Length >= VelviZoConfig.FilenameLengthLimit)
            {
                  filename = filename.Substring(0, VelviZoConfig.FilenameLengthLimit);
            }
            return filename;
        }

        /// <summary>
        /// Returns the id or the subject as it is, cut to the length limit. A null subject throws
        /// at the Length check, and the calling download's catch records that as an item error.
        /// </summary>
        private string GetEmailFileName(EmailArtifact emailArtifact)
        {
            var filename = "";
            if (_fileNameType == ArtifactExporter.FileNameType.Artifactid)
            {
                filename = emailArtifact.Id;
            }
            else
            {
                filename = emailArtifact.Subject; 
            }
            
            
            if (filename.Length >= VelviZoConfig.FilenameLengthLimit)
            {
                filename = filename.Substring(0, VelviZoConfig.FilenameLengthLimit);
            }
            return filename;
        }

    }
}
