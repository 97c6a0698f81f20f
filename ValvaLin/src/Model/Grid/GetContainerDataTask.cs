/*
 * Execute clears each backing store it will fill, starts one background task per kind and returns
 * without waiting, so the emails and documents load at the same time in no fixed order.
 * ContainerId must be set before Execute and is read by the tasks while they run. The stores
 * receive items piece by piece, with a status after each piece, and a continuation per kind
 * reports the end. The same cancellation token stops the loads and their continuations.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Garnero.Services.ContextStore;
using ValvaLin.Cache;
using ValvaLin.Services;

namespace ValvaLin.Model.Grid
{
    /// <summary>
    /// Loads a container's emails and managed docs for its tabs: "EMAIL_ARTIFACT" loads only
    /// emails, "MANAGED_DOC" only documents, anything else both, each kind on its own task.
    /// Online, the container's artifact ids are read first and the artifacts are then fetched
    /// in chunks of VelviZoConfig.ArtifactChunkSize; offline, they are paged from the local
    /// cache. Each chunk raises BatchLoaded and each kind ends with Finished.
    /// </summary>
    public class GetContainerDataTask : ICommand
    {
        /// <summary>
        /// Offline page size; e.g. a container with 300 cached items is read with starts 0, 128 and
        /// 256, three calls.
        /// </summary>
        private const int CachePageSize = 128;

        private readonly ILorviniaSession _session;
        private readonly ICacheController _controller;
        private readonly EmailGridBackingStore _emailGridBackingStore;
        private readonly ManagedDocGridBackingStore _managedDocGridBackingStore;
        private readonly string _artifactType;

        public GetContainerDataTask(
            ILorviniaSession session,
            ICacheController controller,
            EmailGridBackingStore emailGridBackingStore,
            ManagedDocGridBackingStore managedDocGridBackingStore,
            string artifactType)
        {
            _session = session;
            _controller = controller;
            _emailGridBackingStore = emailGridBackingStore;
            _managedDocGridBackingStore = managedDocGridBackingStore;
            _artifactType = artifactType;
        }

        /// <summary>
        /// Read from the background tasks each time a page or id list is fetched, so changing it
        /// during a load changes what later pages load.
        /// </summary>
        public string ContainerId { get; set; }

        private bool LoadEmails
        {
            // Any type other than the two constants, including null, loads both kinds.
            get { return _artifactType != Constants.MANAGED_DOC; }
        }

        private bool LoadManagedDocs
        {
            get { return _artifactType != Constants.EMAIL_ARTIFACT; }
        }

        private bool IsOffline
        {
            // Without a cache controller the online path is always taken, so the offline branches
            // never run with a null _controller.
            get { return _controller != null && Globals.ThisAddIn != null && Globals.ThisAddIn.isOffline; }
        }

        public void Execute(CancellationToken cancellationToken)
        {
            if (LoadEmails)
            {
                // Cleared synchronously on the calling thread, before the task starts, so stale
                // rows are gone before the first batch arrives.
                _emailGridBackingStore.Clear();
                // Finished is sent even when the load fails, so the grid leaves its loading state.
                Task.Factory.StartNew(() => LoadEmailItems(cancellationToken), cancellationToken)
                    .ContinueWith(t =>
                    {
                        if (t.IsFaulted) Logging.Log.Error("GetContainerDataTask: loading emails failed", t.Exception);
                        // Only the email store gets a filter refresh, once after all its batches
                        // or after a fault.
                        _emailGridBackingStore.FilterUpdate();
                        _emailGridBackingStore.StatusUpdate(new LoadStatusMessage { Status = LoadStatus.Finished });
                    }, cancellationToken);
            }

            if (LoadManagedDocs)
            {
                _managedDocGridBackingStore.Clear();
                Task.Factory.StartNew(() => LoadManagedDocItems(cancellationToken), cancellationToken)
                    .ContinueWith(t =>
                    {
                        if (t.IsFaulted) Logging.Log.Error("GetContainerDataTask: loading documents failed", t.Exception);
                        _managedDocGridBackingStore.StatusUpdate(new LoadStatusMessage { Status = LoadStatus.Finished });
                    }, cancellationToken);
            }
        }

        private void LoadEmailItems(CancellationToken cancellationToken)
        {
            if (IsOffline)
            {
                // The do-while always makes one call, so a container with no cached emails still
                // produces one, empty BatchLoaded. With EmailsTotal 200: start 0 loads a page,
                // start becomes 128 (< 200), the next page loads, start becomes 256 and the loop
                // ends. A null page adds an empty batch and stops.
                var start = 0;
                CachedEmailArtifactsResults page;
                do
                {
                    page = _controller.GetCachedConatinerEmailArtifactsWithStats(ContainerId, start, CachePageSize);
                    var emails = (page?.Emails ?? Enumerable.Empty<EmailArtifact>()).ToList();
                    // Checked after the fetch and before adding, so a page fetched after
                    // cancellation is dropped; the exception ends the task as cancelled since it
                    // uses the task's own token.
                    cancellationToken.ThrowIfCancellationRequested();
                    AddEmailsToBackingStore(emails);
                    start += CachePageSize;
                } while (page != null && start < page.EmailsTotal);
                return;
            }

            // The id list is fetched lazily, when this loop first asks for a chunk, so that
            // service call also runs on the background task; each chunk is one further service
            // call.
            foreach (var chunk in GetArtifactIdChunks("EMAIL"))
            {
                var emails = _session.MainService.GetEmailArtifactsFromArtifacts("LARGE", chunk, null);
                cancellationToken.ThrowIfCancellationRequested();
                AddEmailsToBackingStore(emails);
            }
        }

        private void LoadManagedDocItems(CancellationToken cancellationToken)
        {
            if (IsOffline)
            {
                var start = 0;
                FilteredManagedDocArtifactsResults page;
                do
                {
                    page = _controller.GetCachedContainerManagedDocArtsWithStats(ContainerId, start, CachePageSize);
                    var docs = (page?.ManagedDocs ?? Enumerable.Empty<ManagedDocArtifact>()).ToList();
                    cancellationToken.ThrowIfCancellationRequested();
                    AddManagedDocsToBackingStore(docs);
                    start += CachePageSize;
                } while (page != null && start < page.Total);
                return;
            }

            foreach (var chunk in GetArtifactIdChunks("MANAGED_DOC"))
            {
                var docs = _session.MainService.GetManagedDocArtifactsFromArtifacts(chunk, null);
                cancellationToken.ThrowIfCancellationRequested();
                AddManagedDocsToBackingStore(docs);
            }
        }

        /// <summary>The container's artifact ids of one type, as ArtifactLists of at most the chunk size.</summary>
        private IEnumerable<ArtifactList> GetArtifactIdChunks(string artifactType)
        {
            // A null result is treated as an empty list, which yields no chunks: no BatchLoaded is
            // sent, only the continuation's Finished.
            var ids = _session.MainService.GetContainerArtifacts(ContainerId, artifactType, "TRUE", "", "", "", "", "", null)
                      ?? new ArtifactList();
            // E.g. 250 ids with a chunk size of 100 give chunks of 100, 100 and 50.
            foreach (var slice in ids.Slice(VelviZoConfig.ArtifactChunkSize))
            {
                // Each slice is copied into a new ArtifactList because the service calls take that
                // type.
                var chunk = new ArtifactList();
                chunk.AddRange(slice);
                yield return chunk;
            }
        }

        private void AddEmailsToBackingStore(IEnumerable<EmailArtifact> emailArtifacts)
        {
            // A null result from the service becomes an empty batch, and BatchLoaded is still sent
            // for it.
            _emailGridBackingStore.AddItems(emailArtifacts ?? Enumerable.Empty<EmailArtifact>());
            _emailGridBackingStore.StatusUpdate(new LoadStatusMessage { Status = LoadStatus.BatchLoaded });
        }

        private void AddManagedDocsToBackingStore(IEnumerable<ManagedDocArtifact> managedDocArtifacts)
        {
            _managedDocGridBackingStore.AddItems(managedDocArtifacts ?? Enumerable.Empty<ManagedDocArtifact>());
            _managedDocGridBackingStore.StatusUpdate(new LoadStatusMessage { Status = LoadStatus.BatchLoaded });
        }
    }
}
