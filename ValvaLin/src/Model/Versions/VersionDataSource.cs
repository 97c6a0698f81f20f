/*
 * Feeds a virtual-mode grid with the versions held by a VersionBackingStore. Each change to the
 * backing list arrives on the thread that made it. The handler takes a snapshot array and sets the
 * row count through the UI synchronization context, with binding notifications suspended until it
 * ends. The grid then pulls each cell through CellDataRequested, which reads the snapshot at the
 * row's index and formats dates and comments for display.
 */
using System;
using System.Collections.Specialized;
using System.Threading;
using Infragistics.Win.UltraWinDataSource;
using Garnero.Client.Common.Image;
using Garnero.Services.ContextStore;
using System.Linq;
using System.ComponentModel;
using ValvaLin.Model.Grid;


namespace ValvaLin.Model.Versions
{
    public class VersionDataSource : UltraDataSource
    {
        private readonly VersionBackingStore _backingStore;
        private readonly SynchronizationContext _synchronizationContext;
        /// <summary>
        /// The snapshot the cell handler reads. It is replaced only on Add or Remove and stays null
        /// until the first of these.
        /// </summary>
        private ManagedDocArtifact[] _backingManagedDocArtifacts;

        public VersionDataSource(VersionBackingStore backingStore, SynchronizationContext synchronizationContext)
        {
            _backingStore = backingStore;
            _synchronizationContext = synchronizationContext;

            InitSchema();

            _backingStore.BackingManagedDocArtifacts.CollectionChanged += BackingManagedDocArtifacts_CollectionChanged;
            CellDataRequested += ManagedDocsDataSource_CellDataRequested;
        }
        /// <summary>
        /// Reset drops the rows to zero and keeps the old snapshot. Add takes a new snapshot and
        /// sets its count. Remove does both, so the grid goes to zero rows and is then refilled.
        /// Send blocks the caller until the UI thread has run each delegate.
        /// </summary>
        void BackingManagedDocArtifacts_CollectionChanged(NotifyCollectionChangedAction e)
        {
            try
            {
                SuspendBindingNotifications();
                if (e == NotifyCollectionChangedAction.Reset || e == NotifyCollectionChangedAction.Remove)
                {
                    _synchronizationContext.Send(d =>
                    {
                        Rows.SetCount(0);
                    }, null);
                }
                if (e == NotifyCollectionChangedAction.Add || e == NotifyCollectionChangedAction.Remove)
                {
                    // Taken on the calling thread before the UI sees the new count, so the cell
                    // handler indexes this array and not the list a task may still be changing.
                    _backingManagedDocArtifacts = _backingStore.BackingManagedDocArtifacts.GetSnap();

                    _synchronizationContext.Send(d =>
                    {
                        Rows.SetCount(_backingManagedDocArtifacts.Count());
                    }, null);
                }
            }
            finally
            {
                // Resumed on the UI context, as resuming raises the grid's reset.
                _synchronizationContext.Send(d => ResumeBindingNotifications(), null);
            }
        }

