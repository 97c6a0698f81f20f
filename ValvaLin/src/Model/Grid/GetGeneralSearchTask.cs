/*
 * Runs a general search on the server and loads the hits into the email and managed-doc grid
 * stores. Execute first clears the stores named by SearchDefinition.ArtifactType, then runs the
 * search on a task. The task's continuation splits the hits by id into doc and email chunks, and
 * each kind loads on its own task with one server call per chunk. Each chunk posts BatchLoaded to
 * its store, and each store gets Finished when its loader ends or when the search faults.
 * SearchDefinition must be set before Execute, because the clearing and the search both read it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Collections;
using Garnero.Services.ContextStore;
using ValvaLin.Cache;
using ValvaLin.Services;

namespace ValvaLin.Model.Grid
{
    public class GetGeneralSearchTask : ICommand
    {
        private readonly ILorviniaSession _session;
        private readonly ICacheController _controller;
        private readonly EmailGridBackingStore _emailGridBackingStore;
        private readonly ManagedDocGridBackingStore _managedDocGridBackingStore;
        /// <summary>
        /// May be null, and then a partitioned search does not push its returned date range
        /// anywhere.
        /// </summary>
        private readonly GridController _gridController;

        public GetGeneralSearchTask(
            ILorviniaSession session,
            ICacheController controller,
            EmailGridBackingStore emailGridBackingStore,
            ManagedDocGridBackingStore managedDocGridBackingStore,
            GridController gc = null)
        {
            _session = session;
            _controller = controller;
            _emailGridBackingStore = emailGridBackingStore;
            _managedDocGridBackingStore = managedDocGridBackingStore;
            _gridController = gc;
        }

        public SearchDefinition SearchDefinition { get; set; }

        private ArtifactList GetSearchResultsArtifacts()
        {
            // Every branch passes "TRUE" and SearchDefinition.ToString(); only the type string
            // differs. A simple search maps EMAIL and MANAGED_DOC to their names and any other
            // type to an empty string. A non-simple search maps EMAIL and MANAGED_DOC the same
            // way.
            if (SearchDefinition.SearchType == SearchDefinition.SearchTypes.Simple && SearchDefinition.ArtifactType == SearchDefinition.ArtifactTypes.EMAIL)
            {
                return PerformSearch("EMAIL", "TRUE", SearchDefinition.ToString());
            }

            if (SearchDefinition.SearchType == SearchDefinition.SearchTypes.Simple && SearchDefinition.ArtifactType == SearchDefinition.ArtifactTypes.MANAGED_DOC)
            {
                return PerformSearch("MANAGED_DOC", "TRUE", SearchDefinition.ToString());
            }

            if (SearchDefinition.SearchType == SearchDefinition.SearchTypes.Simple)
            {
                return PerformSearch("", "TRUE", SearchDefinition.ToString());
            }

            if (SearchDefinition.ArtifactType == SearchDefinition.ArtifactTypes.EMAIL)
            {
                return PerformSearch("EMAIL", "TRUE", SearchDefinition.ToString());
            }
            
            if (SearchDefinition.ArtifactType == SearchDefinition.ArtifactTypes.MANAGED_DOC)
            {
                return PerformSearch("MANAGED_DOC", "TRUE", SearchDefinition.ToString());
            }

            // Reached only by a non-simple search whose ArtifactType is neither EMAIL nor
            // MANAGED_DOC.
            return null;
        }

        /// <summary>
        /// Only the partitioned path swallows errors: any exception there, including a date that
        /// fails to parse, yields an empty list. Errors from the non-partitioned call propagate to
        /// Execute, which logs them and ends the load.
        /// </summary>
        private ArtifactList PerformSearch(string artifactType, string simpleAqs, string aqsStr)
        {
            if (SearchDefinition.IsPartitionedSearch())
            {
                try
                {
                    var searchResult = _session.MainService.PartitionedGeneralSearchForArtifacts(
                        artifactType,
                        simpleAqs,
                        aqsStr,
                        SearchDefinition.FromDate,
                        SearchDefinition.ToDate,
                        SearchDefinition.SearchDirection,
                        null);

                    // The range is applied only when the server returned both bounds and a grid
                    // controller was supplied. DateTime.Parse reads the strings with the current
                    // culture.
                    if (searchResult.FromDate != null && searchResult.ToDate != null && _gridController != null)
                    {
                        var fromDate = DateTime.Parse(searchResult.FromDate);
                        var toDate = DateTime.Parse(searchResult.ToDate);
                        _gridController.SetDateRange(fromDate, toDate);
                    }

                    return searchResult.ArtifactList;
                }
                catch (Exception)
                {
                    return new ArtifactList();
                }
            }
            else
            {
                return _session.MainService.GeneralSearchForArtifacts(
                        artifactType,
                        simpleAqs,
                        aqsStr,
                        null);
            }
        }

        public void Execute(CancellationToken cancellationToken)
        {
            // Clearing runs synchronously on the caller's thread before any task starts, so the
            // stores are empty before the first batch arrives.
            ClearBackingStores();
            // Nothing here waits on the tasks, so their failures never reach this catch; it can
            // only see exceptions raised while the tasks are being scheduled.
            try
            {
                // If the token is already cancelled, the search never runs, and the continuation
                // tied to the same token is cancelled too, so no Finished is sent.
                var getResultsTask = Task.Factory.StartNew(GetSearchResultsArtifacts, cancellationToken);

                // No TaskContinuationOptions are given, so this runs whether the search succeeded
                // or faulted, unless the token is cancelled first.
                getResultsTask.ContinueWith(t =>
                {
                    // A failed search still sends Finished, so the grid leaves its loading state.
                    if (t.IsFaulted)
                    {
                        Logging.Log.Error("GetGeneralSearchTask: the search failed", t.Exception);
                        _managedDocGridBackingStore.StatusUpdate(new LoadStatusMessage { Status = LoadStatus.Finished });
                        _emailGridBackingStore.StatusUpdate(new LoadStatusMessage { Status = LoadStatus.Finished });
                        return;
                    }
                    // Result is read only after the fault check, because reading Result on a
                    // faulted task would rethrow its exception.
                    var searchResultsArtifacts = t.Result;

                    // The kind is read from the id: "-MD-" marks a managed doc and "-EM-" an
                    // email. Ids with neither are not loaded. Each chunk of
                    // VelviZoConfig.ArtifactChunkSize ids becomes one server call.
                    var slicedDocArtifacts = searchResultsArtifacts.Where(a => a.Id.Contains("-MD-")).Slice(VelviZoConfig.ArtifactChunkSize);
                    var slicedEmailArtifacts = searchResultsArtifacts.Where(a => a.Id.Contains("-EM-")).Slice(VelviZoConfig.ArtifactChunkSize);

                    Task.Factory.StartNew(() =>
                    {
                        // The chunks are built once here. With no doc hits the loop is skipped,
                        // but Finished is still posted.
                        var enumerable = slicedDocArtifacts.ToList();
                        if (enumerable.Any())
                        {
                            foreach (var slicedDocArtifact in enumerable)
                            {
                                var artifactIds = new ArtifactList();
                                artifactIds.AddRange(slicedDocArtifact);
                                // Each chunk is copied into a fresh ArtifactList for the server
                                // call. Its results are added straight away, each with its own
                                // BatchLoaded.
                                var managedDocArtifacts = _session.MainService.GetManagedDocArtifactsFromArtifacts(artifactIds, null);
                                AddManagedDocsToBackingStore(managedDocArtifacts);
                            }
                        }

                        _managedDocGridBackingStore.StatusUpdate(new LoadStatusMessage { Status = LoadStatus.Finished });
                    }, cancellationToken);

                    // Emails load at the same time as managed docs, so the two stores fill and
                    // finish independently of each other.
                    Task.Factory.StartNew(() =>
                    {
                        var enumerable = slicedEmailArtifacts.ToList();
                        if (enumerable.Any())
                        {
                            foreach (var slicedEmailArtifact in enumerable)
                            {
                                var artifactIds = new ArtifactList();
                                artifactIds.AddRange(slicedEmailArtifact);
                                var emailArtifacts = _session.MainService.GetEmailArtifactsFromArtifacts("LARGE", artifactIds, null);
                                // The token is checked after each email chunk returns. A cancel
                                // throws OperationCanceledException before that chunk is added,
                                // which ends the task without FilterUpdate or Finished.
                                if (cancellationToken.IsCancellationRequested)
                                {
                                    cancellationToken.ThrowIfCancellationRequested();
                                }
                                AddEmailsToBackingStore(emailArtifacts);
                            }
                        }

                        // NotifyFilterUpdate runs once, after every email chunk has been added and
                        // before Finished is posted.
                        _emailGridBackingStore.FilterUpdate();
                        _emailGridBackingStore.StatusUpdate(new LoadStatusMessage { Status = LoadStatus.Finished });
                    }, cancellationToken);
                }, cancellationToken);
            }
            catch (AggregateException)
            { }
        }

        private void AddEmailsToBackingStore(IEnumerable<EmailArtifact> emailArtifacts)
        {
            // Adds one chunk and then posts BatchLoaded, so listeners hear of each chunk as it
            // lands rather than only at the end.
            _emailGridBackingStore.AddItems(emailArtifacts);
            _emailGridBackingStore.StatusUpdate(new LoadStatusMessage { Status = LoadStatus.BatchLoaded });
        }

        private void AddManagedDocsToBackingStore(IEnumerable<ManagedDocArtifact> managedDocArtifacts)
        {
            _managedDocGridBackingStore.AddItems(managedDocArtifacts);
            _managedDocGridBackingStore.StatusUpdate(new LoadStatusMessage { Status = LoadStatus.BatchLoaded });
        }

        private void ClearBackingStores()
        {
            // An ArtifactType other than EMAIL, MANAGED_DOC or BOTH clears neither store.
            switch (SearchDefinition.ArtifactType)
            {
                case SearchDefinition.ArtifactTypes.EMAIL:
                    _emailGridBackingStore.Clear();
                    break;
                case SearchDefinition.ArtifactTypes.MANAGED_DOC:
                    _managedDocGridBackingStore.Clear();
                    break;
                case SearchDefinition.ArtifactTypes.BOTH:
                    {
                        _emailGridBackingStore.Clear();
                        _managedDocGridBackingStore.Clear();
                    }
                    break;
            }
        }
    }
}
