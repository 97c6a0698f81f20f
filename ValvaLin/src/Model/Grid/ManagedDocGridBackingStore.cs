/*
 * Holds the managed document list that a grid data source displays. Clear empties the list and,
 * when a listener is attached, sends it a Reset status. AddItems appends items without sending any
 * status message.
 */
using System;
using System.Collections.Generic;
using Garnero.Services.ContextStore;

namespace ValvaLin.Model.Grid
{
    public class ManagedDocGridBackingStore
    {
        public Action<LoadStatusMessage> StatusUpdate;

        public ManagedDocGridBackingStore()
        {
            BackingManagedDocs = new ManagedDocNotifyList();
        }

        public ManagedDocNotifyList BackingManagedDocs { get; set; }

        public void Clear()
        {
            BackingManagedDocs.ClearItems(); 
            if (StatusUpdate != null)
            {
                StatusUpdate(new LoadStatusMessage { Status = LoadStatus.Reset });
            }
        }

        internal void AddItems(IEnumerable<ManagedDocArtifact> managedDocArtifacts)
        {
            BackingManagedDocs.AddItems(managedDocArtifacts);
        }
    }
}
