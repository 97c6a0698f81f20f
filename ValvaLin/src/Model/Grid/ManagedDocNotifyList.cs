/*
 * Keeps managed document artifacts in a list that changes under a private lock and announces
 * changes through a CollectionChanged event, in the same way as the email list. Unlike that list,
 * no method here catches errors: they reach the caller, although the batch methods still raise
 * their notification from a finally block first. Add and AddChecked raise nothing by themselves;
 * batch methods raise one event after the lock is released.
 */
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using Garnero.Services.ContextStore;

namespace ValvaLin.Model.Grid
{
    public class ManagedDocNotifyList : List<ManagedDocArtifact>
    {
        private readonly object _lock = new object();
        public event System.Action<NotifyCollectionChangedAction> CollectionChanged;

        public ManagedDocNotifyList()
        {
        }

        /// <summary>
        /// It hides List.Add, so the lock is used only through a ManagedDocNotifyList reference.
        /// </summary>
        public new void Add(ManagedDocArtifact item)
        {
            lock (_lock)
            {
                base.Add(item);
            }
        }

        public void AddChecked(ManagedDocArtifact item)
        {
            lock (_lock)
            {
                // A matching Id is replaced at its old position; otherwise the item is appended.
                var existingIndex = base.FindIndex(a => a.Id == item.Id);
                if (existingIndex >= 0)
                {
                    base.RemoveAt(existingIndex);
                    base.Insert(existingIndex, item);
                }
                else
                {
                    // The reentrant lock lets Add take it again here.
                    Add(item);
                }
            }
        }

        public void AddItems(IEnumerable<ManagedDocArtifact> items)
        {
            try
            {
                lock (_lock)
                {
                    foreach (var item in items) Add(item);
                }
            }
            finally
            {
                NotifyChanges(NotifyCollectionChangedAction.Add);
            }
        }

        public void AddItemsChecked(IEnumerable<ManagedDocArtifact> items)
        {
            try
            {
                lock (_lock)
                {
                    // An error from one item stops the loop; items already added stay in the list.
                    foreach (var item in items) AddChecked(item);
                }
            }
            finally
            {
                NotifyChanges(NotifyCollectionChangedAction.Add);
            }
        }

        public void ClearItems()
        {
            try
            {
                lock (_lock)
                {
                    base.Clear();
                }
            }
            finally
            {
                NotifyChanges(NotifyCollectionChangedAction.Reset);
            }
        }

        public void RemoveItems(IEnumerable<ManagedDocArtifact> items)
        {
            try
            {
                if (this.Any())
                {
                    // Duplicate Ids in the input collapse into one set entry; every list entry
                    // with a listed Id is removed.
                    var ids = new System.Collections.Generic.HashSet<string>(items.Select(x => x.Id));
                    lock (_lock)
                    {
                        base.RemoveAll(x => ids.Contains(x.Id));
                    }
                }
            }
            finally
            {
                // Raised even when nothing matched or the list was empty.
                NotifyChanges(NotifyCollectionChangedAction.Remove);
            }
        }

        public ManagedDocArtifact[] GetSnap()
        {
            lock (_lock)
            {
                // Callers enumerate this copy instead of the live list.
                return this.ToArray();
            }
        }

        public void NotifyChanges(NotifyCollectionChangedAction type)
        {
            CollectionChanged?.Invoke(type);
        }

    }
}
