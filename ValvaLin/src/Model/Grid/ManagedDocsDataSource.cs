/*
 * Mirrors the email data source for managed documents: a collection change from the store replaces
 * an array snapshot and then sets the row count on the UI context, and the grid pulls each cell on
 * demand from the current snapshot. Store status events are republished through StatusSubject.
 * Icons, user names, lock state and version labels are derived per request rather than stored.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Reactive.Subjects;
using System.Threading;
using Infragistics.Win.UltraWinDataSource;
using Garnero.Client.Common.Image;
using Garnero.Services.ContextStore;

namespace ValvaLin.Model.Grid
{
    /// <summary>
    /// The Documents grid's source in virtual mode over the managed-document backing store. Row
    /// counts follow the store's list and are set on the UI context; load progress from the store
    /// is passed on through StatusSubject with the current row count.
    /// </summary>
    public class ManagedDocsDataSource : UltraDataSource
    {
        private readonly ManagedDocGridBackingStore _backingStore;
        private readonly SynchronizationContext _synchronizationContext;
        /// <summary>
        /// An empty array rather than null, so cell requests before the first change see zero rows.
        /// </summary>
        private ManagedDocArtifact[] _snapshot = new ManagedDocArtifact[0];
        /// <summary>
        /// Status events arrive on the thread that raised the store's StatusUpdate, which may be a
        /// load task, not the UI thread.
        /// </summary>
        public Subject<LoadStatusMessage> StatusSubject = new Subject<LoadStatusMessage>();

        public ManagedDocsDataSource(ManagedDocGridBackingStore backingStore, SynchronizationContext synchronizationContext)
        {
            _backingStore = backingStore;
            _synchronizationContext = synchronizationContext;
            InitSchema();

            _backingStore.BackingManagedDocs.CollectionChanged += BackingManagedDocs_CollectionChanged;
            _backingStore.StatusUpdate += OnStatusUpdate;
            CellDataRequested += ManagedDocsDataSource_CellDataRequested;
        }

        public ManagedDocGridBackingStore BackingStore
        {
            get { return _backingStore; }
        }

        private void OnStatusUpdate(LoadStatusMessage message)
        {
            // TotalItemCount is the row count of the current snapshot; the incoming message's
            // count is not used.
            StatusSubject.OnNext(new LoadStatusMessage { Status = message.Status, Message = message.Message, TotalItemCount = _snapshot.Length });
        }

        private void BackingManagedDocs_CollectionChanged(NotifyCollectionChangedAction action)
        {
            // A Reset gives zero rows without reading the store; any other action takes a fresh
            // snapshot before the count is set, so every counted row exists.
            _snapshot = action == NotifyCollectionChangedAction.Reset ? new ManagedDocArtifact[0] : _backingStore.BackingManagedDocs.GetSnap();
            var count = _snapshot.Length;
            // Blocks the raising thread until the UI thread has applied the new count.
            _synchronizationContext.Send(d => Rows.SetCount(count), null);
        }

        private void ManagedDocsDataSource_CellDataRequested(object sender, CellDataRequestedEventArgs e)
        {
            // One read of _snapshot so the bounds check and the indexing use the same array even
            // if a change replaces it meanwhile.
            var snapshot = _snapshot;
            if (e.Row.Index < 0 || e.Row.Index >= snapshot.Length)
            {
                return;
            }

            // Not cached, so every display asks again and reflects the latest snapshot.
            e.CacheData = false;
            var doc = snapshot[e.Row.Index];
            switch (e.Column.Key)
            {
                // A new bitmap is made from the shell icon for the extension on every request,
                // since nothing is cached.
                case "Icon": e.Data = ShellIcon.GetSmallIcon(doc.Extension).ToBitmap(); break;
                case "Id": e.Data = doc.Id; break;
                case "Title": e.Data = doc.Title; break;
                case "Name": e.Data = doc.Name; break;
                case "Extension": e.Data = doc.Extension; break;
                case "DocumentId": e.Data = doc.DocumentId; break;
                // A null user gives a null cell rather than an exception; LastModifiedBy and
                // LockedBy are handled the same way.
                case "CreatedBy": e.Data = doc.CreatedBy?.DisplayName; break;
                case "LastModifiedBy": e.Data = doc.LastModifiedBy?.DisplayName; break;
                // Stored dates are UTC and shown in local time.
                case "CDate": e.Data = DateTime.SpecifyKind(doc.CDate, DateTimeKind.Utc).ToLocalTime(); break;
                case "UDate": e.Data = DateTime.SpecifyKind(doc.UDate, DateTimeKind.Utc).ToLocalTime(); break;
                case "Size": e.Data = doc.Size; break;
                // A working copy shows the fixed text "Working Copy" in place of its version
                // label.
                case "VersionLabel": e.Data = doc.IsWorkingCopy ? "Working Copy" : doc.VersionLabel; break;
                case "NumOfPreviousVersions": e.Data = doc.NumOfPreviousVersions; break;
                case "SeriesId": e.Data = doc.SeriesId; break;
                // Lock state is derived from LockedBy: any locking user means locked, null means
                // unlocked.
                case "IsLocked": e.Data = doc.LockedBy != null; break;
                case "LockedBy": e.Data = doc.LockedBy?.DisplayName; break;
                case "DmsId": e.Data = doc.DmsId; break;
                // Exposes the artifact itself so row actions can reach it; unknown column keys
                // leave the cell empty.
                case "ManagedDocArtifact": e.Data = doc; break;
            }
        }

        /// <summary>
        /// Every key added here needs a matching case in ManagedDocsDataSource_CellDataRequested,
        /// or its column stays blank.
        /// </summary>
        private void InitSchema()
        {
            ReadOnly = true;
            Band.Key = "ManagedDocs";
            Band.Columns.Add("Icon", typeof(System.Drawing.Image));
            Band.Columns.Add("Id", typeof(string));
            Band.Columns.Add("Title", typeof(string));
            Band.Columns.Add("Name", typeof(string));
            Band.Columns.Add("Extension", typeof(string));
            Band.Columns.Add("DocumentId", typeof(string));
            Band.Columns.Add("CreatedBy", typeof(string));
            Band.Columns.Add("LastModifiedBy", typeof(string));
            Band.Columns.Add("CDate", typeof(DateTime));
            Band.Columns.Add("UDate", typeof(DateTime));
            Band.Columns.Add("Size", typeof(long));
            Band.Columns.Add("VersionLabel", typeof(string));
            Band.Columns.Add("NumOfPreviousVersions", typeof(int));
            Band.Columns.Add("SeriesId", typeof(string));
            Band.Columns.Add("IsLocked", typeof(bool));
            Band.Columns.Add("LockedBy", typeof(string));
            Band.Columns.Add("DmsId", typeof(string));
            Band.Columns.Add("ManagedDocArtifact", typeof(ManagedDocArtifact));
        }

        /// <summary>
        /// The store's handlers are removed before StatusSubject is disposed, so no status can
        /// reach a disposed subject.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _backingStore.BackingManagedDocs.CollectionChanged -= BackingManagedDocs_CollectionChanged;
                _backingStore.StatusUpdate -= OnStatusUpdate;
                StatusSubject.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// With the Hidden attribute below, keeps the designer from serializing the band, which
        /// InitSchema builds in the constructor.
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
