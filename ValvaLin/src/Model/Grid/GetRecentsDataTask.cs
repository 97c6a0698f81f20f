/*
 * Loads the logged-on user's recent emails and recent managed docs from the server into the two
 * grid stores. Execute clears both stores and then starts one task per kind. Each task fetches its
 * whole list in a single call and adds it in one step. A continuation on each task then posts
 * Finished to that task's store.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Garnero.Services.ContextStore;
using ValvaLin.Cache;

namespace ValvaLin.Model.Grid
{
    public class GetRecentsDataTask : ICommand
    {
        private readonly ILorviniaSession _session;
        private readonly ICacheController _controller;
        private readonly EmailGridBackingStore _emailGridBackingStore;
        private readonly ManagedDocGridBackingStore _managedDocGridBackingStore;

        public GetRecentsDataTask(
            ILorviniaSession session,
            ICacheController controller,
            EmailGridBackingStore emailGridBackingStore,
            ManagedDocGridBackingStore managedDocGridBackingStore)
        {
            _session = session;
            _controller = controller;
            _emailGridBackingStore = emailGridBackingStore;
            _managedDocGridBackingStore = managedDocGridBackingStore;
        }

        public string ContainerId { get; set; }

        public void Execute(CancellationToken cancellationToken)
        {
            // Both stores are cleared synchronously, each sending Reset if it has a listener,
            // before either load task starts.
            ClearBackingStores();

            var emailTask = Task.Factory.StartNew(() =>
                                LoadRecentEmailItemsFromServer(cancellationToken), cancellationToken);
            var managedDocTask = Task.Factory.StartNew(() =>
                                LoadRecentManagedDocItemsFromServer(cancellationToken), cancellationToken);

            // With no TaskContinuationOptions, this runs whether the load succeeded or faulted, so
            // Finished is sent either way. It is skipped only when the token is cancelled before
            // it starts.
            emailTask.ContinueWith(t =>
            {
                _emailGridBackingStore.StatusUpdate(new LoadStatusMessage { Status = LoadStatus.Finished });

            }, cancellationToken);

            managedDocTask.ContinueWith(t =>
            {
                _managedDocGridBackingStore.StatusUpdate(new LoadStatusMessage { Status = LoadStatus.Finished });
            }, cancellationToken);
        }

        private void LoadRecentEmailItemsFromServer(CancellationToken cancellationToken)
        {
            // Uses _session.LoggedOnUser.Id and passes "MEDIUM" as the second argument, where the
            // managed-doc load passes an empty string.
            var recentEmailArtifacts = _session.MainService.GetRecentEmailArtifacts(
                            _session.LoggedOnUser.Id,
                            "MEDIUM",
                            null);

            AddEmailsToBackingStore(recentEmailArtifacts);
        }

        private void LoadRecentManagedDocItemsFromServer(CancellationToken cancellationToken)
        {
            var recentManagedDocArtifacts = _session.MainService.GetRecentManagedDocArtifacts(
                            _session.LoggedOnUser.Id,
                            "",
                            null);

            AddManagedDocsToBackingStore(recentManagedDocArtifacts);
        }

        /// <summary>
        /// These helpers post no BatchLoaded, so listeners hear only Reset from the clear and
        /// Finished once the whole list is in.
        /// </summary>
        protected void AddEmailsToBackingStore(IEnumerable<EmailArtifact> emailArtifacts)
        {
             _emailGridBackingStore.AddItems(emailArtifacts);
        }

        protected void AddManagedDocsToBackingStore(IEnumerable<ManagedDocArtifact> managedDocArtifacts)
        {
            _managedDocGridBackingStore.AddItems(managedDocArtifacts);
        }

        private void ClearBackingStores()
        {
            _emailGridBackingStore.Clear();
            _managedDocGridBackingStore.Clear();
        }
    }
}
