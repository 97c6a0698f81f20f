/*
 * Holds email artifacts in a list whose changes are made under a private lock and reported through
 * a CollectionChanged event carrying the kind of change. Batch methods (AddItems, AddItemsChecked,
 * ClearItems, RemoveItems) raise the event once after the lock is released, even when an error
 * occurred; single-item Add and AddChecked raise nothing, so their callers must call
 * NotifyChanges. Errors are logged and swallowed, not thrown. GetSnap gives readers a copy to
 * enumerate without holding the lock.
 */
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using Garnero.Services.ContextStore;

namespace ValvaLin.Model.Grid
{
    public class EmailNotifyList : List<EmailArtifact>
    {
        /// <summary>
        /// One lock guards every change and snapshot; it is reentrant, so methods holding it can
        /// call Add or AddChecked.
        /// </summary>
        private readonly object _lock = new object();

        public event System.Action<NotifyCollectionChangedAction> CollectionChanged;

        public EmailNotifyList()
        {
        }

        /// <summary>
        /// This hides List.Add rather than overriding it, so the lock applies only when the caller
        /// holds an EmailNotifyList reference.
        /// </summary>
        public new void Add(EmailArtifact item)
        {
            try
            {
                lock (_lock)
                {
                    base.Add(item);
                }
            }
            catch (System.Exception ex)
            {
                Logging.Log.Error(ex);
            }
        }

        public void AddChecked(EmailArtifact item)
        {
            try
            {
                lock (_lock)
                {
                    // An item whose Id is already present replaces the old one at the same
                    // position: for Ids a, b, c, adding a new b gives a, new b, c, keeping the
                    // order.
                    var existingIndex = base.FindIndex(a => a.Id == item.Id);
                    if (existingIndex >= 0)
                    {
                        base.RemoveAt(existingIndex);
                        base.Insert(existingIndex, item);
                    }
                    else
                    {
                        // Add takes the same lock again, which is allowed because the lock is
                        // reentrant.
                        Add(item);
                    }
                }
            }
            catch (System.Exception ex)
            {
                Logging.Log.Error(ex);
            }
        }
        public void AddItems(IEnumerable<EmailArtifact> items)
        {
            try
            {
                lock (_lock)
                {
                    // Add catches its own errors, so one failing item is logged and the remaining
                    // items are still added.
                    foreach (var item in items) Add(item);
                }
            }
            catch (System.Exception ex)
            {
                Logging.Log.Error(ex);
            }
            finally
            {
                // Runs after the lock is released, so handlers can read the list through GetSnap
                // without blocking.
                NotifyChanges(NotifyCollectionChangedAction.Add);
            }
        }

        public void NotifyFilterUpdate()
        {
            // Raises Replace without changing any item, telling listeners to re-apply their
            // filters.
            NotifyChanges(NotifyCollectionChangedAction.Replace);
        }

        public void AddItemsChecked(IEnumerable<EmailArtifact> items)
        {
            try
            {
                lock (_lock)
                {
                    foreach (var item in items) AddChecked(item);
                }
            }
            catch (System.Exception ex)
            {
                Logging.Log.Error(ex);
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
            catch (System.Exception ex)
            {
                Logging.Log.Error(ex);
            }
            finally
            {
                NotifyChanges(NotifyCollectionChangedAction.Reset);
            }
        }


        public void RemoveItems(IEnumerable<EmailArtifact> items)
        {
            try
            {
                // On an empty list nothing is removed, but the Remove notification below is still
                // raised.
                if (this.Any()) 
                {
                    // Ids are gathered into a set so each list entry is checked in constant time;
                    // duplicate Ids in the input collapse.
                    var ids = new System.Collections.Generic.HashSet<string>(items.Select(x => x.Id));
                    lock (_lock)
                    {
                        base.RemoveAll(x => ids.Contains(x.Id));
                    }
                }
            }
            catch (System.Exception ex)
            {
                Logging.Log.Error(ex);
            }
            finally
            {
                // Raised even when no entry matched.
                NotifyChanges(NotifyCollectionChangedAction.Remove);
            }
        }

        public EmailArtifact[] GetSnap()
        {
            lock (_lock)
            {
                // The copy lets callers enumerate while other threads keep changing the list.
                return this.ToArray();
            }
        }

        public void NotifyChanges(NotifyCollectionChangedAction type)
        {
            // Handlers run on the calling thread; with no subscribers nothing happens.
            CollectionChanged?.Invoke(type);
        }

    }
}
