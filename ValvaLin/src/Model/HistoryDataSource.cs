/*
 * Feeds a virtual-mode grid with a managed document's audit history. SetManagedDoc clears earlier
 * rows and then starts an asynchronous history request. Its success callback appends the returned
 * messages and sets the row count, and both callbacks raise FinishedLoading. The grid then pulls
 * each cell through CellDataRequested, which reads the message at the row's index, and both that
 * handler and Clear lock on the backing list.
 */
using Infragistics.Win.UltraWinDataSource;
using Garnero.Services.ContextStore;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Garnero.Services.Rest;

namespace ValvaLin.Model
{
    public class HistoryDataSource : UltraDataSource
    {
        private readonly ILorviniaSession _lorviniaSession;
        /// <summary>
        /// Row index equals position in this list, and the grid's row count is set to its Count
        /// after each load.
        /// </summary>
        private AuditMessageList _backingMessageList = new AuditMessageList();
        /// <summary>
        /// The pending history request, kept so Clear can abort it before the list is replaced.
        /// </summary>
        private RestMethodCall _restCall;

        public HistoryDataSource(ILorviniaSession session)
        {
            _lorviniaSession = session;

            InitSchema();

            CellDataRequested += HistoryDataSource_CellDataRequested;
        }

        /// <summary>
        /// Column keys not listed here leave e.Data unset.
        /// </summary>
        private void HistoryDataSource_CellDataRequested(object sender, CellDataRequestedEventArgs e)
        {
            lock (_backingMessageList)
            {
                switch (e.Column.Key)
                {
                    case "AuditDate":
                        e.Data = _backingMessageList[e.Row.Index].AuditDate;
                        break;
                    case "AuditType":
                        e.Data = _backingMessageList[e.Row.Index].AuditType;
                        break;

                    case "User":
                        e.Data = _backingMessageList[e.Row.Index].User.DisplayName;
                        break;
                }
            }
        }

        private void InitSchema()
        {
            ReadOnly = true;
            // Column keys here must match the cases in the cell handler.
            Band.Key = "AuditMessages";

            Band.Columns.Add("AuditDate", typeof (DateTime));
            Band.Columns.Add("AuditType", typeof (string));
            Band.Columns.Add("User", typeof (string));
        }

        public event Action FinishedLoading;

        public void SetManagedDoc(ManagedDocArtifact managedDocArtifact)
        {
            Clear();

            _restCall = _lorviniaSession.MainService.GetAuditHistoryAsync(managedDocArtifact.Id, "", "", "", "", 
                (AuditMessageList auditMessageList) =>
                {
                    _backingMessageList.AddRange(auditMessageList);
                    // Setting the count makes the grid request cells for rows 0 to Count-1.
                    Rows.SetCount(_backingMessageList.Count);

                    if (FinishedLoading != null)
                    {
                        FinishedLoading();
                    }
                }
                , 
                (resetEx) =>
                {
                    // On failure nothing is added, but listeners are still told that loading
                    // ended.
                    if (FinishedLoading != null)
                    {
                        FinishedLoading();
                    }
                }, null);
        }

        protected int ItemCount { get; set; }

        public void Clear()
        {
            lock (_backingMessageList)
            {
                if(_restCall != null)
                    _restCall.Abort();

                _backingMessageList = new AuditMessageList();
                Rows.Clear();
            }
        }

        /// <summary>
        /// Returning false keeps the designer from writing the band into generated code, since
        /// InitSchema rebuilds it at construction.
        /// </summary>
        protected bool ShouldSerializeBand()
        {
            return false;
        }

        /// <summary>
        /// Hides the base Band only to mark it Hidden for designer serialization; it returns the
        /// same band.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new UltraDataBand Band
        {
            get { return base.Band; }
        }
    }
}
