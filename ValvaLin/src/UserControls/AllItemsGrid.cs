/*
 * Lists email and managed-document items in an Infragistics grid, tracks the row the user picks,
 * and offers a context menu for each item type whose handlers call decorators and the session's
 * main service. Data arrives when GridController is assigned: the grid binds to the controller's
 * AllItemsDataSource, and its load-status streams drive the spinner and the item-count label. Row
 * activation, observed through an Rx subscription made in the constructor, stores the selected
 * AllItem and its email or managed-doc artifact in fields that most menu handlers read later, so
 * each handler acts on whatever the last activation, right-click or double-click stored. Column
 * setup in InitializeLayout is followed by a saved XML layout from the downloads folder, which the
 * field chooser and column removal write back. Moving and copying managed documents runs on a
 * thread-pool task and returns to the UI through MaybeInvoke.
 */
using System;
using System.Windows.Forms;
using System.Reactive;
using System.Reactive.Linq;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using ValvaLin.Model;
using System.Data;
using System.Reflection;
using ValvaLin.Model.Decorator;
using System.Collections.Generic;
using System.Linq;
using Garnero.Services.ContextStore;

using Garnero.Client;
using System.IO;
using log4net;
using ValvaLin.Extensions;
using System.Threading.Tasks;
using System.Drawing;
using TreeNode = Garnero.Services.ContextStore.TreeNode;

namespace ValvaLin.UserControls
{
    public partial class AllItemsGrid : BaseUserControl
    {
        /// <summary>
        /// Set only through the GridController property setter and null until then; many handlers,
        /// OnNewLoadStatus and both row menus dereference it, so a controller has to be assigned
        /// before data or clicks arrive.
        /// </summary>
        private Model.Grid.GridController _gridController;
        /// <summary>
        /// Holds the item from the latest activation or double-click; a right-click updates it only
        /// when SetRowIfNotSelected activates the row. The context-menu builders and the Open
        /// handler read it without a null check.
        /// </summary>
        private Model.Grid.AllItem _selectedAllItem;
        /// <summary>
        /// Raised from OnActiveRow with the activated item each time a data row becomes active; it
        /// is not raised for group-by rows or when no row is active.
        /// </summary>
        public event Action<Model.Grid.AllItem> OnSelectedArtifact;
        /// <summary>
        /// Replaced only when an email item is activated, opened or right-clicked, so it keeps the
        /// last email while document rows are selected. The email menu handlers all act on this
        /// single artifact.
        /// </summary>
        private EmailArtifact _selectedEmailArtifact;
        /// <summary>
        /// Replaced only when a managed-doc item is activated, opened or right-clicked; the
        /// document menu handlers and the lock, version and compare actions all read it.
        /// </summary>
        private ManagedDocArtifact _selectedManagedDocArtifact;
        /// <summary>
        /// Subscription handles created in the GridController setter; the designer part's Dispose
        /// disposes them along with _activateObserver.
        /// </summary>
        private IDisposable _gridDisplayObserver;
        private IDisposable _statusObserver;
        private IDisposable _allItemsDataObserver;
        /// <summary>
        /// Header under the most recent right-click, or null when the click was not on a header;
        /// the remove-column and group-by handlers of the header menu use it.
        /// </summary>
        private Infragistics.Win.UltraWinGrid.ColumnHeader _lastClickedColumn;
        /// <summary>
        /// Text passed to the last SetQuickFilter call; it is read only inside that method, and
        /// ClearQuickFilter leaves it unchanged.
        /// </summary>
        private string _quickfilter;
        /// <summary>
        /// CheckAndLoadGridXml and SaveGridXml both join this name to
        /// VelviZoConfig.GarneRoDownloads, so loading and saving always use the same file.
        /// </summary>
        private const string AllItemsGridlayoutXml = "AllItemsGridLayout.xml";

        public AllItemsGrid()
        {
            // InitializeComponent has to run first because it creates ultraGrid1, which the next
            // two steps refer to.
            InitializeComponent();
            InitGridSettings();
            // FromEventPattern attaches to the grid event by its name string, so OnActiveRow runs
            // on every activation alongside the empty designer-wired ultraGrid1_AfterRowActivate.
            // Select(ev => ev) passes each event through unchanged. The handle is kept so that
            // Dispose can detach the subscription.
            _activateObserver = Observable.FromEventPattern<EventArgs>(ultraGrid1, "AfterRowActivate")
                .Select(ev => ev)
                .Subscribe(OnActiveRow);

            
        }

        /// <summary>
        /// Assigned only in the constructor; declared readonly so the subscription cannot be
        /// replaced after construction.
        /// </summary>
        private readonly IDisposable _activateObserver;


        private void OnActiveRow(EventPattern<EventArgs> args)
        {
            // Group-by rows and the no-active-row case are skipped, so the fields and the event
            // only ever receive data rows.
            if ((ultraGrid1.ActiveRow != null) && (ultraGrid1.ActiveRow.IsDataRow))
            {
                _selectedAllItem = RowToArtifact(ultraGrid1.ActiveRow);
                // Every KmType other than EMAIL takes the managed-doc branch, and only the field
                // for the matching type is overwritten; the other keeps its earlier artifact.
                if (_selectedAllItem.KmType == Model.Grid.AllItem.KMType.EMAIL)
                {
                
                    _selectedEmailArtifact = _selectedAllItem.EmailArtifact;

                }
                else
                {
                    _selectedManagedDocArtifact = _selectedAllItem.ManagedDocArtifact;
                }
                // Checked before raising so that a grid with no subscribers does not throw.
                if (OnSelectedArtifact != null)
                {
                    OnSelectedArtifact(_selectedAllItem);
                }
            }
        }

        private void InitGridSettings()
        {
            var helper = new WinGridKeyboardSearchHelper(ultraGrid1);
            // With LoadOnDemand the grid creates row objects only as rows are needed instead of
            // all at bind time.
            ultraGrid1.DisplayLayout.LoadStyle = LoadStyle.LoadOnDemand;
            // AutoFitStyle None applies only until binding; ultraGrid1_InitializeLayout later sets
            // ExtendLastColumn on the bound layout.
            ultraGrid1.DisplayLayout.AutoFitStyle = AutoFitStyle.None;
        }

        /// <summary>
        /// Runs when the grid gets a data source, which the GridController setter assigns. It
        /// overrides several designer settings, such as cell click action and view style, then sets
        /// up each band-0 column by key, and it applies the saved XML layout last so the user's
        /// layout wins.
        /// </summary>
        private void ultraGrid1_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            var shortDatePattern = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;
            var shortTimePattern = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortTimePattern;

            // Combines the culture's short patterns behind an abbreviated day name; with en-US
            // patterns "M/d/yyyy" and "h:mm tt" the result is "ddd M/d/yyyy h:mm tt".
            // ModifiedRecived uses this format.
            var formatString =
                String.Format("ddd {0} {1}", shortDatePattern, shortTimePattern);

            ultraGrid1.DisplayLayout.Override.AllowMultiCellOperations = AllowMultiCellOperation.None;
            // Group rows start collapsed and open only on a double-click, which the DoubleClickRow
            // handler ignores because RowToArtifact returns null for group-by rows.
            e.Layout.Override.GroupByRowExpansionStyle = GroupByRowExpansionStyle.DoubleClick;
            e.Layout.Override.GroupByRowInitialExpansionState = GroupByRowInitialExpansionState.Collapsed;
            // Replaces the designer's EditAndSelectText, so clicking a cell selects the row
            // instead of editing the cell text.
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
            // SingleBand shows only band 0; the column loop, the quick filter, the field chooser
            // and reverse sort also address only Bands[0].
            e.Layout.ViewStyle = ViewStyle.SingleBand;
            // The group-by box starts hidden; the header menu's Group By items show it again.
            e.Layout.GroupByBox.Hidden = true;
            e.Layout.Scrollbars = Scrollbars.Automatic;
            e.Layout.AutoFitStyle = AutoFitStyle.ExtendLastColumn;
            e.Layout.CaptionVisible = DefaultableBoolean.False;
            e.Layout.Override.RowSelectors = DefaultableBoolean.False;
            e.Layout.Override.BorderStyleCell = UIElementBorderStyle.None;
            e.Layout.Override.CellAppearance.BorderAlpha = Alpha.UseAlphaLevel;

            e.Layout.Override.BorderStyleRow = UIElementBorderStyle.Solid;
            // ExtendedAutoDrag allows selecting several rows with Ctrl, Shift or a drag; the
            // context menus count ultraGrid1.Selected.Rows to tell single from multiple selection.
            e.Layout.Override.SelectTypeRow = SelectType.ExtendedAutoDrag;
            e.Layout.ScrollStyle = ScrollStyle.Immediate;
            e.Layout.Override.TipStyleScroll = TipStyle.Hide;
            e.Layout.MaxColScrollRegions = 1;
            e.Layout.MaxRowScrollRegions = 1;

