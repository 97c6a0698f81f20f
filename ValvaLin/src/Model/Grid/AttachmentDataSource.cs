/*
 * Turns the attachment list of an EmailDataSource into rows of a read-only, virtual-mode
 * Infragistics data source. It subscribes to the email source's StatusSubject: a Finished message,
 * or a BatchLoaded message while offline, takes a snapshot of AttachedDocExs; Reset or Start
 * clears it. Each change is applied on the UI thread through the SynchronizationContext, and only
 * then is a matching message published on this class's own StatusSubject. The grid asks for cell
 * values through CellDataRequested, which reads the row's entry from the snapshot and converts it
 * to the column's value.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reactive.Subjects;
using System.Reactive.Threading.Tasks;
using System.Threading;
using Infragistics.Win.UltraWinDataSource;
using Garnero.Client.Common.Image;
using Garnero.Services.ContextStore;
using Garnero.Client.Common.Util;

namespace ValvaLin.Model.Grid
{
    public class AttachmentDataSource : UltraDataSource
    {
        private readonly EmailGridBackingStore _backingStore;
        private readonly EmailDataSource _emailDataSource;
        private readonly SynchronizationContext _synchronizationContext;
        /// <summary>
        /// Subscribers get this class's own load messages, each published after the row count has
        /// already changed.
        /// </summary>
        public Subject<LoadStatusMessage> StatusSubject = new Subject<LoadStatusMessage>();


        /// <summary>
        /// Holds the rows shown by the grid, indexed by row index, and is only replaced inside a
        /// Send to the UI thread; it is null until the first Finished, Reset or Start message
        /// arrives.
        /// </summary>
        private AttachedDocEx[] _filteredAttachments;
        /// <summary>
        /// Subscription to the email source's StatusSubject, kept so Dispose can end it.
        /// </summary>
        private IDisposable _emailDataSourceStatusSubject;

        public AttachmentDataSource(EmailGridBackingStore backingStore, EmailDataSource emailDataSource, SynchronizationContext synchronizationContext)
        {
            _backingStore = backingStore;
            _emailDataSource = emailDataSource;
            _synchronizationContext = synchronizationContext;

            // The schema is built before events are wired, so every column a cell request can name
            // already exists.
            InitSchema();
            WireEvents();
        }

        protected override void Dispose(bool disposing)
        {
            // Ending the subscription stops the email source from calling into this data source
            // after it is disposed.
            _emailDataSourceStatusSubject.Dispose();
            base.Dispose(disposing);
        }

        private void WireEvents()
        {
            // This callback runs on whichever thread the email source publishes from, which is why
            // state changes below go through the SynchronizationContext.
            _emailDataSourceStatusSubject = _emailDataSource.StatusSubject.Subscribe(lsm =>
                {
                    // While offline a partial batch is shown at once; online the rows wait for the
                    // Finished message. Any other status is ignored.
                    if (lsm.Status == LoadStatus.Finished || (Globals.ThisAddIn.isOffline && lsm.Status == LoadStatus.BatchLoaded))
                    {
                        // The snapshot is replaced on the UI thread together with SetCount, so every
                        // row index the grid asks for falls inside the current array.
                        var attachments = _emailDataSource.AttachedDocExs.ToArray();
                        // Send blocks until the UI thread has run the delegate, so the new array
                        // and row count are in place before the next line runs.
                        _synchronizationContext.Send(d => { _filteredAttachments = attachments; Rows.SetCount(attachments.Count()); }, null);
                        // The published TotalItemCount equals the row count that was just set.
                        StatusUpdate(new LoadStatusMessage {Message = "Loaded", Status = LoadStatus.Finished, TotalItemCount = attachments.Count()});
                    }
                    else if (lsm.Status == LoadStatus.Reset || lsm.Status == LoadStatus.Start)
                    {
                        // Clearing to an empty array rather than null keeps the array and the zero
                        // row count consistent.
                        _synchronizationContext.Send(d => { _filteredAttachments = new AttachedDocEx[0]; Rows.SetCount(0); }, null);
                        StatusUpdate(new LoadStatusMessage {Status = lsm.Status});
                    }
                });

            // Rows hold no stored values; every cell is filled on demand by this handler.
            CellDataRequested += AttachmentDataSource_CellDataRequested;
        }

        private void StatusUpdate(LoadStatusMessage loadStatusMessage)
        {
            StatusSubject.OnNext(loadStatusMessage);
        }

        private void AttachmentDataSource_CellDataRequested(object sender, CellDataRequestedEventArgs e)
        {
            // Keys match the column keys added in InitSchema; a key with no case leaves e.Data
            // unset.
            switch (e.Column.Key)
            {
                case "Icon":
                    // Attachments of type message/rfc822 are embedded emails and get the fixed
                    // email icon; anything else gets the system's small icon for its file name,
                    // converted to a Bitmap to match the column type.
                    e.Data = (_filteredAttachments[e.Row.Index].ContentType == "message/rfc822") ? IconResources.icon_16_email_open : ShellIcon.GetSmallIcon(_filteredAttachments[e.Row.Index].Filename).ToBitmap();
                    break;
                case "FileExtension":
                    e.Data = Path.GetExtension(_filteredAttachments[e.Row.Index].Filename);
                    break;
                case "Attachment":
                    e.Data = _filteredAttachments[e.Row.Index];
                    break;
                case "Author":
                    e.Data = _filteredAttachments[e.Row.Index].Author;
                    break;
                case "ContentHash":
                    e.Data = _filteredAttachments[e.Row.Index].ContentHash;
                    break;
                case "ContentType":
                    e.Data = _filteredAttachments[e.Row.Index].ContentType;
                    break;
                case "EmailArtifactId":
                    e.Data = _filteredAttachments[e.Row.Index].EmailArtifactId;
                    break;
                case "Extension":
                    e.Data = _filteredAttachments[e.Row.Index].Extension;
                    break;
                case "Filename":
                    e.Data = _filteredAttachments[e.Row.Index].Filename;
                    break;
                case "ReceivedDate":
                    // The stored value is treated as UTC whatever its Kind, then shown in local
                    // time: 12:00 stored appears as 14:00 on a machine at UTC+2.
                    var dateTime = DateTime.SpecifyKind(_filteredAttachments[e.Row.Index].ReceivedDate, DateTimeKind.Utc);
                    e.Data = dateTime.ToLocalTime();
                    break;
                case "Subject":
                    e.Data = _filteredAttachments[e.Row.Index].Subject;
                    break;
                case "Format":
                    e.Data = _filteredAttachments[e.Row.Index].Format;
                    break;
                case "AttachedDocId":
                    e.Data = _filteredAttachments[e.Row.Index].AttachedDocId;
                    break;
                case "Size":
                    // The size is turned into text by FormatBytes, which is why the Size column is
                    // typed string.
                    e.Data = _filteredAttachments[e.Row.Index].Size.FormatBytes();
                    break;
                case "EmailRecipients":
                    var recipients = _filteredAttachments[e.Row.Index].EmailRecipients;
                    // A null recipient list shows as empty text; otherwise the SMTP addresses are
                    // joined with a comma and space.
                    e.Data = recipients == null ? string.Empty : string.Join(", ", recipients.Select(t => t.SmtpAddress));
                    break;
                case "IsInternal":
                    var etf = _filteredAttachments[e.Row.Index].EmailDomains;
                    // True when there are no domains, or when every domain appears in
                    // AllMyDomains; a single domain outside that set makes it false. Matching uses
                    // default string equality, so case matters.
                    e.Data = (etf == null || !etf.Select(d => d.SmtpDomain).Except(Globals.ThisAddIn.AllMyDomains).Any());
                    break;                
                case "IsMyEmail":
                    var etfMy = _filteredAttachments[e.Row.Index].EmailRecipients;
                    // True only when at least one recipient address is also in AllMySmtpAddresses;
                    // a null list gives false.
                    var existsSmtpMatch = etfMy != null && etfMy.Select(x => x.SmtpAddress).Intersect(Globals.ThisAddIn.AllMySmtpAddresses).Any();
                    e.Data = existsSmtpMatch;
                    break;
            }
        }

        private void InitSchema()
        {
            // The grid cannot edit cells, so no write-back handler exists.
            ReadOnly = true;
            Band.Key = "Attachments";

            // Each key here must match a case in the CellDataRequested handler, or its cells stay
            // empty.
            Band.Columns.Add("Icon", typeof(Bitmap));
            Band.Columns.Add("FileExtension", typeof(string));
            Band.Columns.Add("Attachment", typeof(AttachedDoc));
            Band.Columns.Add("Author", typeof(string));
            Band.Columns.Add("ContentHash", typeof(string));
            Band.Columns.Add("ContentType", typeof(string));
            Band.Columns.Add("EmailArtifactId", typeof(string));
            Band.Columns.Add("Filename", typeof(string));
            Band.Columns.Add("Subject", typeof(string));
            Band.Columns.Add("Size", typeof(string));
            Band.Columns.Add("Format", typeof(string));
            Band.Columns.Add("AttachedDocId", typeof(string));
            Band.Columns.Add("ReceivedDate", typeof(DateTime));
            Band.Columns.Add("EmailRecipients", typeof(string));
            Band.Columns.Add("IsInternal", typeof(bool));
            Band.Columns.Add("IsMyEmail", typeof(bool));
        }
    }
}
