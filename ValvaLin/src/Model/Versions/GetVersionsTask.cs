/*
 * Loads every version of one managed document into the shared list. It reports Reset, clears the
 * list, fetches all documents in the artifact's series, adds them and reports Finished.
 */
using System.Threading;
using Garnero.Services.ContextStore;
using ValvaLin.Model.Grid;

namespace ValvaLin.Model.Versions
{
    public class GetVersionsTask : ManagedDocArtifactsTaskBase, ICommand
    {
        public ManagedDocArtifact ManagedDocArtifact { get; set; }

        /// <summary>
        /// Gets versions for a document given id
        /// </summary>
        public GetVersionsTask(ILorviniaSession lorviniaSession, System.Action<LoadStatusMessage> loadStatus, ManagedDocNotifyList backingList)
            : base(lorviniaSession, loadStatus, backingList)
        {
        }

        /// <summary>
        /// ManagedDocArtifact must be set before this runs. A cancel seen at either check returns
        /// without Finished, leaving the list empty and the status at Reset.
        /// </summary>
        public override void Execute(CancellationToken cancellationToken)
        {
            SendLoadStatus(LoadStatus.Reset);

            ClearBackingStore();

            if (cancellationToken.IsCancellationRequested)
                return;

            ManagedDocArtifactList seriesArtifacts = LorviniaSession.MainService.GetManagedDocsFromSeries(ManagedDocArtifact.SeriesId, null);

            if (cancellationToken.IsCancellationRequested)
                return;

            AddManagedDocArtifactsToBackingStore(seriesArtifacts);

            SendLoadStatus(LoadStatus.Finished);
        }
    }
}