            // Each band-0 column falls into one case. Keys not listed, including the AllItem and
            // KmType columns that RowToArtifact and the MouseUp handler read, go to default and
            // are hidden, but their cells stay readable by key.
            foreach (UltraGridColumn c in e.Layout.Bands[0].Columns)
            {
                switch (c.Key)
                {
                    #region Icon
                    // Width, MaxWidth and MinWidth are all 20, so the icon column cannot be
                    // resized. It stays in the field chooser and sorts through DocTypeComparer.
                    case "Icon":
                        {
                            c.Hidden = false;
                            c.ExcludeFromColumnChooser = ExcludeFromColumnChooser.False;
                            c.Header.Appearance.Image = Properties.Resources._class;
                            c.Header.Caption = "";
                            c.Width = 20;
                            c.MaxWidth = 20;
                            c.MinWidth = 20;
                            c.CellAppearance.ImageHAlign = HAlign.Center;
                            c.Header.VisiblePosition = 0;
                            c.SortComparer = new DocTypeComparer();
                            c.SortComparisonType = SortComparisonType.Default;
                            break;
                        }
                    #endregion
                    #region IsLocked
                    // Excluded from the field chooser, so a user cannot hide the lock column from
                    // there; it stays at position 1, right after the icon.
                    case "IsLocked":
                        {
                            c.Hidden = false;
                            c.ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
                            c.Header.Appearance.Image = Properties.Resources.lock_icon;
                            c.Header.Caption = "";
                            c.Width = 20;
                            c.MaxWidth = 20;
                            c.MinWidth = 20;
                            c.CellAppearance.ImageHAlign = HAlign.Center;
                            c.Header.VisiblePosition = 1;
                            break;
                        }
                    #endregion
                    #region AuthorsFrom
                    // Like the other fixed columns, it is excluded from the chooser. PlainText
                    // display shows the value as text only.
                    case "AuthorsFrom":
                        {
                            c.Hidden = false;
                            c.ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
                            c.Header.VisiblePosition = 2;
                            c.Header.Caption = "From/Last Modified By";
                            c.Width = 300;
                            c.Header.Appearance.TextHAlign = HAlign.Left;
                            c.CellDisplayStyle = CellDisplayStyle.PlainText;
                            break;
                        }
                    #endregion
                    case "TitleSubject":
                        {
                            c.Hidden = false;
                            c.ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
                            c.Header.VisiblePosition = 3;
                            c.Header.Caption = "Subject/Title";
                            c.Header.Appearance.TextHAlign = HAlign.Left;
                            c.CellDisplayStyle = CellDisplayStyle.PlainText;
                            break;
                        }
                    #region DocumentId
                    // Sorting uses VersionLabelComparer in place of the default comparison, so the
                    // order follows that comparer rather than plain text order.
                    case "DocumentId":
                        {
                            c.Hidden = false;
                            c.ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
                            c.Header.Caption = "Doc ID";
                            c.Header.VisiblePosition = 4;
                            c.CellDisplayStyle = CellDisplayStyle.PlainText;
                            c.Width = 90;
                            c.SortComparer = new VersionLabelComparer();
                            break;
                        }
                    // Hidden but left in the field chooser, so the user can show it; the same
                    // holds for SeriesId below.
                    case "NumOfPreviousVersions":
                        c.Hidden = true;
                        c.ExcludeFromColumnChooser = ExcludeFromColumnChooser.False;
                        c.Width = 60;
                        c.CellDisplayStyle = CellDisplayStyle.PlainText;
                        break;
                    #endregion
                    #region ModifiedRecived
                    // GroupByMode.OutlookDate groups rows by date ranges rather than exact values
                    // when grouped, and the Descending indicator makes this the default sort, with
                    // the newest first unless a saved layout replaces it.
                    case "ModifiedRecived":
                        {
                            c.Hidden = false;
                            c.Header.VisiblePosition = 4;
                            c.Format = formatString;
                            c.Header.Caption = "Received/Modified";
                            c.CellClickAction = CellClickAction.RowSelect;
                            c.Width = 150;
                            c.ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
                            c.GroupByMode = GroupByMode.OutlookDate;
                            c.SortIndicator = SortIndicator.Descending;
                            break;
                        }
                    #endregion
                    case "SeriesId":
                        c.Hidden = true;
                        c.ExcludeFromColumnChooser = ExcludeFromColumnChooser.False;
                        c.Width = 60;
                        c.CellDisplayStyle = CellDisplayStyle.PlainText;
                        break;
                    #region DmsId
                    // Hidden and excluded from the chooser, so only a saved layout or code can
                    // show it; its caption comes from configuration.
                    case "DmsId":
                        {
                            c.Hidden = true;
                            c.ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
                            c.Header.Caption = VelviZoConfig.DmsIdColumnName;
                            c.Width = 60;
                            c.CellDisplayStyle = CellDisplayStyle.PlainText;
                            break;
                        }
                    #endregion
                    default:
                        c.Hidden = true;
                        c.ExcludeFromColumnChooser = ExcludeFromColumnChooser.False;
                        break;
                }
            }
            // Runs after the column setup so the saved layout's general and sorted-column settings
            // override the defaults above; when the file does not exist the defaults stay.
            CheckAndLoadGridXml();
        }

        private void SetItemsLabel(string labelText)
        {
            // Text and position change in one MaybeInvoke call because the label is AutoSize, so
            // its width changes with the text and it has to be re-anchored each time.
            itemsLabel.MaybeInvoke(() =>
            {
                itemsLabel.Text = labelText;
                RepostionItemsLabel();
            });

        }

        /// <summary>
        /// Pins the label to the grid's bottom-right corner. With the designer sizes (grid 615 x
        /// 455 at 0,0, label 40 x 17): Left = 615 - 40 - 19 = 556 and Top = 455 - 17 = 438.
        /// </summary>
        private void RepostionItemsLabel()
        {
            itemsLabel.Left = ultraGrid1.Right - itemsLabel.Width - 19;
            itemsLabel.Top = ultraGrid1.Bottom - itemsLabel.Height;
        }

        public Model.Grid.GridController GridController
        {
            get
            {
                return _gridController;
            }
            set
            {
                // A null controller is ignored, so the earlier controller, binding and
                // subscriptions stay in place.
                if (value == null)
                {
                    return;
                }
                _gridController = value;
                // The DataSource is set on the grid's own thread; binding raises InitializeLayout,
                // which sets up the columns and loads the saved layout.
                if (ultraGrid1.InvokeRequired)
                {
                     Logging.Log.Error(string.Format("Red cross suspected handle"));  
                    ultraGrid1.Invoke(new MethodInvoker(() => { ultraGrid1.DataSource = _gridController.AllItemsDataSource; }));
                }
                else
                {
                    ultraGrid1.DataSource = _gridController.AllItemsDataSource;
                }


                // Both load-status streams feed OnNewLoadStatus. The managed-doc stream drops
                // consecutive equal messages through DistinctUntilChanged, while every all-items
                // message passes. Without ObserveOn these callbacks run on the publishing thread,
                // which is why OnNewLoadStatus does its UI work through MaybeInvoke.
                _statusObserver = _gridController.ManagedDocsDataSource.StatusSubject.DistinctUntilChanged().Subscribe(OnNewLoadStatus);
                _allItemsDataObserver = _gridController.AllItemsDataSource.StatusSubject.Subscribe(OnNewLoadStatus);

                // Display notifications are delivered through CurrentSynchronizationContext; the
                // handler they reach does nothing with them.
                _gridDisplayObserver = _gridController.GridDisplaySubject
                    .ObserveOn(CurrentSynchronizationContext)
                    .Subscribe(OnGridDisplaySubject);
            }
        }

        /// <summary>
        /// Read-only views of the selection fields; each is null until its kind of item has been
        /// selected, and the email and document ones can hold artifacts from earlier selections.
        /// </summary>
        public Model.Grid.AllItem SelectedAllItem
        {
            get
            {
                return _selectedAllItem;
            }

        }
        public ManagedDocArtifact SelectedManagedDocArtifact
        {
            get
            {
                return _selectedManagedDocArtifact;
            }
        }



        public EmailArtifact SelectedEmailArtifact
        {
            get
            {
                return _selectedEmailArtifact;
            }
        }

        private void OnGridDisplaySubject(Model.Grid.GridController.GridDisplayResultType gridDisplayResultType)
        {

        }


        /// <summary>
        /// Reset shows the spinner with "Searching" for a search or "Loading" otherwise; Start
        /// hides the spinner but keeps "Loading"; Finished hides it and shows the message and the
        /// row count. Other statuses change nothing.
        /// </summary>
        private void OnNewLoadStatus(LoadStatusMessage message)
        {
                switch (message.Status)
                {
                    case Model.LoadStatus.Reset:
                    ShowSpinner();
                    SetItemsLabel(_gridController.CurrentGridDisplayResult ==
                        Model.Grid.GridController.GridDisplayResultType.Search ? "Searching" : "Loading");
                    return;
                    case Model.LoadStatus.Start:
                    HideSpinner();
                    SetItemsLabel("Loading");
                    return;
                    case Model.LoadStatus.Finished:
                    HideSpinner();
                    // The count is the full data source, not the filtered grid rows that
                    // SetFilterCount uses. With n0 and an en-US culture, a message "Found" and
                    // 1234 rows give "Found 1,234 Items"; exactly one row gives "Found 1 Item".
                    SetItemsLabel(String.Format("{0} {1} {2}",
                       message.Message, String.Format("{0:n0}", _gridController.AllItemsDataSource.Rows.Count),
                       _gridController.AllItemsDataSource.Rows.Count == 1 ? "Item" : "Items"
                       ));
                    return;
                }
        }

