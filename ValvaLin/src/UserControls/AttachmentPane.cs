/*
 * A Windows Forms control that pairs an attachment list with a browser preview of the selected
 * attachment. Selections from the inner view pass through a throttled reactive pipeline into
 * OnSelectedAttachment. That handler republishes each selection on the pane's own subject and
 * points the browser at a server preview URL. The browser's progress events then hide the spinner
 * again. Setting GridController hands the controller to the view and watches the data source's
 * load status, so a new load blanks the preview, while the filter calls pass straight through to
 * the view.
 */
using System;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading;
using System.Windows.Forms;
using Infragistics.Win.UltraWinListView;
using Garnero.Services.ContextStore;
using ValvaLin.Model.Grid;
using log4net;

using ValvaLin.Model;
using ValvaLin.Properties;




namespace ValvaLin.UserControls
{
    /// <summary>
    /// Lists filed attachments in the upper panel and previews the selected one in a browser below.
    /// The filter methods only forward to the attachment view.
    /// </summary>
    public class AttachmentPane : UserControl
    {
        /// <summary>
        /// Holds the context that is current at construction, and selections are observed on it. It
        /// stays null if no context is current then.
        /// </summary>
        private readonly SynchronizationContext _synchronizationContext;
        /// <summary>
        /// Outside code subscribes here to receive selections that got past the throttle and the
        /// offline check. It is created by InitSubscriptions.
        /// </summary>
        public Subject<AttachedDoc> OnSelectedAttachedDocSubject;



        private GridController _gridController;
        /// <summary>
        /// Subscription to the data source's load-status stream, released in Dispose.
        /// </summary>
        private IDisposable _stautusObserver;
        private System.ComponentModel.IContainer components;
        private WebBrowser webBrowser1;
        public SplitContainer splitContainer1;
        private AttachmentView attachmentView1;
        /// <summary>
        /// Docked over the browser in the lower panel. It is shown when a preview starts and hidden
        /// by ProgressChanged.
        /// </summary>
        private MRG.Controls.UI.LoadingCircle previewSpinner;

        public AttachmentPane()
        {
            // This must run before the pipeline below, which subscribes to attachmentView1, and
            // attachmentView1 is created here.
            InitializeComponent();
            // Selections are marshalled onto the context captured here because the handler touches
            // the spinner and browser. DistinctUntilChanged drops repeats of the same doc, and
            // Throttle waits for 0.5s of quiet, so moving quickly through rows previews only the
            // last one.
            if (SynchronizationContext.Current != null)
            {
                _synchronizationContext = SynchronizationContext.Current;
            }
            // Creates the outgoing subject before the pipeline is subscribed, so the first
            // throttled selection can be republished.
            InitSubscriptions();

            // Only allow every 0.5s
            attachmentView1.OnSelectedAttachedDocSubject.DistinctUntilChanged().Throttle(TimeSpan.FromSeconds(0.5)).ObserveOn(_synchronizationContext).Subscribe(OnSelectedAttachment);

        }

        private void InitSubscriptions()
        {
            OnSelectedAttachedDocSubject = new Subject<AttachedDoc>();
        }
   
        /// <summary>
        /// Offline, nothing happens: the selection is not republished and the preview is left as it
        /// was. Otherwise the spinner starts, the selection is republished, and the doc is
        /// previewed, or the preview is cleared for null. ProgressChanged hides the spinner again.
        /// </summary>
        private void OnSelectedAttachment(AttachedDoc attachedDoc)
        {
            if (!Globals.ThisAddIn.isOffline)
            {
                previewSpinner.Visible = true;
                previewSpinner.Active = true;

                if (OnSelectedAttachedDocSubject != null)
                {
                    OnSelectedAttachedDocSubject.OnNext(attachedDoc);
                }

                if (attachedDoc != null)
                {
                    SetAttachmentPreview(attachedDoc);
                }
                else
                {
                    ClearPreview();
                }
            }
        }

        private void ClearPreview()
        {
            // Assigning empty text replaces any loaded preview with a blank document.
            webBrowser1.DocumentText = "";
        }

        public void SetAttachmentPreview(AttachedDoc attachedDoc)
        {
            // The URL carries the attached doc id and the selected tree node's container id. The
            // session token travels as a request header, not in the URL.
            var url = string.Format("{0}/LORVINIARest/stream/artifacts/emails/attacheddocs/{1}/preview/dynamic?containerId={2}", ThisAddIn.LorviniaSession.Server.Url , attachedDoc.AttachedDocId, ThisAddIn.SelectedTreeNode.ContainerId);
            // Passed as the fourth argument of Navigate, so it is sent as additional request
            // headers.
            string headers = Helper.GetSessionTokenHeader();
            // Navigate returns before loading finishes. The spinner turned on in
            // OnSelectedAttachment stays up until ProgressChanged reports completion.
            webBrowser1.Navigate(url, "", null, headers);
        }


        /// <summary>
        /// Exposes the inner view so callers can reach members the pane does not forward.
        /// </summary>
        public AttachmentView AttachmentView { get { return attachmentView1; } }

        public void SetQuickFilter(string txt)
        {
            attachmentView1.SetQuickFilter(txt);
        }

        public void ApplyExternalAttachmentFilter()
        {
            attachmentView1.ApplyExternalAttachmentFilter();
        }

        public void RemoveExternalAttachmentFilter()
        {
            attachmentView1.RemoveExternalAttachmentFilter();
        }

        public void ApplyInternalAttachmentFilter()
        {
            attachmentView1.ApplyInternalAttachmentFilter();
        }

        public void RemoveInternalAttachmentFilter()
        {
            attachmentView1.RemoveInternalAttachmentFilter();
        }

