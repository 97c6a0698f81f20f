/*
 * Owns the version list shared with the grid source and starts version loads through the shared
 * TaskRunner. Each status a running task sends is stored in LoadStatus and passed on to
 * OnGetLoadStatus.
 */
using System.Threading;
using Garnero.Services.ContextStore;
using ValvaLin.Model.Grid;

namespace ValvaLin.Model.Versions
{
    public class VersionBackingStore
    {
        public ManagedDocNotifyList BackingManagedDocArtifacts;
        private readonly ILorviniaSession _session;
        private readonly TaskRunner _taskRunner;
        private readonly SynchronizationContext _currentSynchronizationContext;
        public LoadStatus LoadStatus;
        public System.Action<LoadStatusMessage> OnGetLoadStatus;

        public VersionBackingStore(ILorviniaSession session, TaskRunner taskRunner,
            SynchronizationContext currentSynchronizationContext)
        {
            _session = session;
            _taskRunner = taskRunner;
            _currentSynchronizationContext = currentSynchronizationContext;
            BackingManagedDocArtifacts = new ManagedDocNotifyList();
        }

        /// <summary>
        /// Called on the task's thread, so OnGetLoadStatus handlers have to marshal to the UI
        /// themselves.
        /// </summary>
        private void SendLoadStatus(LoadStatusMessage message)
        {
            LoadStatus = message.Status;
            if (OnGetLoadStatus != null) OnGetLoadStatus(message);
        }

        /// <summary>
        /// Goes through RunTask's first overload, so a load still pending for an earlier document
        /// has its token canceled, and this one runs after it.
        /// </summary>
        public void GetManagedDocVersions(ManagedDocArtifact managedDocArtifact)
        {
            var task = new GetVersionsTask(_session, SendLoadStatus, BackingManagedDocArtifacts)
                                {ManagedDocArtifact=managedDocArtifact};
            StartTask(task);
        }

        public void StartTask(ICommand task)
        {
            _taskRunner.RunTask(task);
        }
    }
}
