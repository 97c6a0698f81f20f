/*
 * Base for commands that refill a shared ManagedDocNotifyList. It holds the session, the list and
 * a status callback, and gives helpers to clear or add items and to send status. Execute does
 * nothing here, so each command overrides it.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Garnero.Services.ContextStore;
using ValvaLin.Model.Grid;

namespace ValvaLin.Model.Versions
{
    public abstract class ManagedDocArtifactsTaskBase
    {
        private readonly Action<LoadStatusMessage> _loadStatus;
        protected ArtifactList ArtifactList { get; set; }
         protected ILorviniaSession LorviniaSession;
        protected ManagedDocNotifyList BackingManagedDocArtifacts;

        protected ManagedDocArtifactsTaskBase(ILorviniaSession lorviniaSession, Action<LoadStatusMessage> loadStatus, ManagedDocNotifyList backingList)
        {
            LorviniaSession = lorviniaSession;
            BackingManagedDocArtifacts = backingList;
            _loadStatus = loadStatus;
        }

        /// <summary>
        /// Throws OperationCanceledException when cancellation was requested, ending the command by
        /// exception rather than by return.
        /// </summary>
        protected void CheckForCancelation(CancellationToken cancellationToken)
        {
            if (cancellationToken.IsCancellationRequested)
            {
                cancellationToken.ThrowIfCancellationRequested();                    
            }
        }

        protected void SendLoadStatus(LoadStatus status, string msg = "")
        {
            // just status messages for now
            LoadStatusMessage message = new LoadStatusMessage {Status = status};
            // The callback runs on whichever thread runs the command. Only Status is set;
            // TotalItemCount stays 0 and Message stays null.
            _loadStatus(message);
        }

        public virtual void Execute(CancellationToken cancellationToken)
        {
        }

        protected void ClearBackingStore()
        {
            BackingManagedDocArtifacts.ClearItems();
        }

        protected void AddManagedDocArtifactsToBackingStore(IEnumerable<ManagedDocArtifact> managedDocArtifacts)
        {
            BackingManagedDocArtifacts.AddItems(managedDocArtifacts);
        }
    }
}
