// Stand-in for ParallelExtensionsExtras: LimitedConcurrencyLevelTaskScheduler and ObservableConcurrentCollection<T>.
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;

namespace System.Threading.Tasks.Schedulers
{
    // Runs queued tasks in FIFO order on thread-pool workers, never more than the given number at once.
    public class LimitedConcurrencyLevelTaskScheduler : TaskScheduler
    {
        [ThreadStatic] private static bool _onWorker;
        private readonly LinkedList<Task> _queue = new LinkedList<Task>();
        private readonly int _level;
        private int _workers;

        public LimitedConcurrencyLevelTaskScheduler(int maxDegreeOfParallelism)
        {
            if (maxDegreeOfParallelism < 1) throw new ArgumentOutOfRangeException(nameof(maxDegreeOfParallelism));
            _level = maxDegreeOfParallelism;
        }

        public override int MaximumConcurrencyLevel => _level;

        protected override void QueueTask(Task task)
        {
            lock (_queue)
            {
                _queue.AddLast(task);
                if (_workers >= _level) return;
                _workers++;
            }
            ThreadPool.UnsafeQueueUserWorkItem(_ => Work(), null);
        }

        private void Work()
        {
            _onWorker = true;
            try
            {
                while (true)
                {
                    Task next;
                    lock (_queue)
                    {
                        if (_queue.Count == 0) { _workers--; return; }
                        next = _queue.First.Value;
                        _queue.RemoveFirst();
                    }
                    TryExecuteTask(next);
                }
            }
            finally { _onWorker = false; }
        }

        // Inline only on this scheduler's own workers, so the limit holds.
        protected override bool TryExecuteTaskInline(Task task, bool taskWasPreviouslyQueued)
        {
            if (!_onWorker || (taskWasPreviouslyQueued && !TryDequeue(task))) return false;
            return TryExecuteTask(task);
        }

        protected override bool TryDequeue(Task task) { lock (_queue) return _queue.Remove(task); }

        /// <summary>
        /// Here the method waits for the lock. The library's version only tries to take the lock
        /// and throws NotSupportedException when it cannot.
        /// </summary>
        protected override IEnumerable<Task> GetScheduledTasks() { lock (_queue) return _queue.ToArray(); }
    }
}

namespace System.Collections.Concurrent
{
    // A thread-safe FIFO collection that raises CollectionChanged after each add and take.
    public class ObservableConcurrentCollection<T> : IProducerConsumerCollection<T>, INotifyCollectionChanged
    {
        private readonly ConcurrentQueue<T> _items = new ConcurrentQueue<T>();

        public event NotifyCollectionChangedEventHandler CollectionChanged;

        public bool TryAdd(T item)
        {
            _items.Enqueue(item);
            // This stub raises the event at once, on the thread that adds or takes. The library's
            // collection posts its notifications to the synchronization context captured when it
            // was built, and also raises PropertyChanged.
            CollectionChanged?.Invoke(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, item));
            return true;
        }

        public bool TryTake(out T item)
        {
            if (!_items.TryDequeue(out item)) return false;
            CollectionChanged?.Invoke(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Remove, item, 0));
            return true;
        }

        public int Count => _items.Count;
        public T[] ToArray() => _items.ToArray();
        public void CopyTo(T[] array, int index) => _items.CopyTo(array, index);
        void ICollection.CopyTo(Array array, int index) => ((ICollection)_items).CopyTo(array, index);
        bool ICollection.IsSynchronized => false;
        object ICollection.SyncRoot => throw new NotSupportedException();
        public IEnumerator<T> GetEnumerator() => _items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