        public void ApplyMyAttachmentFilter()
        {
            attachmentView1.ApplyMyAttachmentFilter();
        }

        public void ApplyMyAttachmentExternalFilter()
        {
            attachmentView1.ApplyMyAttachmentExternalFilter();
        }
        public void RemoveMyAttachmentFilter()
        {
            attachmentView1.RemoveMyAttachmentFilter();
        }

        internal void ClearQuickFilter()
        {
            attachmentView1.ClearQuickFilter();
        }

        private void webBrowser1_ProgressChanged(object sender, WebBrowserProgressChangedEventArgs e)
        {
            // The spinner and wait cursor stay up until current progress reaches the maximum.
            previewSpinner.Visible = e.CurrentProgress < e.MaximumProgress;
            previewSpinner.Active = e.CurrentProgress < e.MaximumProgress;
            // Only exact equality restores the default cursor. For example, 100 of 100 gives
            // Default, and 40 of 100 gives WaitCursor.
            Cursor.Current = e.MaximumProgress == e.CurrentProgress ? Cursors.Default : Cursors.WaitCursor;
          
        }


        /// <summary>
        /// Setting null is ignored and keeps the current controller. A set subscribes to the data
        /// source's load status so that a new load clears a stale preview.
        /// </summary>
        public GridController GridController
        {
            get
            {
                return _gridController;
            }
            set
            {
                if (value != null)
                {
                    _gridController = value;
                    // The view gets the same controller, and the next line reads the data source
                    // through the view's copy.
                    attachmentView1.GridController = _gridController;

                    // Each set replaces _stautusObserver with a new subscription.
                    // DistinctUntilChanged passes a run of equal consecutive messages to
                    // OnNewLoadStatus only once.
                    _stautusObserver = attachmentView1.GridController.AttachmentDataSource.StatusSubject.DistinctUntilChanged()
                        .Subscribe(OnNewLoadStatus);
                }
            }
        }

        /// <summary>
        /// Only LOAD_START acts. Other statuses are ignored.
        /// </summary>
        private void OnNewLoadStatus(LoadStatusMessage message)
        {
            LoadStatus status = message.Status;

            switch (status)
            {
                case LoadStatus.LOAD_START:
                    // Blanking here keeps a preview of a row from the previous load from showing
                    // while the list reloads.
                    ClearPreview();
                    break;
            }
        }

        private void ultraStatusBar1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Wired to attachmentView1.Load in InitializeComponent. The body is empty.
        /// </summary>
        private void attachmentView1_Load(object sender, EventArgs e)
        {

        }

        protected override void Dispose(bool disposing)
        {
            // The status subscription is disposed only when disposing is true and components is
            // non-null.
            if (disposing && (components != null))
            {
                if (_stautusObserver != null)
                {
                    _stautusObserver.Dispose();
                }

                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a horizontal split with the list on top, given 283 of the 546 pixels. The spinner
        /// and the browser are both docked Fill in the lower panel, so the visible spinner covers
        /// the browser. Script errors are suppressed on the browser.
        /// </summary>
        private void InitializeComponent()
        {
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.attachmentView1 = new AttachmentView();
            this.previewSpinner = new MRG.Controls.UI.LoadingCircle();
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.BackColor = System.Drawing.SystemColors.ControlLight;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer1.Panel1.Controls.Add(this.attachmentView1);
            this.splitContainer1.Panel2.Controls.Add(this.previewSpinner);
            this.splitContainer1.Panel2.Controls.Add(this.webBrowser1);
            this.splitContainer1.Size = new System.Drawing.Size(854, 546);
            this.splitContainer1.SplitterDistance = 283;
            this.splitContainer1.TabIndex = 0;
            // 
            // attachmentView1
            // 
            this.attachmentView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.attachmentView1.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.attachmentView1.Location = new System.Drawing.Point(0, 0);
            this.attachmentView1.Name = "attachmentView1";
            this.attachmentView1.Size = new System.Drawing.Size(854, 283);
            this.attachmentView1.TabIndex = 2;
            this.attachmentView1.Load += new System.EventHandler(this.attachmentView1_Load);
            // 
            // previewSpinner
            // 
            this.previewSpinner.Active = false;
            this.previewSpinner.BackColor = System.Drawing.Color.White;
            this.previewSpinner.Color = System.Drawing.Color.FromArgb(255, 93, 0);
            this.previewSpinner.Dock = System.Windows.Forms.DockStyle.Fill;
            this.previewSpinner.InnerCircleRadius = 5;
            this.previewSpinner.Location = new System.Drawing.Point(0, 0);
            this.previewSpinner.Name = "previewSpinner";
            this.previewSpinner.NumberSpoke = 12;
            this.previewSpinner.OuterCircleRadius = 11;
            this.previewSpinner.RotationSpeed = 100;
            this.previewSpinner.Size = new System.Drawing.Size(854, 259);
            this.previewSpinner.SpokeThickness = 2;
            this.previewSpinner.StylePreset = MRG.Controls.UI.LoadingCircle.StylePresets.MacOSX;
            this.previewSpinner.TabIndex = 17;
            this.previewSpinner.Text = "Loading";
            this.previewSpinner.Visible = false;
            // 
            // webBrowser1
            // 
            this.webBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser1.Location = new System.Drawing.Point(0, 0);
            this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.ScriptErrorsSuppressed = true;
            this.webBrowser1.Size = new System.Drawing.Size(854, 259);
            this.webBrowser1.TabIndex = 0;
            this.webBrowser1.ProgressChanged += new System.Windows.Forms.WebBrowserProgressChangedEventHandler(this.webBrowser1_ProgressChanged);
            // 
            // AttachmentPane
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Name = "AttachmentPane";
            this.Size = new System.Drawing.Size(854, 546);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