        private void ultraGrid1_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            // A double-click does nothing offline; online it opens the item in Outlook or in its
            // document application through the decorators.
            if (!Globals.ThisAddIn.isOffline)
            {
                _selectedAllItem = RowToArtifact(e.Row);
                // A null result means a group-by row was double-clicked, so nothing opens.
                if (_selectedAllItem == null)
                {
                    return;
                }
                // Two separate checks instead of an else: a KmType that is neither EMAIL nor
                // MANAGED_DOC opens nothing.
                if (_selectedAllItem.KmType == Model.Grid.AllItem.KMType.EMAIL)
                {
                    OpenEmailArtifact(_selectedAllItem);
                }
                if (_selectedAllItem.KmType == Model.Grid.AllItem.KMType.MANAGED_DOC)
                {
                    OpenSelectedDocument(_selectedAllItem);
                }
            }
        }

        /// <summary>
        /// Reads the hidden AllItem cell; group-by rows give null, and the "as" cast also gives
        /// null when the cell holds some other type.
        /// </summary>
        private Model.Grid.AllItem RowToArtifact(UltraGridRow ultraGridRow)
        {
            if (ultraGridRow.IsGroupByRow != true)
            {
                
                var allItem = ultraGridRow
                .Cells["AllItem"].Value as Model.Grid.AllItem;

                return allItem;


            }
            return null;
        }

        /// <summary>
        /// Public so callers outside the grid can open an item. It stores the item's document as
        /// the current selection, so later menu actions target it.
        /// </summary>
        public void OpenSelectedDocument(Model.Grid.AllItem allItem)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                _selectedManagedDocArtifact = allItem.ManagedDocArtifact;

                var managedDocArtifactDecorator = new ManagedDocArtifactDecorator(_selectedManagedDocArtifact, ThisAddIn.LorviniaSession);
                // Only a document that is locked and cannot be unlocked prompts; answering No
                // returns before Open, and the finally block still restores the cursor.
                if (managedDocArtifactDecorator.IsLockedAndCantUnlock)
                {
                    String message = String.Format(
                        "This document is locked by {0}.\nDo you want to open it read-only?",
                        _selectedManagedDocArtifact.LockedBy.DisplayName);

                    DialogResult result = MessageBox.Show(message,
                                             Properties.Resources.VelviZoName,
                                             MessageBoxButtons.YesNo,
                                             MessageBoxIcon.Question);
                    if (result == DialogResult.No)
                    {
                        return;
                    }
                }
                managedDocArtifactDecorator.Open();

                if (VelviZoConfig.AutoLockOnOpen)
                {
                    var lockedManagedDoc = ThisAddIn.LorviniaSession.MainService.GetManagedDocArtifact(_selectedManagedDocArtifact.Id);
                }

            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

      

        /// <summary>
        /// The artifact is cloned so that the container reassignment below changes only the copy
        /// and not the artifact held by the grid row.
        /// </summary>
        private void OpenEmailArtifact(Model.Grid.AllItem allItem)
        {
            Cursor.Current = Cursors.WaitCursor;

            try
            {
                _selectedEmailArtifact = (EmailArtifact)allItem.EmailArtifact.Clone();
                AssignContainersToSelectedEmailArtifact();

                var emailArtifactDecorator = new EmailArtifactDecorator(_selectedEmailArtifact, ThisAddIn.LorviniaSession);

                // The decorator displays the email together with the last selected tree node's
                // container id.
                emailArtifactDecorator.Display(GridController.LastSelectedTreeNode.ContainerId);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        //When fetching by the container, the selected email artifact is a email copy that is not under it's true container, this causes
        //issues as it does not know it's true container and tries to decorate the container it came from instead.
         
        private void AssignContainersToSelectedEmailArtifact()
        {
            // Because && binds tighter than ||, the test reads Recents, or (Search and CurrentArea
            // scope), or SavedSearch. In those views the artifact keeps its own containers; in a
            // folder view or a global search it is tied to the selected tree node.
            if (GridController.CurrentGridDisplayResult ==  Model.Grid.GridController.GridDisplayResultType.Recents
                || GridController.CurrentGridDisplayResult == Model.Grid.GridController.GridDisplayResultType.Search &&
                GridController.LastSearchDefinition.SearchScope == SearchDefinition.SearchScopes.CurrentArea || 
                GridController.CurrentGridDisplayResult == Model.Grid.GridController.GridDisplayResultType.SavedSearch)
                return;

            // The whole Containers collection is replaced with a one-element array, so any other
            // containers on the clone are dropped.
            _selectedEmailArtifact.Containers = new[] { new Container { Id = GridController.LastSelectedTreeNode.ContainerId } };
        }


        private void ultraGrid1_MouseUp(object sender, MouseEventArgs e)
        {
            // Only right-button releases open a menu; left-clicks are left to the grid's own
            // selection handling.
            if (e.Button != MouseButtons.Right) return;

            var p = new Point(e.X, e.Y);
            // ElementFromPoint takes the point in grid client coordinates, and GetContext walks up
            // from the hit element to find an owning row or column header.
            var selectedUiElement = ((UltraGrid)sender).DisplayLayout.UIElement.ElementFromPoint(p);
            if (selectedUiElement != null)
            {
                var row = selectedUiElement.GetContext(typeof(UltraGridRow)) as UltraGridRow;

                _lastClickedColumn = selectedUiElement.GetContext(typeof(Infragistics.Win.UltraWinGrid.ColumnHeader)) as Infragistics.Win.UltraWinGrid.ColumnHeader;

                if (row != null)
                {
                    // The KmType cell of the clicked row picks the menu: EMAIL gives the email
                    // menu and any other value the document menu.
                    var kmType = (Model.Grid.AllItem.KMType)row.Cells["KmType"].Value;
                    if (kmType == Model.Grid.AllItem.KMType.EMAIL)
                    {
                        ShowEmailContextMenu(row, p);
                    }
                    else
                    {
                        ShowManagedDocContextMenu(row, p);
                    }
                }
                // The header menu is chosen separately from the row menus. Offline the header menu
                // is not reset, so items the row menus disabled while offline, such as Reverse
                // Sort, stay disabled.
                if (_lastClickedColumn != null)
                {
                    if (!Globals.ThisAddIn.isOffline) ResetMenuItems(headerContextMenuStrip);
                    headerContextMenuStrip.Show(ultraGrid1, p);
                }
            }
        }

        private void ShowManagedDocContextMenu(UltraGridRow row, Point mousePoint)
        {

            // The clicked row becomes the selection and is activated unless it is already selected
            // or Ctrl is held; activation runs OnActiveRow, which refreshes _selectedAllItem.
            SetRowIfNotSelected(row);
            // Only top-level items are made visible again; drop-down sub-items keep whatever
            // visibility was last set. Items disabled by an earlier menu or while offline are
            // enabled again.
            ResetMenuItems(documentContextMenu);
            _selectedManagedDocArtifact = _selectedAllItem.ManagedDocArtifact;

            // Single-selection gates below hide several one-document actions whenever two or more
            // rows are selected.
            var singleDocSelected = ultraGrid1.Selected.Rows.Count == 1;
            var multipleDocsSelected = ultraGrid1.Selected.Rows.Count > 1;
            // A global search hides delete and move, since those act relative to the last selected
            // tree node.
            var searchGlobal = GridController.CurrentGridDisplayResult == Model.Grid.GridController.GridDisplayResultType.Search &&
                                 GridController.LastSearchDefinition.SearchScope == SearchDefinition.SearchScopes.Global;

            // True for any locked working copy when the user is Admin or SysAdmin, otherwise only
            // when the lock holder's Id matches the logged-on user. It controls Release Lock and
            // Check-in.
            var isLockedByCurrentUser = _selectedManagedDocArtifact.LockedBy != null
                                        && _selectedManagedDocArtifact.IsWorkingCopy &&
                                        (_selectedManagedDocArtifact.LockedBy.Id == ThisAddIn.LorviniaSession.LoggedOnUser.Id ||
                                        (Globals.ThisAddIn.IsAdmin || Globals.ThisAddIn.IsSysAdmin));

            var isLockedInGeneral = (_selectedManagedDocArtifact.LockedBy != null && _selectedManagedDocArtifact.IsWorkingCopy);
            // Compares LogonId rather than Id; Request Lock Release appears only for a single
            // locked document held by someone else.
            var isLockedByMe = isLockedInGeneral && _selectedManagedDocArtifact.LockedBy.LogonId == ThisAddIn.LorviniaSession.LoggedOnUser.LogonId;


            releaseLockToolStripMenuItem.Visible = isLockedByCurrentUser;
            // Open stays available for up to ten selected rows; selecting eleven hides it.
            openToolStripMenuItem.Visible = ultraGrid1.Selected.Rows.Count <= 10;
            requestLockReleaseToolStripMenuItem.Visible = singleDocSelected && isLockedInGeneral && !isLockedByMe;
            overwriteChangesWithLocalCopyToolStripMenuItem.Visible = singleDocSelected && isLockedByCurrentUser;
            versionWorkingCopyToolStripMenuItem.Visible = singleDocSelected && _selectedManagedDocArtifact.IsWorkingCopy;
            addCommentToolStripMenuItem.Visible = singleDocSelected;
            // Acquire Lock appears only for a single unlocked working copy.
            aquireLockToolStripMenuItem.Visible = singleDocSelected && !isLockedInGeneral &&
                                                  _selectedManagedDocArtifact.IsWorkingCopy;

            // Both branches require CanDeleteArts and no global search, so in effect the item
            // shows exactly when the tree node allows deleting and the grid is not showing a
            // global search.
            deleteDocumentToolStripMenuItem.Visible = ((GridController.LastSelectedTreeNode.CanDeleteArts && isLockedByMe) && !searchGlobal)
                                                      || (GridController.LastSelectedTreeNode.CanDeleteArts && !searchGlobal);

            // Contains is ordinal and case-sensitive, so extensions "doc", "docx" and "docm"
            // match, while "DOCX" or "pdf" do not; the PDF save, copy and send items use the same
            // test.
            compareToolStripMenuItem.Visible = singleDocSelected && _selectedManagedDocArtifact.Extension.Contains("doc");
            previousVersionToolStripMenuItem.Visible = _selectedManagedDocArtifact.NumOfPreviousVersions > 0;
            // Read as (working copy and at least one earlier version) or not a working copy: a
            // stored version always offers it, a working copy only when NumOfPreviousVersions is
            // above zero.
            differentVersionToolStripMenuItem.Visible = _selectedManagedDocArtifact.IsWorkingCopy && _selectedManagedDocArtifact.NumOfPreviousVersions > 0 || !_selectedManagedDocArtifact.IsWorkingCopy;
            saveAsPDFToolStripMenuItem.Visible = singleDocSelected && _selectedManagedDocArtifact.Extension.Contains("doc");
            copyAsPDFStripMenuItem1.Visible = singleDocSelected && _selectedManagedDocArtifact.Extension.Contains("doc");
            sendAsPDFToolStripMenuItem.Visible = singleDocSelected && _selectedManagedDocArtifact.Extension.Contains("doc");


            // The original is chosen earlier with "Select this Document for Comparison" and kept
            // in ThisAddIn.OrginalDoc; its title goes into the caption of the Compare with item.
            if (ThisAddIn.OrginalDoc != null)
            {
                selectRevisionedDocumentToolStripMenuItem.Text = String.Format(@"Compare with {0}", ThisAddIn.OrginalDoc.Title);
                selectRevisionedDocumentToolStripMenuItem.Visible = true;
            }
            else
            {
                selectRevisionedDocumentToolStripMenuItem.Text = "Compare with Original";
                selectRevisionedDocumentToolStripMenuItem.Visible = false;
            }

            // Replace Working Copy needs a single working copy with no lock on it.
            uploadNewDocumentToolStripMenuItem.Visible = singleDocSelected && _selectedManagedDocArtifact.IsWorkingCopy && !isLockedInGeneral;
            toolStripSeparator5.Visible = (singleDocSelected && _selectedManagedDocArtifact.IsWorkingCopy) || (singleDocSelected
                                            && _selectedManagedDocArtifact.Extension.Contains("doc"));
            moveToFolderToolStripMenuItem.Visible = GridController.LastSelectedTreeNode.CanDeleteArts && !searchGlobal;

            documentContextMenu.Show(ultraGrid1, mousePoint);
            // Offline, the items are disabled on all three menus, not just this one. Each strip
            // gets them back only when ResetMenuItems next runs on it, which the header menu skips
            // while offline.
            if (Globals.ThisAddIn.isOffline)
            {
                saveAsPDFToolStripMenuItem.Enabled = false;
                openToolStripMenuItem.Enabled = false;
                printToolStripMenuItem.Enabled = false;
                sendAsToolStripMenuItem.Enabled = false;
                copyToFolderToolStripMenuItem.Enabled = false;
                deleteDocumentToolStripMenuItem.Enabled = false;
                toolStripMenuItem1.Enabled = false;
                asAttachmentToolStripMenuItem.Enabled = false;
                asLinkToolStripMenuItem.Enabled = false;
                asKMRToolStripMenuItem.Enabled = false;
                addCommentToolStripMenuItem.Enabled = false;
                reverseSortToolStripMenuItem.Enabled = false;
                versionWorkingCopyToolStripMenuItem.Enabled = false;
                uploadNewDocumentToolStripMenuItem.Enabled = false;
                aquireLockToolStripMenuItem.Enabled = false;
                saveAsToolStripMenuItem.Enabled = false;
                moveToFolderToolStripMenuItem.Enabled = false;
                openToolStripMenuItem.Enabled = false;
                toolStripMenuItem2.Enabled = false;
                saveAsToolStripMenuItem1.Enabled = false;
                printToolStripMenuItem.Enabled = false;
                replyToolStripMenuItem.Enabled = false;
                replyAllToolStripMenuItem.Enabled = false;
                forwardToolStripMenuItem.Enabled = false;
                deleteToolStripMenuItem.Enabled = false;
                copyToolStripMenuItem.Enabled = false;
                copyToFolderToolStripMenuItem.Enabled = false;
                sendAsToolStripMenuItem.Enabled = false;
                CopyAsAttachmentToolStripMenuItem.Enabled = false;
                CopyAsAttachmentToolStripMenuItem.Enabled = false;
                addCommentToolStripMenuItem.Enabled = false;
                selectRevisionedDocumentToolStripMenuItem.Enabled = false;
                compareToolStripMenuItem.Enabled = false;
                toolStripMenuItem2.Enabled = false;
                toolStripMenuItem3.Enabled = false;
                toolStripMenuItem4.Enabled = false;
                toolStripMenuItem5.Enabled = false;
                toolStripMenuItem6.Enabled = false;
                toolStripMenuItem7.Enabled = false;
                saveAsToolStripMenuItem1.Enabled = false;
                toolStripMenuItem4.Enabled = false;
                replyAllToolStripMenuItem.Enabled = false;
                forwardToolStripMenuItem.Enabled = false;
            }
        }

        private void ShowEmailContextMenu(UltraGridRow row, Point mousePoint)
        {

            // The same selection rule as the document menu applies: an already-selected row keeps
            // the selection, and the menu uses the item stored by the last activation.
            SetRowIfNotSelected(row);
            ResetMenuItems(emailContextMenuStrip);
            _selectedEmailArtifact = _selectedAllItem.EmailArtifact;

            var singleDocSelected = ultraGrid1.Selected.Rows.Count == 1;
            var multipleDocsSelected = ultraGrid1.Selected.Rows.Count > 1;
            var searchGlobal = GridController.CurrentGridDisplayResult == Model.Grid.GridController.GridDisplayResultType.Search &&
                         GridController.LastSearchDefinition.SearchScope == SearchDefinition.SearchScopes.Global;
            // Delete Email(s) is subject to the same rule as the document delete: the tree node
            // has to allow deleting and the grid must not be showing a global search.
            deleteToolStripMenuItem.Visible = GridController.LastSelectedTreeNode.CanDeleteArts && !searchGlobal;
            moveToFolderToolStripMenuItem.Visible = GridController.LastSelectedTreeNode.CanDeleteArts && !searchGlobal;

            // These are disabled rather than hidden, so with several rows selected Save As, Reply,
            // Reply All and Forward stay visible but greyed out.
            saveAsToolStripMenuItem1.Enabled = singleDocSelected;
            replyAllToolStripMenuItem.Enabled = singleDocSelected;
            replyToolStripMenuItem.Enabled = singleDocSelected;
            forwardToolStripMenuItem.Enabled = singleDocSelected;
            openToolStripMenuItem.Enabled = singleDocSelected;

            // Captions switch between singular and plural resource strings by selection count.
            SendAsAttachementToolStripMenuItem.Text = multipleDocsSelected ? ValvaLin.Properties.Resources.ForwardEmailsAsAttachmentLabel : ValvaLin.Properties.Resources.ForwardEmailAsAttachmentLabel;
            CopyAsAttachmentToolStripMenuItem.Text = multipleDocsSelected ? ValvaLin.Properties.Resources.CopyEmailsAsAttachmentLabel: ValvaLin.Properties.Resources.CopyEmailAsAttachmentLabel;
            CopyAsLinkToolStripMenuItem.Text = multipleDocsSelected ? ValvaLin.Properties.Resources.CopyingEmailsAsLink : ValvaLin.Properties.Resources.CopyingEmailAsLink;
            SendAsLinkToolStripMenuItem.Text = multipleDocsSelected ? ValvaLin.Properties.Resources.ForwardEmailsAsLinks : ValvaLin.Properties.Resources.ForwardEmailAsLink;
            // The URL-link send and copy items appear only when AllowCreateKmrFiles is set; the
            // KMR-link items get no such check here.
            SendAsLinkToolStripMenuItem.Visible = VelviZoConfig.AllowCreateKmrFiles;


            CopyAsLinkToolStripMenuItem.Visible = VelviZoConfig.AllowCreateKmrFiles;

            addCommentToolStripMenuItem.Visible = singleDocSelected;
            // Along with Add Comment, the separator hides when more than one email is selected.
            toolStripSeparator6.Visible = singleDocSelected;

            if (Globals.ThisAddIn.isOffline)
            {
                saveAsPDFToolStripMenuItem.Enabled = false;
                openToolStripMenuItem.Enabled = false;
                printToolStripMenuItem.Enabled = false;
                sendAsToolStripMenuItem.Enabled = false;
                copyToFolderToolStripMenuItem.Enabled = false;
                deleteDocumentToolStripMenuItem.Enabled = false;
                toolStripMenuItem1.Enabled = false;
                asAttachmentToolStripMenuItem.Enabled = false;
                asLinkToolStripMenuItem.Enabled = false;
                asKMRToolStripMenuItem.Enabled = false;
                addCommentToolStripMenuItem.Enabled = false;
                reverseSortToolStripMenuItem.Enabled = false;
                versionWorkingCopyToolStripMenuItem.Enabled = false;
                uploadNewDocumentToolStripMenuItem.Enabled = false;
                aquireLockToolStripMenuItem.Enabled = false;
                saveAsToolStripMenuItem.Enabled = false;
                moveToFolderToolStripMenuItem.Enabled = false;
                openToolStripMenuItem.Enabled = false;
                toolStripMenuItem2.Enabled = false;
                saveAsToolStripMenuItem1.Enabled = false;
                printToolStripMenuItem.Enabled = false;
                replyToolStripMenuItem.Enabled = false;
                replyAllToolStripMenuItem.Enabled = false;
                forwardToolStripMenuItem.Enabled = false;
                deleteToolStripMenuItem.Enabled = false;
                copyToolStripMenuItem.Enabled = false;
                copyToFolderToolStripMenuItem.Enabled = false;
                sendAsToolStripMenuItem.Enabled = false;
                CopyAsAttachmentToolStripMenuItem.Enabled = false;
                CopyAsAttachmentToolStripMenuItem.Enabled = false;
                addCommentToolStripMenuItem.Enabled = false;
                selectRevisionedDocumentToolStripMenuItem.Enabled = false;
                compareToolStripMenuItem.Enabled = false;
                toolStripMenuItem2.Enabled = false;
                toolStripMenuItem3.Enabled = false;
                toolStripMenuItem4.Enabled = false;
                toolStripMenuItem5.Enabled = false;
                toolStripMenuItem6.Enabled = false;
                toolStripMenuItem7.Enabled = false;
                saveAsToolStripMenuItem1.Enabled = false;
                toolStripMenuItem4.Enabled = false;
                replyAllToolStripMenuItem.Enabled = false;
                forwardToolStripMenuItem.Enabled = false;
            }
            // The menu opens only after the visibility and offline settings above are in place.
            emailContextMenuStrip.Show(ultraGrid1, mousePoint);
        }

        private void SetRowIfNotSelected(UltraGridRow row)
        {
            var clicked = ultraGrid1.Selected.Rows.Contains(row);
            // The test is exact equality, so Ctrl with Shift or Alt held does not count as Ctrl
            // and the selection is replaced.
            var ctrl = ModifierKeys == Keys.Control;

            if (!clicked & !ctrl)
            {
                ultraGrid1.Selected.Rows.Clear();
                ultraGrid1.Selected.Rows.Add(row);
                // Activation raises AfterRowActivate, so OnActiveRow updates _selectedAllItem and
                // the typed artifact before the menu builder reads them; without it, a new
                // right-clicked row would not become the menu's target.
                row.Activate();
            }
        }

        /// <summary>
        /// Direct items of the strip are made visible and enabled again; their drop-down sub-items
        /// are enabled again but keep whatever visibility was last set.
        /// </summary>
        private void ResetMenuItems(ContextMenuStrip menuStrip)
        {
            // Every entry of Items is a ToolStripItem, so separators are made visible again too;
            // for example toolStripSeparator6, hidden for a multi-selection, comes back on the
            // next build before the count is checked again.
            foreach (var toolStripItem in menuStrip.Items)
            {
                if (toolStripItem is ToolStripItem)
                {
                    ((ToolStripItem)toolStripItem).Visible = true;
                    ((ToolStripItem)toolStripItem).Enabled = true;
                }
                if (toolStripItem is ToolStripMenuItem)
                {
                    foreach (ToolStripItem subItem in ((ToolStripMenuItem)toolStripItem).DropDownItems)
                        subItem.Enabled = true;
                }
            }
        }

        public void HideSpinner()
        {
            // Cursor.Current is also reset here, so every path that hides the spinner ends the
            // wait cursor, including the Finished load status.
            documentGridSpinner.MaybeInvoke(() =>
            {
                documentGridSpinner.Visible = false;
                documentGridSpinner.Active = false;
                Cursor.Current = Cursors.Default;
            });
        }

        /// <summary>
        /// The wait cursor is set and the spinner shown on the grid's thread, through MaybeInvoke.
        /// </summary>
        public void ShowSpinner()
        {
            documentGridSpinner.MaybeInvoke(() =>
            {
                Cursor.Current = Cursors.WaitCursor;
                // The spinner is centred before it is shown, so it appears in the middle of the
                // grid at its current size.
                CenterControlInParent(documentGridSpinner);
                documentGridSpinner.Visible = true;
                documentGridSpinner.Active = true;
            });
        }

        /// <summary>
        /// Centres within the grid rather than the parent; the grid docks to fill at 0,0, so the
        /// two match. With the designer sizes: Left = (615 - 33) / 2 = 291 and Top = (455 - 31) / 2
        /// = 212, using integer division.
        /// </summary>
        private void CenterControlInParent(Control ctrlToCenter)
        {
            ctrlToCenter.MaybeInvoke(() =>
            {
                ctrlToCenter.Left = (ultraGrid1.Width - ctrlToCenter.Width) / 2;
                ctrlToCenter.Top = (ultraGrid1.Height - ctrlToCenter.Height) / 2;
            });
        }

        public void SetQuickFilter(string s)
        {
            _quickfilter = s;
            // Null, empty or whitespace-only text clears all filters instead of filtering.
            if (!String.IsNullOrWhiteSpace(_quickfilter))
            {
                UltraGridBand b = ultraGrid1.DisplayLayout.Bands[0];
                // Existing conditions are cleared first so that successive calls replace the
                // filter rather than pile up conditions.
                b.ColumnFilters.ClearAllFilters();
                // With Or between columns a row stays when any of the three columns contains the
                // text; for "smith", a match in the title, the sender or the doc id is enough.
                b.ColumnFilters.LogicalOperator = FilterLogicalOperator.Or;
                b.ColumnFilters["TitleSubject"].FilterConditions.Add(FilterComparisionOperator.Contains, _quickfilter);
                b.ColumnFilters["AuthorsFrom"].FilterConditions.Add(FilterComparisionOperator.Contains, _quickfilter);
                b.ColumnFilters["DocumentId"].FilterConditions.Add(FilterComparisionOperator.Contains, _quickfilter);
            }
            else
            {
                UltraGridBand b = ultraGrid1.DisplayLayout.Bands[0];
                b.ColumnFilters.ClearAllFilters();
            }
            // The label is rewritten from the grid's filtered counts after either branch.
            SetFilterCount();
        }

        public void ClearQuickFilter()
        {
            // Clears every column filter in band 0, including any the user set through the grid
            // UI, not just the quick-filter conditions.
            UltraGridBand b = ultraGrid1.DisplayLayout.Bands[0];
            b.ColumnFilters.ClearAllFilters();
            SetFilterCount();
        }

        private void SetFilterCount()
        {
            var totalItems = ultraGrid1.Rows.Count;
            var filteredItems = ultraGrid1.Rows.FilteredInRowCount;
            // With 200 rows and 15 matching, the label reads "15 Items Filtered"; when every row
            // passes it reads "200 Items", and a single match gives "1 Item Filtered". Unlike the
            // Finished status there is no thousands separator.
            var filteredLabelText = totalItems != filteredItems
                                        ? String.Format("{0} {1} Filtered", ultraGrid1.Rows.FilteredInRowCount,
                                            ultraGrid1.Rows.FilteredInRowCount == 1 ? "Item" : "Items")
                                        : String.Format("{0} {1}", ultraGrid1.Rows.FilteredInRowCount,
                                            ultraGrid1.Rows.FilteredInRowCount == 1 ? "Item" : "Items");

            SetItemsLabel(filteredLabelText);
        }

      
        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            // The field itself is replaced by the clone, so the container reassignment that
            // follows stays on the clone and later email handlers use that clone.
            _selectedEmailArtifact = (EmailArtifact)_selectedEmailArtifact.Clone();
            var emailArtifactDecorator = new EmailArtifactDecorator(_selectedEmailArtifact, ThisAddIn.LorviniaSession);
            AssignContainersToSelectedEmailArtifact();
            emailArtifactDecorator.Display(GridController.LastSelectedTreeNode.ContainerId);
            Cursor = Cursors.Default;
        }

        private void toolStripMenuItem3_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            var emailArtifactDecorator = new EmailArtifactDecorator(_selectedEmailArtifact, ThisAddIn.LorviniaSession);
            // Printing happens before the audit entry; if Print throws, nothing is logged and the
            // wait cursor is not reset here.
            emailArtifactDecorator.Print();

            /*Audit Purpose*/
            var artifacts = new ArtifactList ();
            artifacts.AddRange(new EmailArtifactList { _selectedEmailArtifact });
            AuditHelper.AddLogsForSaveAsPrint(artifacts, "Print");

            Cursor.Current = Cursors.Default;
        }

        private void saveAsToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                using (var sfd = new SaveFileDialog())
                {
                    // The default name is the subject passed through MakeValidFileName plus
                    // ".msg"; no file-type filter is set.
                    sfd.FileName = Helper.MakeValidFileName(_selectedEmailArtifact.Subject) + ".msg"; // Default file name

                    DialogResult result = sfd.ShowDialog(); // Show the dialog.
                    Cursor = Cursors.WaitCursor;
                    // Cancelling the dialog skips saving, auditing and the confirmation; the
                    // finally block still restores the cursor.
                    if (result == DialogResult.OK) // Test result.
                    {
                        var emailArtifactDecorator = new EmailArtifactDecorator(_selectedEmailArtifact, ThisAddIn.LorviniaSession);
                        emailArtifactDecorator.SaveEmailToDisk(sfd.FileName);
                        /*Audit Purpose*/
                        var artifacts = new ArtifactList();
                        artifacts.AddRange(new EmailArtifactList() { _selectedEmailArtifact });
                        AuditHelper.AddLogsForSaveAsPrint(artifacts, "SaveAs");
                        MessageBox.Show(ValvaLin.Properties.Resources.SAveCompeleMessage, ValvaLin.Properties.Resources.VelviZoName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        private void replyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            var emailArtifactDecorator = new EmailArtifactDecorator(_selectedEmailArtifact, ThisAddIn.LorviniaSession);

            // Recents and current-area searches reply without a tree node; every other view, saved
            // searches included, passes the last selected tree node. Unlike
            // AssignContainersToSelectedEmailArtifact, SavedSearch is not in the no-node group
            // here.
            if (GridController.CurrentGridDisplayResult == Model.Grid.GridController.GridDisplayResultType.Recents
                || GridController.CurrentGridDisplayResult == Model.Grid.GridController.GridDisplayResultType.Search &&
                GridController.LastSearchDefinition.SearchScope == SearchDefinition.SearchScopes.CurrentArea)
            {
                emailArtifactDecorator.Reply();
            }
            else
            {
                emailArtifactDecorator.Reply(GridController.LastSelectedTreeNode);
            }

            Cursor = Cursors.Default;
        }

        private void replyAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            var emailArtifactDecorator = new EmailArtifactDecorator(_selectedEmailArtifact, ThisAddIn.LorviniaSession);

            // Same view test as Reply: Recents and current-area searches use the node-less
            // overload.
            if (GridController.CurrentGridDisplayResult == Model.Grid.GridController.GridDisplayResultType.Recents
                || GridController.CurrentGridDisplayResult == Model.Grid.GridController.GridDisplayResultType.Search &&
                GridController.LastSearchDefinition.SearchScope == SearchDefinition.SearchScopes.CurrentArea)
            {
                emailArtifactDecorator.ReplyAll();
            }
            else
            {
                emailArtifactDecorator.ReplyAll(GridController.LastSelectedTreeNode);
            }

            Cursor = Cursors.Default;
        }

        private void forwardToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            var emailArtifactDecorator = new EmailArtifactDecorator(_selectedEmailArtifact, ThisAddIn.LorviniaSession);
            // Same view test as Reply and Reply All.
            if (GridController.CurrentGridDisplayResult == Model.Grid.GridController.GridDisplayResultType.Recents
                || GridController.CurrentGridDisplayResult == Model.Grid.GridController.GridDisplayResultType.Search &&
                GridController.LastSearchDefinition.SearchScope == SearchDefinition.SearchScopes.CurrentArea)
            {
                emailArtifactDecorator.Forward();
            }
            else
            {
                emailArtifactDecorator.Forward(GridController.LastSelectedTreeNode);
            }
            Cursor = Cursors.Default;
        }

        private void SendAsAttachementToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SendAs(CopyAsTypes.Attachment);
        }

        /// <summary>
        /// Only the one stored email is forwarded, whatever else is selected. In the RECENT_AREA
        /// context the tree node comes from the artifact's first container, since the recent area
        /// is not its folder; First() throws if the artifact has no containers.
        /// </summary>
        private void SendAs(CopyAsTypes type)
        {
            Cursor.Current = Cursors.WaitCursor;
            var selectedEmailArtifacts = new EmailArtifactList();
            selectedEmailArtifacts.Add(_selectedEmailArtifact);
            var emailArtifactListDecorator = new EmailArtifactListDecorator(selectedEmailArtifacts, ThisAddIn.LorviniaSession);
            TreeNode treeNode;
            if (GridController.LastSelectedTreeNode.ContextType == "RECENT_AREA")
            {
                var container = _selectedEmailArtifact.Containers;
                treeNode = Helper.ContainerToTreeNode(container.First());
            }
            else
            {
                treeNode = GridController.LastSelectedTreeNode;
            }
            emailArtifactListDecorator.ForwardAsNewEmail(treeNode, type);
            Cursor.Current = Cursors.Default;
        }

        private void SendAsLinkFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SendAs(CopyAsTypes.Link);
        }

        private void toolStripMenuItem5_Click(object sender, EventArgs e)
        {
            // The destination picker opens while the spinner is showing; a null result from it
            // skips the move, but the email list is refreshed either way.
            ShowSpinner();
            TreeNode treeNode = GetDestinationTreeNode();
            Cursor.Current = Cursors.WaitCursor;
            var selectedEmailArtifacts = new EmailArtifactList();
            selectedEmailArtifacts.Add(_selectedEmailArtifact);
            var emailDecorator = new EmailArtifactListDecorator(selectedEmailArtifacts, ThisAddIn.LorviniaSession);
            if (treeNode != null)
            {
                emailDecorator.Move(GridController.LastSelectedTreeNode, treeNode);
            }
            // Refresh("EMAIL_ARTIFACT") reloads the email items so a moved email leaves the
            // current view.
            _gridController.Refresh("EMAIL_ARTIFACT");
            Cursor.Current = Cursors.Default;
            HideSpinner();
        }

        /// <summary>
        /// Unlike move, copy does not refresh the grid; the finally block hides the spinner and
        /// resets the cursor even when the copy throws.
        /// </summary>
        private void toolStripMenuItem6_Click(object sender, EventArgs e)
        {
            try
            {
                ShowSpinner();
                TreeNode treeNode = GetDestinationTreeNode();
                if (treeNode != null)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    var selectedEmailArtifacts = new EmailArtifactList { _selectedEmailArtifact };
                    var emailDecorator = new EmailArtifactListDecorator(selectedEmailArtifacts, ThisAddIn.LorviniaSession);
                    emailDecorator.Copy(GridController.LastSelectedTreeNode, treeNode);
                }
            }
            finally
            {
                Cursor.Current = Cursors.Default;
                HideSpinner();
            }
        }

        private TreeNode GetDestinationTreeNode()
        {
            // The picker is parented to the Outlook window; callers treat a null result as a
            // cancelled choice.
            var destinationTreeNode = Forms.ContextSelector.SelectTNode(false, Helper.GetOutlookIWin32Window());
            return destinationTreeNode;
        }

        private void toolStripMenuItem7_Click(object sender, EventArgs e)
        {
            var commentFormInstance = new Forms.Comment();
            DialogResult result = commentFormInstance.ShowDialog();

            // A comment is created only on OK with non-empty text; whitespace-only text passes
            // IsNullOrEmpty and is sent.
            if (result == DialogResult.OK && !String.IsNullOrEmpty(commentFormInstance.CommentText))
            {
                IMainService mainService = ThisAddIn.LorviniaSession.MainService;
                mainService.CreateComments(new CommentList { new Comment { LorviniaObjectId = _selectedEmailArtifact.Id, Body = commentFormInstance.CommentText } });
                var createdArtifact = ThisAddIn.LorviniaSession.MainService.GetEmailArtifact(_selectedEmailArtifact.Id);
                _gridController.Refresh("EMAIL_ARTIFACT");
            }
        }

        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens only the stored item, even though the menu offers Open for up to ten selected
            // rows.
            OpenSelectedDocument(_selectedAllItem);
        }

        private void printToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            var managedDocArtifactDecorator = new ManagedDocArtifactDecorator(_selectedManagedDocArtifact, ThisAddIn.LorviniaSession);
            managedDocArtifactDecorator.Print();

            /*Audit Purpose*/
            var ArftifactList = new ArtifactList();
            // The audit entry is written after Print returns, so a failed print leaves no entry.
            ArftifactList.AddRange(new ManagedDocArtifactList() { _selectedManagedDocArtifact });
            AuditHelper.AddLogsForSaveAsPrint(ArftifactList, "Print");
            Cursor.Current = Cursors.Default;
        }

        private void saveAsPDFToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                using (var sfd = new SaveFileDialog())
                {
                    sfd.Filter = "Adobe PDF (.pdf)|*.pdf";
                    var fileNameProvider = new ManagedDocArtifactFileNameProvider();
                    // The default name is the provider's extensionless file name plus ".pdf", and
                    // the filter limits the dialog to PDF files.
                    var fileNameShort = fileNameProvider.GetFileNameWithoutExtsion(_selectedManagedDocArtifact);
                    sfd.FileName = String.Format("{0}.pdf", fileNameShort); // Default file name

                    DialogResult result = sfd.ShowDialog(); // Show the dialog.
                    if (result == DialogResult.OK) // Test result.
                    {
                        Cursor = Cursors.WaitCursor;
                        var managedDocArtifactDecorator =
                           new WordManagedDocArtifactDecorator(_selectedManagedDocArtifact, ThisAddIn.LorviniaSession);
                        managedDocArtifactDecorator.SaveAsPdfToDisk(sfd.FileName);

                        MessageBox.Show(ValvaLin.Properties.Resources.DocumentGridView_SaveAsPdfSuccess, ValvaLin.Properties.Resources.VelviZoName,
                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                        /*Audit Purpose*/
                        var ArftifactList = new ArtifactList();
                       ArftifactList.AddRange(new ManagedDocArtifactList() { _selectedManagedDocArtifact });
                        AuditHelper.AddLogsForSaveAsPrint(ArftifactList, "SaveAs","Pdf");
                    }
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(ValvaLin.Properties.Resources.DocumentGridView_SaveAsPdfError,
                    ValvaLin.Properties.Resources.VelviZoName,
                   MessageBoxButtons.OK,
                   MessageBoxIcon.Error
                    );
                Logging.Log.Error("Error occurred trying to save document as PDF", exception);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        private void attachementToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ManagedDocSendAs(CopyAsTypes.Attachment);
        }

        private void linkFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ManagedDocSendAs(CopyAsTypes.Link);
        }


        /// <summary>
        /// Document counterpart of SendAs: one document, with the tree node taken from its first
        /// container when the last node is the RECENT_AREA context, and the chosen CopyAsTypes
        /// forwarded as a new email.
        /// </summary>
        private void ManagedDocSendAs(CopyAsTypes type)
        {
            Cursor.Current = Cursors.WaitCursor;
            var selectedManagedDocArtifacts = new ManagedDocArtifactList();
            selectedManagedDocArtifacts.Add(_selectedManagedDocArtifact);
            var managedDocArtifactListDecorator =
                new ManagedDocArtifactListDecorator(selectedManagedDocArtifacts, ThisAddIn.LorviniaSession);
            TreeNode treeNode;
            if (GridController.LastSelectedTreeNode.ContextType == "RECENT_AREA")
            {
                var container = _selectedManagedDocArtifact.Containers;
                treeNode = Helper.ContainerToTreeNode(container.First());
            }
            else
            {
                treeNode = GridController.LastSelectedTreeNode;
            }
            managedDocArtifactListDecorator.ForwardAsNewEmail(treeNode, type);
            Cursor.Current = Cursors.Default;
        }

        private void sendAsPDFToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ManagedDocSendAs(CopyAsTypes.PDF);
        }

        private void asAttachmentToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ManagedDocCopyAs(CopyAsTypes.Attachment);
        }
        private void AsKMRToolStripMenuItemOnClick(object sender, EventArgs e)
        {
            ManagedDocCopyAs(CopyAsTypes.KMR);
        }

        /// <summary>
        /// Downloads the stored document and copies it to the clipboard in the given form, then
        /// writes the audit entry; if the clipboard step throws, no audit entry is written.
        /// </summary>
        private void ManagedDocCopyAs(CopyAsTypes type)
        {
            Cursor.Current = Cursors.WaitCursor;
            var selectedManagedDocArtifacts = new ManagedDocArtifactList { _selectedManagedDocArtifact };
            var managedDocArtifactListDecorator =
                new ManagedDocArtifactListDecorator(selectedManagedDocArtifacts, ThisAddIn.LorviniaSession);
            managedDocArtifactListDecorator.DownloadAndCopytoClipboard(type);

            /*Audit Purpose*/
            var artifacts = new ArtifactList();
            artifacts.AddRange(new ManagedDocArtifactList() { _selectedManagedDocArtifact });
            string string1 = "";
            switch (type)
            {
                case CopyAsTypes.Attachment:
                    string1 = "Attachment";
                    break;
                case CopyAsTypes.KMR:
                    string1 = "Attachment";
                    break;
                case CopyAsTypes.Link:
                    string1 = "Attachment";
                    break;
            }
            AuditHelper.AddLogsForCopyAs(artifacts, string1);
            Cursor.Current = Cursors.Default;
        }



        private void asLinkToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ManagedDocCopyAs(CopyAsTypes.Link);
        }

        private void copyAsPDFStripMenuItem1_Click(object sender, EventArgs e)
        {
            ManagedDocCopyAs(CopyAsTypes.PDF);
        }

        /// <summary>
        /// The first attempt asks for the lock without forcing. On error 4004 an Admin takes over
        /// the lock with a forced call, and other users see the failure message. The takeover path
        /// shows no confirmation. Any other failure is reported as the server gave it.
        /// </summary>
        private void aquireLockToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                // The force flag goes to the service as the string "false"; the forced takeover
                // below sends "true".
                var  result = ThisAddIn.LorviniaSession.MainService.AcquireLockOnManagedDoc(_selectedManagedDocArtifact.Id, "false", null);

                MessageBox.Show(
                    Properties.Resources.LockAquiredMessage,
                    Properties.Resources.VelviZoName,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk);
            }
            catch (Garnero.Services.Rest.RestException ex)
            {
                // Error Code 4004:   LOCK_ON_MANAGED_DOC_EXISTS_ALREADY("Lock on document already exists")
                if (ex.ErrorList?[0].ErrorCode == 4004)
                {
                    // The current user has Admin permissions, so they can take over the lock.
                    if (Globals.ThisAddIn.IsAdmin)
                    {
                        var result = ThisAddIn.LorviniaSession.MainService.AcquireLockOnManagedDoc(_selectedManagedDocArtifact.Id, "true", null);
                       
                    }
                    else
                    {
                        MessageBox.Show(
                            Properties.Resources.LockAcquiredFailedMessage,
                            Properties.Resources.VelviZoName,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
                    }
                }
                else
                {
                    ShowRestError(ex);
                }
            }

            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// A SysAdmin always requests a forced release. Everyone else requests a normal release
        /// first; on 4004 an Admin is asked to confirm before forcing, and 4003 means the server
        /// does not allow forced releases. Any other failure is reported as the server gave it.
        /// </summary>
        private void releaseLockToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                var row = ultraGrid1.ActiveRow;

                // A SysAdmin skips the normal request and always asks for a forced release.
                if (Globals.ThisAddIn.IsSysAdmin)
                {
                   var result = ThisAddIn.LorviniaSession.MainService.ReleaseLockOnManagedDoc(_selectedManagedDocArtifact.Id, "true");
                 }
                else
                {
                  var result =  ThisAddIn.LorviniaSession.MainService.ReleaseLockOnManagedDoc(_selectedManagedDocArtifact.Id, "false");
                     }
            }
            catch (Garnero.Services.Rest.RestException ex)
            {
                // Error Code:		4004, A lock already exists on the Managed Document
                if (ex.ErrorList?[0].ErrorCode == 4004)
                {
                    // The current user has Admin permissions, so they can unlock the document.
                    if (Globals.ThisAddIn.IsAdmin)
                    {
                        // Ask if they really want to force.
                        DialogResult result = AskForForceConfirmation();
                        // Only OK forces the release; Cancel ends the handler with no message.
                        if (result == DialogResult.OK)
                        {
                            var resultforce = ThisAddIn.LorviniaSession.MainService.ReleaseLockOnManagedDoc(_selectedManagedDocArtifact.Id, "true");
                        }
                    }
                    else
                    {
                        MessageBox.Show(
                            Properties.Resources.LockReleaseFailedMessage,
                            Properties.Resources.VelviZoName,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
                    }
                }
                else if (ex.ErrorList?[0].ErrorCode == 4003) // "FORCE_UNLOCK_MANAGED_DOC_NOT_ALLOWED "
                {
                    MessageBox.Show(
                            "Request made to force unlock. However, the system setting FORCE_UNLOCK_MANAGED_DOCS is disabled.\r\nPlease contact your IT administrator.",
                            Properties.Resources.VelviZoName,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error);

                }
                else
                {
                    ShowRestError(ex);
                }
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// OK/Cancel buttons, so the caller compares with DialogResult.OK.
        /// </summary>
        private DialogResult AskForForceConfirmation()
        {
            return MessageBox.Show("Are you sure you want to force the release of this lock?",
                                   Properties.Resources.VelviZoName,
                                   MessageBoxButtons.OKCancel,
                                   MessageBoxIcon.Question);
        }

        private void requestLockReleaseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                // Asks the service to have the lock holder release the lock; success only confirms
                // the request was submitted.
                ThisAddIn.LorviniaSession.MainService.RequestToReleaseLockOnManagedDoc(_selectedManagedDocArtifact.Id);

                MessageBox.Show(
                    Properties.Resources.LockReleaseRequestSubmitted,
                    Properties.Resources.VelviZoName,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk);
            }
            catch (Garnero.Services.Rest.RestException)
            {
                MessageBox.Show(
                    Properties.Resources.LockReleaseRequestFailedMessage,
                    Properties.Resources.VelviZoName,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void overwriteChangesWithLocalCopyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Check-in reuses the replace-working-copy path, so both menu items upload through
            // LocalFileChecker the same way.
            uploadNewDocumentToolStripMenuItem_Click(sender, e);
        }

        private void majorVersionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            var managedDocArtifactDecorator = new ManagedDocArtifactDecorator(_selectedManagedDocArtifact, ThisAddIn.LorviniaSession);
            // After the new version is created, SetContainerAfterVersioning reloads the managed
            // docs for the last selected tree node.
            managedDocArtifactDecorator.MajorVersionDoc();
           SetContainerAfterVersioning();
         Cursor.Current = Cursors.Default;
        }

        private void minorVersionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            var managedDocArtifactDecorator = new ManagedDocArtifactDecorator(_selectedManagedDocArtifact, ThisAddIn.LorviniaSession);
            managedDocArtifactDecorator.MinorVersionDoc();
            SetContainerAfterVersioning();
        }

        private void SetContainerAfterVersioning()
        {
            // Passes the last selected tree node and the "MANAGED_DOC" type to the controller's
            // SetContainer instead of calling Refresh.
            _gridController.SetContainer(_gridController.LastSelectedTreeNode, "MANAGED_DOC");


        }

        private string LookupPossibleDownlaodLocation(ManagedDocArtifact managedDocArtifact)
        {
            // Returns whatever download location the repository recorded for the document's Id;
            // LocalFileChecker gets it as the place to look for the local file.
            var repo = new Model.Grid.DownloadLocationRepositry();
            string returnString = repo.GetDownloadLocationFromRepositry(managedDocArtifact.Id);
            return returnString;
        }

        /// <summary>
        /// Upload callback: the spinner hides on both outcomes, while the refresh and the
        /// completion message happen only on success.
        /// </summary>
        private void FinishedUplaoding(bool success)
        {
            HideSpinner();
            if (success)
            {
                _gridController.Refresh("MANAGED_DOC");
                MessageBox.Show("Replace working copy completed.", ValvaLin.Properties.Resources.AppName,
                                                                                MessageBoxButtons.OK,
                                                                                MessageBoxIcon.Information);
            }
        }

        private void uploadNewDocumentToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            // The spinner shown here is hidden by FinishedUplaoding when the upload reports back;
            // the cursor is reset as soon as Upload returns.
            ShowSpinner();
            if (_selectedManagedDocArtifact != null)
            {
                // First we will try and find a possible file path from the Repo.
                var possibleDownloadLocation = LookupPossibleDownlaodLocation(_selectedManagedDocArtifact);
                var fileChk = new LocalFileChecker(ThisAddIn.LorviniaSession, _selectedManagedDocArtifact, possibleDownloadLocation);
                fileChk.Upload(FinishedUplaoding);
            }
            Cursor.Current = Cursors.Default;
        }

        private void previousVersionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var wordManagedDocArtifactDecorator = new WordManagedDocArtifactDecorator(_selectedManagedDocArtifact, ThisAddIn.LorviniaSession);
            wordManagedDocArtifactDecorator.WordCompareWithPreviousVersion();
        }

        private void differentVersionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The versions are fetched by series; with an empty list no dialog opens and nothing
            // is compared.
            var versionList = ThisAddIn.LorviniaSession.MainService.GetManagedDocsFromSeries(_selectedManagedDocArtifact.SeriesId);
            if (versionList.Any())
            {
                using (var showVersionsForm = new Forms.ShowVersions())
                {
                    showVersionsForm.SetParentManagedDocArtifact(_selectedManagedDocArtifact);

                    // The dialog is modal and disposed by the using block; the comparison runs
                    // only on OK, against the version picked in the dialog.
                    var result = showVersionsForm.ShowDialog();
                    if (result == DialogResult.OK)
                    {
                        var wordManagedDocArtifactDecorator = new WordManagedDocArtifactDecorator(_selectedManagedDocArtifact, ThisAddIn.LorviniaSession);
                        wordManagedDocArtifactDecorator.WordCompare(showVersionsForm.SelectedVersion);
                    }
                }
            }
        }

        private void selectOrginalDocumentToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (_selectedManagedDocArtifact != null)
            {
                // Stores the original for a later comparison; ShowManagedDocContextMenu reads it
                // to show and caption the Compare with item.
                ThisAddIn.OrginalDoc = _selectedManagedDocArtifact;
            }
        }

        private void selectRevisionedDocumentToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The current document becomes the revised one and is compared against the stored
            // original; the original stays set, so further documents can be compared with it.
            ThisAddIn.RevisedDoc = _selectedManagedDocArtifact;

            if (ThisAddIn.OrginalDoc != null)
            {
                var wordManagedDocArtifactDecorator = new WordManagedDocArtifactDecorator(ThisAddIn.OrginalDoc, ThisAddIn.LorviniaSession);
                wordManagedDocArtifactDecorator.WordCompare(ThisAddIn.RevisedDoc);
            }
        }

        private void addCommentToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var commentFormInstance = new Forms.Comment();
            DialogResult result = commentFormInstance.ShowDialog();

            // Same rule as the email comment: OK and non-empty text create a comment on the stored
            // document, and the document list is then refreshed.
            if (result == DialogResult.OK && !String.IsNullOrEmpty(commentFormInstance.CommentText))
            {
                IMainService mainService = ThisAddIn.LorviniaSession.MainService;
                mainService.CreateComments(new CommentList { new Comment { LorviniaObjectId = _selectedManagedDocArtifact.Id, Body = commentFormInstance.CommentText } });
                _gridController.Refresh("MANAGED_DOC");
            }
        }

        private void moveToFolderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                ShowSpinner();
                TreeNode destnTreeNode = GetDestinationTreeNode();
                if (destnTreeNode != null)
                {
                    var managedDocArtifactListDecorator = new ManagedDocArtifactListDecorator(new ManagedDocArtifactList { _selectedManagedDocArtifact }, ThisAddIn.LorviniaSession);
            
                    // The move runs on a thread-pool task that is not awaited, so the handler
                    // returns at once and the finally block hides the spinner before the move
                    // completes.
                    Task.Factory.StartNew(() => this.moveAllItems(managedDocArtifactListDecorator, destnTreeNode));
                }
            }
            finally
            {
                HideSpinner();
            }
        }

        /// <summary>
        /// This runs on a thread-pool thread started by moveToFolderToolStripMenuItem_Click. The
        /// Refresh call and the message box go back to the UI thread.
        /// </summary>
        private void moveAllItems(ManagedDocArtifactListDecorator managedDocArtifactListDecorator, TreeNode destnTreeNode)
        {
            try
            {
                managedDocArtifactListDecorator.Move(_gridController.LastSelectedTreeNode, destnTreeNode);
            }
            catch (Garnero.Services.Rest.RestException ex)
            {
                // On a server error the message is shown and the method returns before the refresh
                // and the success message.
                ShowRestError(ex);
                return;
            }
            this.MaybeInvoke(() =>
            {
                _gridController.Refresh("MANAGED_DOC");
                MessageBox.Show("All items have been moved successfully.", ValvaLin.Properties.Resources.VelviZoName,
                                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            });
        }

        private void copyToFolderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                ShowSpinner();
                TreeNode destnTreeNode = GetDestinationTreeNode();
                if (destnTreeNode != null)
                {
                    var managedDocArtifactListDecorator =
                        new ManagedDocArtifactListDecorator(new ManagedDocArtifactList { _selectedManagedDocArtifact }, ThisAddIn.LorviniaSession);
                    // Same pattern as move: a task that is not awaited, with the spinner hidden
                    // right after it starts.
                    Task.Factory.StartNew(() => copyAllItems(managedDocArtifactListDecorator, destnTreeNode));
                }
            }
            finally
            {
                HideSpinner();
            }
        }

        private void copyAllItems(ManagedDocArtifactListDecorator managedDocArtifactListDecorator, TreeNode destnTreeNode)
        {
            try
            {
                // Copy leaves the source folder as it is, so no refresh follows, only the success
                // message on the UI thread.
                managedDocArtifactListDecorator.Copy(GridController.LastSelectedTreeNode, destnTreeNode);
            }
            catch (Garnero.Services.Rest.RestException ex)
            {
                ShowRestError(ex);
                return;
            }
            this.MaybeInvoke(() => MessageBox.Show("All items have been copied successfully.", ValvaLin.Properties.Resources.VelviZoName,
                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk));
        }

        /// <summary>
        /// Shows the server's error on the grid's thread, so the background move and copy can
        /// report through it as the menu handlers do.
        /// </summary>
        private void ShowRestError(Garnero.Services.Rest.RestException ex)
        {
            this.MaybeInvoke(() => MessageBox.Show(new RestExceptionMessageBuilder(ex).GetRestExceptionMessage(), ValvaLin.Properties.Resources.VelviZoName,
                            MessageBoxButtons.OK, MessageBoxIcon.Error));
        }



        private void ultraGrid1_Resize(object sender, EventArgs e)
        {
            // Keeps the spinner centred whenever the grid changes size.
            CenterControlInParent(documentGridSpinner);
        }



        /*Confirmation Messages*/
        private DialogResult AskForDocumentDeleteConfirmation()
        {
            // Yes/No buttons, so deleteDocumentToolStripMenuItem_Click compares with
            // DialogResult.Yes, while the email delete dialog uses OK/Cancel.
            string message = "Deleting this document will delete the working copy and all existing versions.\n\nDo you want to continue?";
            return MessageBox.Show(message,
                                   ValvaLin.Properties.Resources.VelviZoName,
                                   MessageBoxButtons.YesNo,
                                   MessageBoxIcon.Question);
        }

        private DialogResult AskForEmailDeleteConfirmation()
        {
            string message = String.Format("Are you sure you want to delete this email?");
            return MessageBox.Show(message,
                                   ValvaLin.Properties.Resources.VelviZoName,
                                   MessageBoxButtons.OKCancel,
                                   MessageBoxIcon.Question);
        }


        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DialogResult result = AskForEmailDeleteConfirmation();
            if (result == DialogResult.OK)
            {
                Cursor.Current = Cursors.WaitCursor;
                // The user's permissions on the tree node's container are fetched first and passed
                // to Delete together with the node.
                var permission = ThisAddIn.LorviniaSession.PermissionsService.GetMyPermissionsOnLorviniaObject(GridController.LastSelectedTreeNode.ContainerId);
                var selectedEmailArtifacts = new EmailArtifactList { _selectedEmailArtifact };
                var emailDecorator = new EmailArtifactListDecorator(selectedEmailArtifacts, ThisAddIn.LorviniaSession);
                emailDecorator.Delete(GridController.LastSelectedTreeNode, permission);
                _gridController.Refresh("EMAIL_ARTIFACT");
                Cursor.Current = Cursors.Default;
            }
        }

        private void deleteDocumentToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DialogResult result = AskForDocumentDeleteConfirmation();
            if (result == DialogResult.Yes)
            {
                Cursor.Current = Cursors.WaitCursor;
                var selectedManagedDocs = new ManagedDocArtifactList { _selectedManagedDocArtifact };
                var managedDocArtifactListDecorator =
                    new ManagedDocArtifactListDecorator(selectedManagedDocs, ThisAddIn.LorviniaSession);
                // Deletes only the stored document and then reloads the managed docs; the
                // confirmation text says the working copy and all versions go with it.
                managedDocArtifactListDecorator.Delete(GridController.LastSelectedTreeNode);
                _gridController.Refresh("MANAGED_DOC");
                Cursor.Current = Cursors.Default;
            }
        }

        /*Column Chooser*/
        private void fieldChoserToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The same menu item toggles the chooser: it opens when no chooser is owned by the
            // parent form, and otherwise every open one is closed.
            if (!IsColumnChooserShowing())
            {
                ShowColumnChooser();
            }
            else
            {
                CloseColumnChooser();
            }
        }


        private void ShowColumnChooser()
        {
            var columnChooserDialog = new ColumnChooserDialog();
            columnChooserDialog.Text = "Field Chooser";
            var columnChooser = columnChooserDialog.ColumnChooserControl;
            columnChooser.SourceGrid = ultraGrid1;
            columnChooser.CurrentBand = ultraGrid1.DisplayLayout.Bands[0];
            columnChooser.Style = ColumnChooserStyle.Default;
            columnChooser.MultipleBandSupport = MultipleBandSupport.SingleBandOnly;
            columnChooserDialog.Size = new Size(240, 200);
            // Making ParentForm the owner lets IsColumnChooserShowing and CloseColumnChooser find
            // the dialog in OwnedForms; it is shown modeless.
            columnChooserDialog.Owner = ParentForm;
            columnChooserDialog.StartPosition = FormStartPosition.CenterParent;
            // Saving on Closed persists every column change made in the chooser, whether the user
            // closes it or the menu toggle does.
            columnChooserDialog.Closed += columChoserDialog_Closed;
            columnChooserDialog.Show();
        }

        private void columChoserDialog_Closed(object sender, EventArgs e)
        {
            SaveGridXml();
        }

        private void CheckAndLoadGridXml()
        {
            var filePath = Path.Combine(VelviZoConfig.GarneRoDownloads, AllItemsGridlayoutXml);
            if (File.Exists(filePath))
            {
                // Only the General and SortedColumns categories are read, the same ones
                // SaveGridXml writes.
                ultraGrid1.DisplayLayout.LoadFromXml(filePath, PropertyCategories.General | PropertyCategories.SortedColumns);
            }
        }

        public void SaveGridXml()
        {
            // The downloads directory is created if missing, so the first save succeeds on a fresh
            // profile.
            if (!Directory.Exists(VelviZoConfig.GarneRoDownloads))
            {
                Directory.CreateDirectory(VelviZoConfig.GarneRoDownloads);
            }
            var filePath = Path.Combine(VelviZoConfig.GarneRoDownloads, AllItemsGridlayoutXml);
            ultraGrid1.DisplayLayout.SaveAsXml(filePath, PropertyCategories.General | PropertyCategories.SortedColumns);
        }

        private void CloseColumnChooser()
        {
            // Reached only after IsColumnChooserShowing returned true, which requires a non-null
            // ParentForm.
            Form[] openForms = ParentForm.OwnedForms;
            foreach (Form openForm in openForms)
            {
                if (openForm.GetType() == typeof(ColumnChooserDialog))
                {
                    openForm.Close();
                }
            }

        }

        private bool IsColumnChooserShowing()
        {
            bool result = false;
            if (ParentForm != null)
            {
                Form[] openForms = ParentForm.OwnedForms;
                foreach (Form openForm in openForms)
                {
                    // The test is an exact type match, so forms derived from ColumnChooserDialog
                    // are not counted.
                    if (openForm.GetType() == typeof(ColumnChooserDialog))
                    {
                        result = true;
                    }
                }
            }
            return result;
        }


        /*Header right click context menu*/

        private void removeThisColumnToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The layout is saved even when no header was recorded, and hiding takes effect in the
            // saved file at once.
            if (_lastClickedColumn != null)
            {
                _lastClickedColumn.Column.Hidden = true;
            }
            SaveGridXml();
        }

        private void groupByThisFieldToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ultraGrid1.DisplayLayout.GroupByBox.Hidden = false;
            // The header menu opens only when _lastClickedColumn is set. The two true arguments
            // add the column as a descending sort and as a group-by column, which shows the rows
            // under the group box made visible just before; this handler does not save the layout.
            ultraGrid1.DisplayLayout.Bands[0].SortedColumns.Add(_lastClickedColumn.Column, true, true);
        }

        private void groupByBoxToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Toggles the group-by box without changing any grouping already applied.
            ultraGrid1.DisplayLayout.GroupByBox.Hidden = !ultraGrid1.DisplayLayout.GroupByBox.Hidden;
        }

        private void reverseSortToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var sortCollumns = ultraGrid1.DisplayLayout.Bands[0].SortedColumns;
            foreach (UltraGridColumn col in sortCollumns)
            {
                // Descending becomes Ascending and every other state becomes Descending, so a
                // column with no indicator turns descending; group-by columns are in SortedColumns
                // too and flip as well.
                col.SortIndicator = col.SortIndicator == SortIndicator.Descending ? SortIndicator.Ascending : SortIndicator.Descending;
            }
        }

        private void saveAsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                using (var sfd = new SaveFileDialog())
                {
                    // The default name is the document's stored Filename; no filter is set, so the
                    // user can choose any extension.
                    sfd.FileName = _selectedManagedDocArtifact.Filename; // Default file name

                    DialogResult result = sfd.ShowDialog(); // Show the dialog.
                    if (result == DialogResult.OK) // Test result.
                    {
                        Cursor = Cursors.WaitCursor;
                        var managedDocArtifactDecorator = new ManagedDocArtifactDecorator(_selectedManagedDocArtifact, ThisAddIn.LorviniaSession);
                        managedDocArtifactDecorator.SaveAsToDisk(sfd.FileName);
                        /*Audit Purpose*/
                        var artifacts = new ArtifactList();
                        artifacts.AddRange(new ManagedDocArtifactList() { _selectedManagedDocArtifact });
                        AuditHelper.AddLogsForSaveAsPrint(artifacts, "SaveAs");
                        MessageBox.Show(ValvaLin.Properties.Resources.DownloadCompleteMessage, ValvaLin.Properties.Resources.VelviZoName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }

                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, ValvaLin.Properties.Resources.VelviZoName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            finally
            {

                Cursor = Cursors.Default;
            }
        }


        private void CopyAsAttachmentToolStripMenuItem_Click(object sender, EventArgs e)
        {
            EmailCopyAs(CopyAsTypes.Attachment);
        }

        private void CopyAsLinkToolStripMenuItem_Click(object sender, EventArgs e)
        {
            EmailCopyAs(CopyAsTypes.Link);
        }

        /// <summary>
        /// Unlike ManagedDocCopyAs, the audit entry is written before the download, so it exists
        /// even if the clipboard copy then throws.
        /// </summary>
        private void EmailCopyAs(CopyAsTypes type)
        {
            var selectedEmailArtifacts = new EmailArtifactList();
            selectedEmailArtifacts.Add(_selectedEmailArtifact);
            Cursor.Current = Cursors.WaitCursor;
            var emailArtifactListDecorator = new EmailArtifactListDecorator(selectedEmailArtifacts, ThisAddIn.LorviniaSession);

            // Log the emails being copied
            var artifacts = new ArtifactList();
            artifacts.AddRange(selectedEmailArtifacts);
            string string1 = "";
            switch (type)
            {
                case CopyAsTypes.Attachment:
                    string1 = "Attachment";
                    break;
                case CopyAsTypes.KMR:
                    string1 = "Attachment";
                    break;
                case CopyAsTypes.Link:
                    string1 = "Attachment";
                    break;
            }
            AuditHelper.AddLogsForCopyAs(artifacts, string1);

            emailArtifactListDecorator.DownloadAndCopytoClipboard(type);
            Cursor.Current = Cursors.Default;
        }
        private void ActivateCurrentRow()
        {
            ultraGrid1.MaybeInvoke(() =>
            {
                var activeRow = ultraGrid1.ActiveRow;
                if (activeRow == null)
                    return;
                activeRow.Activate();
                activeRow.Selected = true;
                if (!ultraGrid1.Selected.Rows.Contains(activeRow))
                {
                    ultraGrid1.Selected.Rows.Add(activeRow);
                }
                ultraGrid1.Refresh();
            });
        }

        private void ultraGrid1_AfterRowActivate(object sender, EventArgs e)
        {
        }

        private void ultraGrid1_AfterColPosChanged(object sender, AfterColPosChangedEventArgs e)
        {
        }

        /// <summary>
        /// KMR variants of the email send, email copy and document send actions; each passes
        /// CopyAsTypes.KMR to the shared helper, which builds the list from the single stored
        /// artifact.
        /// </summary>
        private void SendAsKMRToolStripMenuItemOnClick(object sender, EventArgs e)
        {
            SendAs(CopyAsTypes.KMR);
        }

        private void CopyAsKMRToolStripMenuItemOnClick(object sender, EventArgs e)
        {
            EmailCopyAs(CopyAsTypes.KMR);
        }
        private void KMRToolStripMenuItemOnClick(object sender, EventArgs e)
        {
            ManagedDocSendAs(CopyAsTypes.KMR);
        }
    }
}
