/*
 * Queues mails for filing into a container and files them on a background thread. Callers post
 * jobs through AddDelayedFilingJob into a subject; StartUp subscribes to it, moving work onto the
 * task pool and through Regulate with a one-second interval, and each job opens a Redemption
 * session on Outlook's MAPI session, stamps pending properties on the mail and uploads it. Jobs
 * posted before StartUp or after Shutdown are lost, because a subject does not buffer. A failed
 * server logon puts the job back on the queue when retries are enabled in config.
 */
using Garnero.Services.ContextStore;
using log4net;
using ValvaLin.Extensions;
using ValvaLin.Model;
using Redemption;
using System;
using System.Reactive.Concurrency;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Runtime.InteropServices;

namespace ValvaLin
{
    public class BackFiler : IDisposable
    {
        readonly Subject<FilingJob> _delayfilingsubject = new Subject<FilingJob>();
        private IDisposable _delayedSubscription;
        private static readonly ILog log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        private static BackFiler _backFiler = null;
        /// <summary>
        /// Read once in StartUp; until then retries are off.
        /// </summary>
        private bool _allowRetries;

        public static BackFiler Instance
        {
            // Created on first access and shared by every caller afterwards.
            get { return _backFiler ?? (_backFiler = new BackFiler()); }
        }

        public void StartUp()
        {
            // Must run before jobs are posted: the config value is cached here and the
            // subscription below is what consumes the queue.
            _allowRetries = VelviZoConfig.AllowBackFilerRetry;
            SubscribeToDelayedFiler();
        }

        public void Shutdown()
        {
            if (_delayedSubscription != null)
                _delayedSubscription.Dispose();
        }

        private void SubscribeToDelayedFiler()
        {
            _delayedSubscription =
                _delayfilingsubject
                    .ObserveOn(TaskPoolScheduler.Default)
                    .Regulate(TimeSpan.FromSeconds(1))
                    .Subscribe(OnDelayedFilingJob);
        }

        public void AddDelayedFilingJob(string entryId, Container container)
        {
            _delayfilingsubject.OnNext(new FilingJob(entryId, container));
        }

        /// <summary>
        /// Converts the tree node first so both overloads queue the same kind of FilingJob.
        /// </summary>
        public void AddDelayedFilingJob(string entryId, TreeNode treeNode)
        {
            var container = Helper.TreeNodeToContainer(treeNode);
            _delayfilingsubject.OnNext(new FilingJob(entryId, container));
        }


        private void OnDelayedFilingJob(FilingJob filingJob)
        {
            RDOMail mail = null;
            RDOSession session = null;
            try
            {
                // Creating the session and attaching Outlook's MAPI session happen under RdoLock,
                // shared with other code that takes that lock.
                lock (ThisAddIn.RdoLock)
                {
                    session = new RDOSession();
                    session.MAPIOBJECT = Globals.ThisAddIn.Application.Session.MAPIOBJECT;
                }

                mail = session.GetMessageFromID(filingJob.EntryId);

                if (mail != null)
                {
                    // Properties are stamped on the mail before UploadMail is called with the same
                    // entry id and container id.
                    MapiUtils.SetPendingLorviniaPropertiesOnMailItem(mail, filingJob.Container);
                    Filing.UploadMail(filingJob.EntryId, filingJob.Container.Id);
                    log.InfoFormat("Delayed Filing Success : {0}", mail.Subject);
                }
                else
                {
                    log.ErrorFormat("Error while trying to do delayed filing, could not find Mail with entryID :{0}", filingJob.EntryId);
                }


            }
            catch (COMException ex)
            {
                if (ex.ErrorCode == -2147221231) //Error code for "The attempt to log on the server has failed."
                {
                    // The job goes back through the subject and waits behind jobs already queued;
                    // with retries off it is dropped without a log entry.
                    ReAddFilingJobToQueue(filingJob);
                }
                else
                {
                    log.Error("Delay Filing did not work", ex);
                }
            }
            catch (Exception exception)
            {
                log.Error("Delay Filing did not work", exception);
            }
            finally
            {
                if (mail != null)
                    Marshal.ReleaseComObject(mail);

                if (session != null)
                    Marshal.ReleaseComObject(session);

                // Forcing a collection after releasing the references lets remaining COM wrappers
                // be finalized before the next job.
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
        }

        private void ReAddFilingJobToQueue(FilingJob filingJob)
        {
            if (_allowRetries)
            {
                AddDelayedFilingJob(filingJob.EntryId, filingJob.Container);
            }

        }

        /// <summary>
        /// Disposes the subject as well as the subscription, unlike Shutdown, so later
        /// AddDelayedFilingJob calls throw.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (_delayfilingsubject != null)
                    _delayfilingsubject.Dispose();

                if (_delayedSubscription != null)
                    _delayedSubscription.Dispose();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    } //END_OF_CLASS
}
