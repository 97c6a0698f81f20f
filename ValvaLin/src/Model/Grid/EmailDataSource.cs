/*
 * Keeps a grid's rows in step with the email backing store without copying data into it. Each
 * collection change from the store swaps in a new array snapshot and then sets the row count on
 * the UI context. The grid pulls each cell when it needs it through CellDataRequested, which reads
 * whatever snapshot is current. Status events from the store are passed on through StatusSubject.
 * Dispose detaches from the store, which lives on after this source.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Reactive.Subjects;
using System.Threading;
using Infragistics.Win.UltraWinDataSource;
using Garnero.Services.ContextStore;

namespace ValvaLin.Model.Grid
{
    /// <summary>
    /// The Emails grid's source in virtual mode over the email backing store. Row counts follow
    /// the store's list and are set on the UI context; load progress from the store is passed on
    /// through StatusSubject with the current row count.
    /// </summary>
    public class EmailDataSource : UltraDataSource
    {
        private readonly EmailGridBackingStore _backingStore;
        private readonly SynchronizationContext _synchronizationContext;
        /// <summary>
        /// Starts empty, so a cell request before the first change finds zero rows rather than
        /// null.
        /// </summary>
        private EmailArtifact[] _snapshot = new EmailArtifact[0];
        /// <summary>
        /// OnNext runs on whichever thread raised the store's StatusUpdate; when
        /// GetContainerDataTask raises it, that is a background task, so subscribers that touch
        /// controls must marshal to the UI themselves.
        /// </summary>
        public Subject<LoadStatusMessage> StatusSubject = new Subject<LoadStatusMessage>();

        public EmailDataSource(EmailGridBackingStore backingStore, SynchronizationContext synchronizationContext)
        {
            _backingStore = backingStore;
            _synchronizationContext = synchronizationContext;
            InitSchema();

            // These handlers are removed again in Dispose; without that the store would keep this
            // source alive and keep calling it.
            _backingStore.BackingEmails.CollectionChanged += BackingEmails_CollectionChanged;
            _backingStore.StatusUpdate += OnStatusUpdate;
            CellDataRequested += EmailDataSource_CellDataRequested;
        }

        public EmailGridBackingStore BackingStore
        {
            get { return _backingStore; }
        }

        /// <summary>One entry per attachment of the loaded emails, with its email's details.</summary>
        public IEnumerable<AttachedDocEx> AttachedDocExs
        {
            get { return _backingStore.BackingAttachments; }
        }

        private void OnStatusUpdate(LoadStatusMessage message)
        {
            // TotalItemCount is the length of the snapshot left by the last collection change, not
            // a count carried in the incoming message, which is replaced by a copy here.
            StatusSubject.OnNext(new LoadStatusMessage { Status = message.Status, Message = message.Message, TotalItemCount = _snapshot.Length });
        }

        private void BackingEmails_CollectionChanged(NotifyCollectionChangedAction action)
        {
            // The snapshot is replaced before the count, so every row the grid asks for exists.
            _snapshot = action == NotifyCollectionChangedAction.Reset ? new EmailArtifact[0] : _backingStore.BackingEmails.GetSnap();
            var count = _snapshot.Length;
            // Send blocks the raising thread until the UI has applied the count. The count is
            // copied to a local so the lambda sets the value from this change.
            _synchronizationContext.Send(d => Rows.SetCount(count), null);
        }

        private void EmailDataSource_CellDataRequested(object sender, CellDataRequestedEventArgs e)
        {
            // _snapshot can be replaced from another thread while this runs; reading it once keeps
            // the bounds check and the indexing on the same array.
            var snapshot = _snapshot;
            // The grid can still ask for a row that a newer, shorter snapshot (for example an
            // empty one after Reset) no longer has, before SetCount has reached the UI; such cells
            // get no data.
            if (e.Row.Index < 0 || e.Row.Index >= snapshot.Length)
            {
                return;
            }

            // With caching off the grid asks again on each display, so cells show the newest
            // snapshot rather than values from an older one.
            e.CacheData = false;
            var email = snapshot[e.Row.Index];
            switch (e.Column.Key)
            {
                case "Id": e.Data = email.Id; break;
                case "Subject": e.Data = email.Subject; break;
                case "From": e.Data = email.From; break;
                case "To": e.Data = email.To; break;
                case "Cc": e.Data = email.Cc; break;
                // Stored dates are UTC and shown in local time.
                case "ReceivedDate": e.Data = DateTime.SpecifyKind(email.ReceivedDate, DateTimeKind.Utc).ToLocalTime(); break;
                case "SentDate": e.Data = DateTime.SpecifyKind(email.SentDate, DateTimeKind.Utc).ToLocalTime(); break;
                case "Size": e.Data = email.Size; break;
                // True if the flag is set or AttachedDocs has any entry; e.g. flag false with two
                // attached docs gives true, flag false with null docs gives false.
                case "HasAttachment": e.Data = email.HasAttachment || (email.AttachedDocs != null && email.AttachedDocs.Any()); break;
                case "Importance": e.Data = email.Importance; break;
                case "Sensitivity": e.Data = email.Sensitivity; break;
                case "DmsId": e.Data = email.DmsId; break;
                // Hands out the whole artifact so code working with a row can reach it; a column
                // key with no case here leaves e.Data unset.
                case "EmailArtifact": e.Data = email; break;
            }
        }

        /// <summary>
        /// Column keys here must match the switch cases in EmailDataSource_CellDataRequested; a
        /// column added without a case stays empty.
        /// </summary>
        private void InitSchema()
        {
            ReadOnly = true;
            Band.Key = "Emails";
            Band.Columns.Add("Id", typeof(string));
            Band.Columns.Add("Subject", typeof(string));
            Band.Columns.Add("From", typeof(string));
            Band.Columns.Add("To", typeof(string));
            Band.Columns.Add("Cc", typeof(string));
            Band.Columns.Add("ReceivedDate", typeof(DateTime));
            Band.Columns.Add("SentDate", typeof(DateTime));
            Band.Columns.Add("Size", typeof(long));
            Band.Columns.Add("HasAttachment", typeof(bool));
            Band.Columns.Add("Importance", typeof(string));
            Band.Columns.Add("Sensitivity", typeof(string));
            Band.Columns.Add("DmsId", typeof(string));
            Band.Columns.Add("EmailArtifact", typeof(EmailArtifact));
        }

        /// <summary>
        /// Handlers are removed before StatusSubject is disposed, so a late store status cannot
        /// reach a disposed subject, whose OnNext would throw ObjectDisposedException.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _backingStore.BackingEmails.CollectionChanged -= BackingEmails_CollectionChanged;
                _backingStore.StatusUpdate -= OnStatusUpdate;
                StatusSubject.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Together with the Hidden attribute below, keeps the WinForms designer from writing the
        /// band into generated code, since InitSchema builds it at construction.
        /// </summary>
        protected bool ShouldSerializeBand()
        {
            return false;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new UltraDataBand Band
        {
            get { return base.Band; }
        }
    }
}