        /// <summary>
        /// Row index maps straight into the snapshot, so the row count must never exceed its
        /// length; keys with no case leave e.Data unset.
        /// </summary>
        private void ManagedDocsDataSource_CellDataRequested(object sender, CellDataRequestedEventArgs e)
        {
            switch (e.Column.Key)
            {
                case "Icon":
                    e.Data = ShellIcon.GetSmallIcon(_backingManagedDocArtifacts[e.Row.Index].Extension)
                        .ToBitmap();
                    break;
                case "Title":
                    e.Data = _backingManagedDocArtifacts[e.Row.Index].Title;
                    break;
                case "Name":
                    e.Data = _backingManagedDocArtifacts[e.Row.Index].Name;
                    break;
                case "CreatedBy":
                    e.Data = _backingManagedDocArtifacts[e.Row.Index].CreatedBy.DisplayName;
                    break;
                case "CDate":
                    // Server dates are tagged UTC and shown in local time; for example, a CDate of
                    // 14:00 becomes 15:00 on a machine at UTC+1.
                    var c = DateTime.SpecifyKind(_backingManagedDocArtifacts[e.Row.Index].CDate, DateTimeKind.Utc);
                    e.Data = c.ToLocalTime();
                    break;
                case "LastModifiedBy":
                    e.Data = _backingManagedDocArtifacts[e.Row.Index].LastModifiedBy.DisplayName;
                    break;
                case "UDate":
                    var u = DateTime.SpecifyKind(_backingManagedDocArtifacts[e.Row.Index].UDate, DateTimeKind.Utc);
                    e.Data = u.ToLocalTime();
                    break;
                case "DocumentId":
                    e.Data = _backingManagedDocArtifacts[e.Row.Index].DocumentId;
                    break;
                case "IsWorkingCopy":
                    e.Data = _backingManagedDocArtifacts[e.Row.Index].IsWorkingCopy;
                    break;
                case "Id":
                    e.Data = _backingManagedDocArtifacts[e.Row.Index].Id;
                    break;
                case "SeriesId":
                    e.Data = _backingManagedDocArtifacts[e.Row.Index].SeriesId;
                    break;
                case "VersionLabel":
                    // Working copies show the fixed text in place of their version label.
                    e.Data = _backingManagedDocArtifacts[e.Row.Index].IsWorkingCopy
                                 ? "Working Copy"
                                 : _backingManagedDocArtifacts[e.Row.Index].VersionLabel;
                    break;
                case "NumOfPreviousVersions":
                    e.Data = _backingManagedDocArtifacts[e.Row.Index].NumOfPreviousVersions;
                    break;
                case "Comments":
                    // A null comment list leaves the cell empty.
                    if (
                        _backingManagedDocArtifacts[e.Row.Index].Comments != null)
                    {
                        // Comments are listed newest first, each as "body [author, local date]"
                        // followed by a newline. Two comments dated 09:00 and 10:00 give the 10:00
                        // line first, and the text ends with a newline.
                        var orderedComments =
                            _backingManagedDocArtifacts[e.Row.Index].Comments.OrderByDescending(
                                x => x.CDate);

                        var commentText = orderedComments.Select(comment => string.Format("{1} [{0}, {2}]", comment.Author.DisplayName, comment.Body, DateTime.SpecifyKind(comment.CDate, DateTimeKind.Utc).ToLocalTime())).Aggregate("", (current, commentBlock) => current + string.Format("{0}\n", commentBlock));
                        e.Data = commentText;
                    }
                    break;
                case "ManagedDocArtifact":
                    // Puts the artifact itself in the row, so code holding a grid row can get the
                    // object back.
                    e.Data =_backingManagedDocArtifacts[e.Row.Index];
                    break;
            }
        }

        private void InitSchema()
        {
            ReadOnly = true;
            // Column keys must match the cases in the cell handler.
            Band.Key = "Versions";

            Band.Columns.Add("Icon", typeof(System.Drawing.Image));
            Band.Columns.Add("Id", typeof(string));
            Band.Columns.Add("CreatedBy", typeof(string));
            Band.Columns.Add("CDate", typeof(DateTime));
            Band.Columns.Add("LastModifiedBy", typeof(string));
            Band.Columns.Add("UDate", typeof(DateTime));
            Band.Columns.Add("VersionLabel", typeof(string));
            Band.Columns.Add("Comments", typeof(string));
            Band.Columns.Add("IsWorkingCopy", typeof(bool));
            Band.Columns.Add("NumOfPreviousVersions", typeof(int));
            Band.Columns.Add("SeriesId", typeof(string));
            Band.Columns.Add("ManagedDocArtifact", typeof(ManagedDocArtifact));
        }

        /// <summary>
        /// Returning false keeps the designer from writing the band into generated code, since
        /// InitSchema builds it at construction.
        /// </summary>
        protected bool ShouldSerializeBand()
        {
            return false;
        }

        /// <summary>
        /// Redeclared only to add the Hidden attribute; it returns the base band.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new UltraDataBand Band
        {
            get { return base.Band; }
        }
    }
}
