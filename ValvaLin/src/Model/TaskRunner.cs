/*
 * Runs commands on background tasks through two independent queues, each holding at most one
 * entry: the latest scheduled task. The first RunTask overload chains a new command after the
 * previous one and cancels the previous one's token. The int overload chains commands to run in
 * turn without canceling them. Cancel drops and cancels the first queue's entry.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace ValvaLin.Model
{
    public class TaskRunner
    {
        /// <summary>
        /// Holds the last scheduled task with its token source. A finished task stays here, and the
        /// next call chains onto it and runs at once.
        /// </summary>
        private readonly System.Collections.Generic.Queue<Tuple<Task, CancellationTokenSource>> _workQueue;
        private readonly object _workQueueLock;

        private readonly System.Collections.Generic.Queue<Tuple<Task, CancellationTokenSource>> _workQueueNew;
        private readonly object _workQueueLockNew;

        public TaskRunner()
        {
            _workQueue = new System.Collections.Generic.Queue<Tuple<Task, CancellationTokenSource>>();
            _workQueueLock = new object();

            _workQueueNew = new System.Collections.Generic.Queue<Tuple<Task, CancellationTokenSource>>();
            _workQueueLockNew = new object();
        }

        public void RunTask(ICommand command)
        {
            var newTokenSource = new CancellationTokenSource();

            Action newAction = 
                ()=>
                    {
                        command.Execute(newTokenSource.Token);
                    };

            lock (_workQueueLock)
            {
                // The queue is empty only before the first call or after Cancel, and in that case
                // the command starts directly.
                if (_workQueue.Count == 0)
                {
                    var task = new Task(newAction, newTokenSource.Token);
                    _workQueue.Enqueue(Tuple.Create(task, newTokenSource));
                    task.Start();
                    
                  
                }
                else
                {
                    // For example, A is running; RunTask(B) cancels A's token and queues B after
                    // A; RunTask(C) cancels B's token and queues C after B. LazyCancellation keeps
                    // the canceled B from ending before A does, B then ends canceled without
                    // running, and C runs, since a plain continuation runs whatever state its
                    // antecedent ends in.
                    var peek = _workQueue.Dequeue();
                    var newTask =
                        peek.Item1.ContinueWith((Task oldTask) =>
                                                    {
                                                        newAction();
                                                    },
                                                newTokenSource.Token,
                                                TaskContinuationOptions.LazyCancellation,
                                                TaskScheduler.Current);
                    peek.Item2.Cancel();
                    _workQueue.Enqueue(Tuple.Create(newTask, newTokenSource));
                    
                }

            }
        }

        /// <summary>
        /// Uses the second queue: each command waits for the previous one to finish, and nothing
        /// here cancels them, so commands run in call order.
        /// </summary>
        public void RunTask(ICommand command, int i)
        {
            var newTokenSource = new CancellationTokenSource();

            Action newAction =
                () =>
                {
                    command.Execute(newTokenSource.Token);
                };

            lock (_workQueueLockNew)
            {
            
                if (_workQueueNew.Count == 0)
                {
                    var task = new Task(newAction, newTokenSource.Token);
                    _workQueueNew.Enqueue(Tuple.Create(task, newTokenSource));
                    task.Start();
                }
                else
                {
                    var peek = _workQueueNew.Dequeue();
                    var newTask =
                        peek.Item1.ContinueWith((Task oldTask) =>
                        {
                            newAction();
                        },
                                                newTokenSource.Token);
                    _workQueueNew.Enqueue(Tuple.Create(newTask, newTokenSource));
                    
                }
            }
        }

        /// <summary>
        /// Affects only the first queue. The dequeued command's token is canceled, and because the
        /// queue is now empty, the next RunTask starts without waiting for it.
        /// </summary>
        public void Cancel()
        {
            lock (_workQueueLock)
            {
                if (_workQueue.Count > 0)
                {
                    var peek = _workQueue.Dequeue();
                    peek.Item2.Cancel();
                }
            }
        }
    }
}
