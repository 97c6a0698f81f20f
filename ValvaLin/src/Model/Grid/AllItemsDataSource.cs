/*
 * Merges emails and managed documents into one read-only virtual grid source. Each AllItem
 * flattens one artifact of either kind into the shared column values. AllItemsDataSource listens
 * to both backing stores. A Reset clears the grid, and a Finished rebuilds one array from the
 * current contents of both stores. The grid then pulls each cell on demand through
 * CellDataRequested, indexed by row. Row-count changes go through the given
 * SynchronizationContext, and each rebuild is announced on StatusSubject.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reactive.Subjects;
using System.Threading;
using Infragistics.Win.UltraWinDataSource;
using Garnero.Client.Common.Image;
using ValvaLin.Properties;

namespace ValvaLin.Model.Grid
{
    /// <summary>
    /// Row model for the merged grid. Each artifact constructor sets exactly one of the two
    /// artifact fields, and the default constructor leaves both null.
    /// </summary>
    public class AllItem : Garnero.Services.ContextStore.Artifact
    {
        public enum KMType
        {
            EMAIL,
            MANAGED_DOC
        }

        private readonly Garnero.Services.ContextStore.EmailArtifact _emailArtifact;
        private readonly Garnero.Services.ContextStore.ManagedDocArtifact _managedDocArtifact;

        public AllItem() { }

        /// <summary>
        /// Email rows get the fixed ".msg" extension, which the Icon column checks to pick the
        /// email icon. They are never shown as locked, and DocumentId, SeriesId and
        /// NumOfPreviousVersions stay at their defaults.
        /// </summary>
        public AllItem(Garnero.Services.ContextStore.EmailArtifact emailArtifact)
        {
            _emailArtifact = emailArtifact;
            TitleSubject = emailArtifact.Subject;
            AuthorsFrom = emailArtifact.From;
            ModifiedRecived = emailArtifact.ReceivedDate;
            Size = emailArtifact.Size;
            DmsId = emailArtifact.DmsId;
            KmType = KMType.EMAIL;
            FileExtension = ".msg";
            IsLocked = false;
        }

        /// <summary>
        /// For document rows, AuthorsFrom reads LastModifiedBy.DisplayName, and the row counts as
        /// locked whenever LockedBy is non-null.
        /// </summary>
        public AllItem(Garnero.Services.ContextStore.ManagedDocArtifact managedDocArtifact)
        {
            _managedDocArtifact = managedDocArtifact;
            DocumentId = _managedDocArtifact.DocumentId;
            TitleSubject = managedDocArtifact.Title;
            AuthorsFrom = managedDocArtifact.LastModifiedBy.DisplayName;
            ModifiedRecived = managedDocArtifact.UDate;
            Size = managedDocArtifact.Size;
            KmType = KMType.MANAGED_DOC;
            FileExtension = managedDocArtifact.Extension;
            NumOfPreviousVersions = managedDocArtifact.NumOfPreviousVersions;
            SeriesId = managedDocArtifact.SeriesId;
            IsLocked = managedDocArtifact.LockedBy != null;
            DmsId = managedDocArtifact.DmsId;
        }

        public KMType KmType { get; set; }
        public string TitleSubject { get; set; }
        public string AuthorsFrom { get; set; }
        public DateTime ModifiedRecived { get; set; }
        public long Size { get; set; }
        public string FileExtension { get; set; }
        public string DocumentId { get; set; }
        public int NumOfPreviousVersions { get; set; }
        public bool IsLocked { get; set; }
        public string SeriesId { get; set; }

        public Garnero.Services.ContextStore.EmailArtifact EmailArtifact
        {
            get { return _emailArtifact; }
        }

        public Garnero.Services.ContextStore.ManagedDocArtifact ManagedDocArtifact
        {
            get { return _managedDocArtifact; }
        }

    }

    public class AllItemsDataSource : UltraDataSource
    {
        /// <summary>
        /// Receives a Finished message after every rebuild of the merged array.
        /// </summary>
        public Subject<LoadStatusMessage> StatusSubject;
        private readonly EmailGridBackingStore _emailStore;
        private readonly ManagedDocGridBackingStore _managedDocStore;
        private readonly SynchronizationContext _synchronizationContext;
        /// <summary>
        /// Merged rows, emails first and then documents. The grid's row index is an index into this
        /// array, so its length must match the Rows count.
        /// </summary>
        private AllItem[] _backingAllitems;

        public AllItemsDataSource(EmailGridBackingStore emailStore, ManagedDocGridBackingStore managedDocStore, SynchronizationContext synchronizationContext)
        {
            _emailStore = emailStore;
            _managedDocStore = managedDocStore;
            _synchronizationContext = synchronizationContext;
            StatusSubject = new Subject<LoadStatusMessage>();
            InitSchema();
            WireUpEvents();
        }

        private void WireUpEvents()
        {
            _emailStore.StatusUpdate += EmailStatusUpdate;
            _managedDocStore.StatusUpdate += ManagedDocStatusUpdate;
            CellDataRequested += AllItemsDataSource_CellDataRequested;
        }

        /// <summary>
        /// A Finished from the email store rebuilds the whole merged list, not just the email part,
        /// because LoadEmails reads both stores. Other statuses are ignored.
        /// </summary>
        private void EmailStatusUpdate(LoadStatusMessage loadStatusMessage)
        {
            switch (loadStatusMessage.Status)
            {
                case LoadStatus.Reset:
                    ClearDown();
                    break;
                case LoadStatus.Finished:
                    LoadEmails();
                    break;
            }
        }

        /// <summary>
        /// Handled the same way as the email store: a Finished here also calls LoadEmails, which
        /// rebuilds from both stores, so either store finishing refreshes all rows.
        /// </summary>
        private void ManagedDocStatusUpdate(LoadStatusMessage loadStatusMessage)
        {
            switch (loadStatusMessage.Status)
            {
                case LoadStatus.Reset:
                    ClearDown();
                    break;
                case LoadStatus.Finished:
                    LoadEmails();
                    break;
            }
        }

        /// <summary>
        /// Supplies each cell lazily from _backingAllitems, by row index and column key. The keys
        /// must match those added in InitSchema.
        /// </summary>
        private void AllItemsDataSource_CellDataRequested(object sender, CellDataRequestedEventArgs e)
        {
            // Turning off caching makes the grid ask again on every request, so values follow the
            // current array after a rebuild.
            e.CacheData = false;
            // Index -1 is skipped; only real rows map into the array.
            if (e.Row.Index != -1)
            {
                var columnName = e.Column.Key;

                switch (columnName)
                {
                    case "Icon":
                        var fileExtension = _backingAllitems[e.Row.Index].FileExtension;
                        // Non-email extensions get the small shell icon registered for that
                        // extension.
                        e.Data = fileExtension == ".msg" ? IconResources.icon_16_email_open : ShellIcon.GetSmallIcon(fileExtension).ToBitmap();
                        break;
                    case "Extension":
                        e.Data = _backingAllitems[e.Row.Index].FileExtension;
                        break;
                    case "IsLocked":
                        // Unlocked rows give null, so the cell shows no image.
                        e.Data = _backingAllitems[e.Row.Index].IsLocked ? Resources.mini_lock : null;
                        break;
                    case "TitleSubject":
                        e.Data = _backingAllitems[e.Row.Index].TitleSubject;
                        break;
                    case "AuthorsFrom":
                        e.Data = _backingAllitems[e.Row.Index].AuthorsFrom;
                        break;
                    case "ModifiedRecived":
                        // The stored time is treated as UTC whatever its Kind, then shown in local
                        // time.
                        var utcDateTime = DateTime.SpecifyKind(_backingAllitems[e.Row.Index].ModifiedRecived, DateTimeKind.Utc);
                        e.Data = utcDateTime.ToLocalTime();
                        break;
                    case "SizeLong":
                        e.Data = _backingAllitems[e.Row.Index].Size;
                        break;
                    case "KmType":
                        e.Data = _backingAllitems[e.Row.Index].KmType;
                        break;
                    case "AllItem":
                        e.Data = _backingAllitems[e.Row.Index];
                        break;
                    case "DocumentId":
                        e.Data = _backingAllitems[e.Row.Index].DocumentId;
                        break;
                    case "SeriesId":
                        e.Data = _backingAllitems[e.Row.Index].SeriesId;
                        break;
                    case "NumOfPreviousVersions":
                        e.Data = _backingAllitems[e.Row.Index].NumOfPreviousVersions;
                        break;
                    case "DmsId":
                        // This column exists only when the DMS migration flag was on when
                        // InitSchema ran.
                        e.Data = _backingAllitems[e.Row.Index].DmsId;
                        break;
                    // The tree's DragDrop reads a dragged row's Id and ArtifactType cells.
                    case "Id":
                        // Uses the email artifact when present, else the managed document. The
                        // result is null when neither was set, as with the default constructor.
                        e.Data = ((Garnero.Services.ContextStore.Artifact)_backingAllitems[e.Row.Index].EmailArtifact ?? _backingAllitems[e.Row.Index].ManagedDocArtifact)?.Id;
                        break;
                    case "ArtifactType":
                        // Gives "EMAIL" or "MANAGED_DOC", the enum member names.
                        e.Data = _backingAllitems[e.Row.Index].KmType.ToString();
                        break;
                }
            }
        }

        /// <summary>
        /// Rows is set to zero first, synchronously on the captured context, so the grid stops
        /// asking for indexes before the array is emptied.
        /// </summary>
        private void ClearDown()
        {
            _synchronizationContext.Send(d => { Rows.SetCount(0); }, null);
            _backingAllitems = new AllItem[0];
        }

        /// <summary>
        /// Rebuilds the merged rows from snapshots of both stores. For 3 emails and 2 documents,
        /// the array holds 5 items: indexes 0 to 2 are emails and 3 to 4 are documents, and the
        /// Rows count becomes 5.
        /// </summary>
        private void LoadEmails()
        {
            ClearDown();

            var emailArtifacts = _emailStore.BackingEmails.ToArray();
            var managedDocArtifacts = _managedDocStore.BackingManagedDocs.ToArray();

            var allEmails = emailArtifacts.Select(emailArtifact => new AllItem(emailArtifact)).ToList();
            var allDocs = managedDocArtifacts.Select(managedDocArtifact => new AllItem(managedDocArtifact)).ToList();

            // The array is filled before the row count is raised, so any cell request for a new
            // row finds its item.
            _backingAllitems = allEmails.Concat(allDocs).ToArray();

            // Send waits until the new count has been applied on the context before Finished is
            // published.
            _synchronizationContext.Send(d => { Rows.SetCount(_backingAllitems.Count()); }, null);

            StatusUpdate(new LoadStatusMessage { Status = LoadStatus.Finished });
        }


        private void StatusUpdate(LoadStatusMessage loadStatusMessage)
        {
            StatusSubject.OnNext(loadStatusMessage);
        }



        /// <summary>
        /// Declares the band's columns and their types. The keys are the ones CellDataRequested
        /// switches on, and the data source is set read-only.
        /// </summary>
        private void InitSchema()
        {
            ReadOnly = true;

            Band.Key = "Allitems";
            Band.Columns.Add("Icon", typeof(Image));
            Band.Columns.Add("Id", typeof(string));
            Band.Columns.Add("Extension", typeof(string));
            Band.Columns.Add("ArtifactType", typeof(string));
            Band.Columns.Add("TitleSubject", typeof(string));
            Band.Columns.Add("AuthorsFrom", typeof(string));
            Band.Columns.Add("DocumentId", typeof(string));
            Band.Columns.Add("SeriesId", typeof(string));
            Band.Columns.Add("NumOfPreviousVersions", typeof(int));
            Band.Columns.Add("IsLocked", typeof(Image));
            Band.Columns.Add("ModifiedRecived", typeof(DateTime));
            Band.Columns.Add("SizeLong", typeof(long));
            Band.Columns.Add("KmType", typeof(AllItem.KMType));
            Band.Columns.Add("AllItem", typeof(AllItem));

            // DmsId is added only under this flag, so the band's column set depends on
            // configuration at construction time.
            if (VelviZoConfig.IsKmDataMigratedToDms)
            {
                Band.Columns.Add("DmsId", typeof(string));
            }
        }
    }
}
