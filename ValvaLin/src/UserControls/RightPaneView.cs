/*
 * Builds a tabbed results pane: a header with a context path label, save-search and
 * advanced-search buttons and an active search panel, above Emails, Documents and All Items tabs.
 * One GridController, created in the constructor, is shared by all three tab views. Folder
 * selection, searches and cross-tab refreshes go through it, and it reports back through
 * GridDisplaySubject. OnGridDisplay turns each report into label text, highlights, cleared filters
 * and pagination. The Documents and All Items tabs can be moved into separate forms from a
 * right-click menu, and while the documents form is open this pane skips document-search displays.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reactive.Subjects;
using System.Threading;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinTabs;
using Garnero.Services.ContextStore;
using ValvaLin.Extensions;
using ValvaLin.Forms;
using ValvaLin.Forms.AdvancedSearch;
using ValvaLin.Model.Grid;
using ValvaLin.Properties;
using System.Reactive;
using System.Reactive.Linq;
using TreeNode = Garnero.Services.ContextStore.TreeNode;

namespace ValvaLin.UserControls
{
    /// <summary>
    /// Owns the shared GridController and routes its display results to the three tab views and the
    /// header controls.
    /// </summary>
    public class RightPaneView : BaseUserControl
    {
        /// <summary>
        /// Holds the node last passed to SetContainer and is null until then. It is the folder
        /// handed to the advanced search and save search dialogs, and CheckReadItemsPermission
        /// writes permission flags onto it.
        /// </summary>
        private TreeNode _currentTreeNode;
        private DropDownEditorButton _dd;
        private SearchDefinition _currentSearch;
        /// <summary>
        /// Holds the single advanced search dialog. Each click of the advanced search button may
        /// replace it with a new email or document dialog.
        /// </summary>
        private AdvancedSearchForm _advancedSearchform;
        /// <summary>
        /// Created once, before InitializeComponent, and given to the email, document and all-items
        /// views, so all of them work against the same controller state.
        /// </summary>
        private readonly GridController _gridController;
        private IDisposable _gridDisplayObserber;
        /// <summary>
        /// Created in the constructor and used by saveSearchButton_Click with the button's screen
        /// position, the last search definition and the current folder.
        /// </summary>
        ISaveSearch _saveSearch;
        /// <summary>
        /// Read only by OnGridDisplay in the DocumentSearch case. It is set on undock and cleared
        /// when the documents form closes.
        /// </summary>
        private bool _isDocumentTabUndocked;
        /// <summary>
        /// Each undock creates a new form, and that form's Closing handler disposes it.
        /// </summary>
        private DocumentGridForm _documentGridForm;
        private AllItemsGridForm _allItemsGridForm;
        /// <summary>
        /// Dispose disposes this container only when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private UltraPanel ultraPanel1;

        /// <summary>
        /// Returns the selected tab's display text, such as "All Items", not its key "AllItems".
        /// </summary>
        public string SelectedTabName => ultraTabControl1.SelectedTab.Text;
        private UltraLabel contextPathLabel;
        private UltraTabControl ultraTabControl1;
        private UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private UltraTabPageControl ultraTabPageControl1;
        private UltraTabPageControl ultraTabPageControl2;
        private EmailTabView emailTabView;
        private DocumentTabView documentTabView1;
        private UltraButton advanceSearch;
        private UltraButton saveSearchButton;
        private UltraTabPageControl ultraTabPageControl3;
        private AllItemsTab allItemsTab1;
        private UltraTab ultraTab4;
        private UltraTab ultraTab5;
        private UltraTab ultraTab6;
        /// <summary>
        /// Raises RunSearchWithDefEvent, which ActiveSearchPanelOnRunSearchWithDefEvent handles by
        /// starting a partitioned search.
        /// </summary>
        private ActiveSearchPanel activeSearchPanel;
        /// <summary>
        /// Each strip holds one Undock item. It is shown at the cursor when its tab is
        /// right-clicked.
        /// </summary>
        protected ContextMenuStrip ultraTabControlContextMenuStripDocumentTab;
        protected ContextMenuStrip ultraTabControlContextMenuStripAllItemsTab;

        public RightPaneView()
        {
            // Read before InitializeComponent and handed to the grid controller. On a thread with
            // no synchronization context installed this is null.
            var observeOnMeCurrentContext = SynchronizationContext.Current;
            _gridController = new GridController(ThisAddIn.LorviniaSession, Globals.ThisAddIn.CacheController,
                observeOnMeCurrentContext);
            // Creates every child control, so the colour, tab and event wiring below must come
            // after this call.
            InitializeComponent();
            // These colours replace the White and SystemColors.Control values set by the designer.
            BackColor = Globals.ThisAddIn.RightPaneColour;
            emailTabView.BackColor = Globals.ThisAddIn.ToolBarColour;
            documentTabView1.BackColor = Globals.ThisAddIn.ToolBarColour;
            allItemsTab1.BackColor = Globals.ThisAddIn.ToolBarColour;
            // Tab visibility is changed only when online. When TabOptions equals EmailsOnly or
            // All, the Documents and AllItems tabs are hidden, looked up by key.
            if (!Globals.ThisAddIn.isOffline)
            {
                if (VelviZoConfig.TabOptions == (int) TabPages.EmailsOnly)
                {
                    ultraTabControl1.Tabs["Documents"].Visible = false;
                    ultraTabControl1.Tabs["AllItems"].Visible = false;
                }

                if (VelviZoConfig.TabOptions == (int) TabPages.All)
                {
                    ultraTabControl1.Tabs["Documents"].Visible = false;
                    ultraTabControl1.Tabs["AllItems"].Visible = false;
                }
            }

            // Each view asks for the other grid to be refreshed. Both handlers route the request
            // through the shared controller.
            emailTabView.RefreshDocuments += emailTabView_RefreshDocuments;
            documentTabView1.RefreshEmails += documentTabView1_RefreshEmails;
            // Replaces the null controller the designer assigns to each view.
            emailTabView.GridController = _gridController;
            documentTabView1.GridController = _gridController;
            allItemsTab1.GridController = _gridController;
            _saveSearch = new SaveSearch();
            // OnGridDisplay sets control properties, so it is observed on the UI context. The
            // subscription is kept so that Dispose can end it.
            _gridDisplayObserber = _gridController.GridDisplaySubject
                .ObserveOn(CurrentSynchronizationContext) //Observe on the main application thread
                .Subscribe(OnGridDisplay);
            // Offline, the button is disabled. SelectedTabChanged may still show or hide it, but
            // showing it does not enable it.
            if (Globals.ThisAddIn.isOffline)
            {
                advanceSearch.Enabled = false;
            }
        }

        /// <summary>
        /// Exposes the single controller shared by all three tab views.
        /// </summary>
        public GridController GridCtrlr
        {
            get { return _gridController; }
        }

        /// <summary>
        /// Null until SetContainer is first called.
        /// </summary>
        public TreeNode CurrentTreeNode
        {
            get { return _currentTreeNode; }
        }

        /// <summary>
        /// The save button and all pagination are reset first, so each case only switches on what
        /// applies to it. Search cases show pagination only when the last search is partitioned.
        /// </summary>
        private void OnGridDisplay(GridController.GridDisplayResultType gridDisplayResult)
        {
            saveSearchButton.Visible = false;
            HideAllSearchPagination();
            switch (gridDisplayResult)
            {
                // The label uses the controller's last selected node. For example, a node named
                // Invoices shows "Saved Search: Invoices". Filters on all three views are cleared,
                // and pagination may appear on all three.
                case GridController.GridDisplayResultType.SavedSearch:
                    saveSearchButton.Visible = true;
                    contextPathLabel.Text = string.Format("Saved Search: {0}", _gridController.LastSelectedTreeNode.Name);
                    HightlightSearchResults();
                    ClearFilters();
                    ShowAllSearchPagination();
                    break;
                // Differs from SavedSearch only in clearing email highlights first and in using a
                // fixed label.
                case GridController.GridDisplayResultType.Search:
                    emailTabView.clearHighlightSearchResults();
                    saveSearchButton.Visible = true;
                    contextPathLabel.Text = string.Format("Search Results");
                    HightlightSearchResults();
                    ClearFilters();
                    ShowAllSearchPagination();
                    break;
                // Filters are left as they were. Highlights still go to both grids, but pagination
                // can appear only on the emails view.
                case GridController.GridDisplayResultType.EmailSearch:
                    emailTabView.clearHighlightSearchResults();
                    saveSearchButton.Visible = true;
                    contextPathLabel.Text = string.Format("Search Results");
                    HightlightSearchResults();
                    ShowEmailSearchPagination();
                    break;
                case GridController.GridDisplayResultType.DocumentSearch:
                    // While the documents tab is undocked, this pane ignores document-search
                    // results. The save button and pagination stay hidden after the reset above,
                    // and the label and highlights are left as they were.
                    if (_isDocumentTabUndocked)
                    {
                        return;
                    }
                    emailTabView.clearHighlightSearchResults();
                    saveSearchButton.Visible = true;
                    contextPathLabel.Text = string.Format("Search Results");
                    HightlightSearchResults();
                    ShowDocumentSearchPagination();
                    break;
                // Clears highlights on the email and document grids and filters on all three
                // views, then sets a fixed label.
                case GridController.GridDisplayResultType.Recents:
                    clearHighlightSearchResults();
                    ClearFilters();
                    contextPathLabel.Text = string.Format("Recent Items");
                    break;
                // The label comes from the current node's folder path, or its name when the path
                // is empty.
                case GridController.GridDisplayResultType.Container:
                    clearHighlightSearchResults();
                    SetContextPathLabel();
                    ClearFilters();
                    break;
                // Only the email view is reset here, and the document and all-items grids keep
                // their filters and highlights.
                case GridController.GridDisplayResultType.EmailContainer:
                    emailTabView.clearHighlightSearchResults();
                    SetContextPathLabel();
                    emailTabView.ClearFilters();
                    break;
                // Mirrors EmailContainer for the document view only.
                case GridController.GridDisplayResultType.DocumentContainer:
                    documentTabView1.clearHighlightSearchResults();
                    SetContextPathLabel();

                    documentTabView1.MaybeInvoke(() => { documentTabView1.ClearFilters(); });
                    break;
                // Any other result type leaves things as the reset at the top of the method left
                // them.
                default:
                    break;
            }
        }

        /// <summary>
        /// The emptiness test reads the controller's LastSelectedTreeNode, while the text shown
        /// comes from _currentTreeNode.
        /// </summary>
        private void SetContextPathLabel()
        {
            // Falls back to the node name when there is no folder path. For example, an empty path
            // shows just the name.
            contextPathLabel.Text = string.IsNullOrEmpty(_gridController.LastSelectedTreeNode.ContainerFolderPath)
                ? _currentTreeNode.Name
                : _currentTreeNode.ContainerFolderPath;
        }

        /// <summary>
        /// Clears column filters on all three views. The document and all-items calls go through
        /// MaybeInvoke, and the email call is made directly.
        /// </summary>
        private void ClearFilters()
        {
            emailTabView.ClearFilters();
            documentTabView1.MaybeInvoke(() => { documentTabView1.ClearFilters(); });
            allItemsTab1.MaybeInvoke(() => { allItemsTab1.ClearFilters(); });
        }

        /// <summary>
        /// The all-items view gets no highlight term.
        /// </summary>
        private void HightlightSearchResults()
        {
            // LastSearchDefinition must be set before any search result is displayed. Its text is
            // used as the highlight term on both grids.
            var searchDefinition = _gridController.LastSearchDefinition;
            emailTabView.highlightSearchResults(searchDefinition.ToString());
            documentTabView1.highlightSearchResults(searchDefinition.ToString());
        }

        /// <summary>
        /// Non-partitioned searches show no pager. For them, pagination stays hidden after the
        /// reset in OnGridDisplay.
        /// </summary>
        private void ShowAllSearchPagination()
        {
            if (!_gridController.LastSearchDefinition.IsPartitionedSearch())
            {
                return;
            }
            emailTabView.ShowSearchPagination();
            documentTabView1.ShowSearchPagination();
            allItemsTab1.ShowSearchPagination();
        }

        /// <summary>
        /// Uses the same partition check as ShowAllSearchPagination, but shows only the emails
        /// pager.
        /// </summary>
        private void ShowEmailSearchPagination()
        {
            if (!_gridController.LastSearchDefinition.IsPartitionedSearch())
            {
                return;
            }
            emailTabView.ShowSearchPagination();
        }

        /// <summary>
        /// Uses the same partition check, but shows only the documents pager.
        /// </summary>
        private void ShowDocumentSearchPagination()
        {
            if (!_gridController.LastSearchDefinition.IsPartitionedSearch())
            {
                return;
            }
            documentTabView1.ShowSearchPagination();
        }

        /// <summary>
        /// Runs at the start of every OnGridDisplay call, including result types that never show
        /// pagination.
        /// </summary>
        private void HideAllSearchPagination()
        {
            emailTabView.HideSearchPagination();
            documentTabView1.HideSearchPagination();
            allItemsTab1.HideSearchPagination();
        }

        /// <summary>
        /// Leaves the all-items view untouched, unlike ClearFilters.
        /// </summary>
        private void clearHighlightSearchResults()
        {
            emailTabView.clearHighlightSearchResults();
            documentTabView1.clearHighlightSearchResults();
        }

        /// <summary>
        /// The documents tab asks for emails to be refreshed, and the emails tab asks for
        /// documents, by artifact type string.
        /// </summary>
        void documentTabView1_RefreshEmails()
        {
            _gridController.Refresh("EMAIL_ARTIFACT");
        }

        void emailTabView_RefreshDocuments()
        {
            _gridController.Refresh("MANAGED_DOC");
        }

        /// <summary>
        /// A null definition throws before the stored search, cursor or button change.
        /// </summary>
        private void ActiveSearchPanelOnRunSearchWithDefEvent(object sender, SearchDefinition searchDefinition)
        {
            if (searchDefinition == null)
                throw new ArgumentNullException(nameof(searchDefinition));

            _currentSearch = searchDefinition;
            // The wait cursor is set before the search is handed to the controller.
            Cursor.Current = Cursors.WaitCursor;

            // A search whose text contains the recent-items container clause gets no save button.
            // Any other search shows it.
            saveSearchButton.Visible = searchDefinition.ToString().Contains("(container_id:RECENT_ITEMS)")
                ? false
                : true;

            // Runs the definition as a partitioned search, so the pagination shown later applies
            // to it.
            _gridController.SetPartitionedSearch(searchDefinition);
        }

        /// <summary>
        /// Saved searches and recent areas skip the permission lookup. Only plain containers query
        /// the permissions service. The label set here may be replaced once OnGridDisplay handles
        /// the resulting display.
        /// </summary>
        public void SetContainer(TreeNode treeNode, bool forceRefresh = false)
        {

            // The previous node is kept only to skip a reload when the same container is chosen
            // again.
            var previousTreeNode = _currentTreeNode;
            _currentTreeNode = treeNode;
            // The label is set at once from the new node's path. OnGridDisplay may replace it when
            // the controller reports back.
            contextPathLabel.Text = treeNode.ContainerFolderPath;

            // Saved searches are recognised by Type and recent areas by ContextType. A node
            // matching both is treated as a saved search.
            if (treeNode.Type == "SAVED_SEARCH")
            {
                _gridController.SetSavedSearch(treeNode);
            }
            else if (_currentTreeNode.ContextType == "RECENT_AREA")
            {
                _gridController.SetRecents(_currentTreeNode);
            }
            else
            {
                // The permission lookup runs even when the same container is selected again, so
                // the node's flags are refreshed each time.
                if (CheckReadItemsPermission())
                {
                    // For example, selecting a container with ContainerId 42 twice returns here
                    // without calling the controller. With forceRefresh true it reloads.
                    if (previousTreeNode != null && previousTreeNode.ContainerId == treeNode.ContainerId && !forceRefresh) return;

                    _gridController.SetContainer(_currentTreeNode, null);
                    return;
                }

                // The controller is still given the container without read permission. This
                // message is what tells the user why the grid is empty.
                contextPathLabel.Text = "You do not have permission to read items in this Folder.";
                _gridController.SetContainer(_currentTreeNode, null);
            }
        }

        /// <summary>
        /// Copies all eight permission flags onto the current node as a side effect, but only
        /// ReadArtifacts decides the result. _currentTreeNode must be non-null.
        /// </summary>
        private bool CheckReadItemsPermission()
        {
            // Makes one service call for each plain-container selection, with the current node's
            // ContainerId.
            var permission = ThisAddIn.LorviniaSession.PermissionsService.GetMyPermissionsOnLorviniaObject(_currentTreeNode.ContainerId, null);
            _currentTreeNode.CanReadArts = permission.ReadArtifacts;
            _currentTreeNode.CanCreateArts = permission.CreateArtifacts;
            _currentTreeNode.CanDeleteArts = permission.DeleteArtifacts;
            _currentTreeNode.CanUpdateArts = permission.UpdateArtifacts;
            _currentTreeNode.CanRead = permission.Read;
            _currentTreeNode.CanCreate = permission.Create;
            _currentTreeNode.CanUpdate = permission.Update;
            _currentTreeNode.CanDelete = permission.Delete;
            var hasAccess = permission.ReadArtifacts;
            return hasAccess;
        }

        /// <summary>
        /// Runs on each tab switch. The args are cast to TabEventArgs to reach the newly selected
        /// tab.
        /// </summary>
        private void ultraTabControl1_SelectedTabChanged(Object sender, Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventArgs e)
        {
            // Advanced search applies only to the Emails and Documents tabs. Matching is by tab
            // key.
            if ((((TabEventArgs)e).Tab).Key == "Documents" || ((TabEventArgs)e).Tab.Key == "Emails")
                advanceSearch.Show();
            else
                advanceSearch.Hide();
        }

        private void advanceSearch_Click(object sender, EventArgs e)
        {
            // Only one advanced search form is kept. The previous one is closed and disposed while
            // this pane is visible.
            if (_advancedSearchform != null && Visible)
            {
                _advancedSearchform.Close();
                _advancedSearchform.Dispose();
            }
            // Matches on the tab's display text, not its key. Renaming the tab text changes which
            // dialog opens.
            if (ultraTabControl1.SelectedTab.Text == "Emails")
            {
                _advancedSearchform = new AdvancedEmailSearch(_gridController);
                _advancedSearchform.SetCurrentFolder(_currentTreeNode);
                var locationOfSendButton = advanceSearch.PointToScreen(Point.Empty);
                // The form's right edge lines up with the button's left edge and their tops match.
                // For example, a button at screen (1200, 300) and a form 400 wide give a form at
                // (800, 300).
                _advancedSearchform.SetDesktopLocation((locationOfSendButton.X - _advancedSearchform.Width), locationOfSendButton.Y);
                _advancedSearchform.Show(this);
            }
            // This is checked on its own, not as an else. On the All Items tab neither branch
            // runs, so no new dialog opens, even if the previous one was already closed above.
            if (ultraTabControl1.SelectedTab.Text == "Documents")
            {
                _advancedSearchform = new AdvancedManagedDocumentSearch(_gridController);
                _advancedSearchform.SetCurrentFolder(_currentTreeNode);
                var locationOfSendButton = advanceSearch.PointToScreen(Point.Empty);
                // Uses the same placement as the emails dialog: right edge at the button's left
                // edge, tops aligned.
                _advancedSearchform.SetDesktopLocation((locationOfSendButton.X - _advancedSearchform.Width), locationOfSendButton.Y);
                _advancedSearchform.Show(this);
            }
        }

        private void RightPaneView_Load(object sender, EventArgs e)
        {
        }

        private void documentTabView1_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Hands over the button's top-left corner in screen coordinates, together with the
        /// controller's last search and the current folder.
        /// </summary>
        private void saveSearchButton_Click(object sender, EventArgs e)
        {
            var locationOfSaveSearchButton = saveSearchButton.PointToScreen(Point.Empty);
            _saveSearch.RunSaveSearch(locationOfSaveSearchButton.X, locationOfSaveSearchButton.Y, _gridController.LastSearchDefinition, _currentTreeNode);
        }

        private void UltraTabControl1OnMouseClick(object sender, MouseEventArgs e)
        {
            // Both checks run independently. A click matches at most one tab, because the names
            // differ.
            if (HasUserRightClickedOnTab(e, "Documents"))
            {
                ShowUndockDocumentTabContextMenu();
            }
            // Compares tab text "All Items", not the key "AllItems".
            if (HasUserRightClickedOnTab(e, "All Items"))
            {
                ShowUndockAllItemsTabContextMenu();
            }
        }

        /// <summary>
        /// Both menus open at the current cursor position in screen coordinates.
        /// </summary>
        private void ShowUndockDocumentTabContextMenu()
        {
            ultraTabControlContextMenuStripDocumentTab.Show(Cursor.Position);
        }

        private void ShowUndockAllItemsTabContextMenu()
        {
            ultraTabControlContextMenuStripAllItemsTab.Show(Cursor.Position);
        }

        /// <summary>
        /// Hit-tests the click point and walks up to the enclosing tab item. A click on the tab's
        /// image or text still counts as a click on the tab.
        /// </summary>
        private bool HasUserRightClickedOnTab(MouseEventArgs e, String tabName)
        {
            // Any button other than the right one returns false at once.
            if (e.Button == MouseButtons.Right)
            {

                // e.Location is already relative to the tab control, which is what
                // ElementFromPoint expects here.
                var uiElement = this.ultraTabControl1.UIElement.ElementFromPoint(e.Location);
                if (uiElement != null)
                {
                    // GetAncestor gives null when the click lands outside any tab item, such as
                    // empty space in the tab strip.
                    var item = (TabItemUIElement) uiElement.GetAncestor(typeof (TabItemUIElement));
                    if (item != null)
                    {
                        var tab = (UltraTab) item.TabItem;
                        // Compares display text, so callers must pass "All Items" rather than the
                        // key "AllItems".
                        if (tab.Text == tabName)
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        private void UndockStripItemDocumentTabOnClick(object sender, EventArgs e)
        {
            // Set before the form opens, so document-search displays arriving from now on are
            // skipped by this pane.
            _isDocumentTabUndocked = true;
            // The form receives this pane. Its Closing handler is the only place the undocked flag
            // is cleared.
            _documentGridForm = new DocumentGridForm(this);
            _documentGridForm.Closing += DocumentGridFormOnClosing;
            _documentGridForm.Show();
            // Emails is selected before the Documents tab is hidden, so a hidden tab is not left
            // selected.
            this.ultraTabControl1.SelectedTab = ultraTab4;
            ultraTab5.Visible = false;
        }

        private void DocumentGridFormOnClosing(object sender, CancelEventArgs e)
        {
            // Clearing the flag lets this pane handle document-search displays again. The tab is
            // then shown again.
            _isDocumentTabUndocked = false;
            // The form is disposed here, so a later undock builds a fresh one.
            _documentGridForm.Dispose();
            ultraTab5.Visible = true;
        }

        private void UndockStripItemAllItemTabOnClick(object sender, EventArgs e)
        {
            // The all-items tab has no undocked flag. Search displays still update it in this pane
            // while its window is open.
            _allItemsGridForm = new AllItemsGridForm(this);
            _allItemsGridForm.Closing += AllItemsGridFormOnClosing;
            _allItemsGridForm.Show();
            // Emails is selected before hiding, as in the documents undock.
            this.ultraTabControl1.SelectedTab = ultraTab4;
            ultraTab6.Visible = false;
        }

        /// <summary>
        /// Disposes the form and shows the tab again. There is no undocked flag to clear for this
        /// tab.
        /// </summary>
        private void AllItemsGridFormOnClosing(object sender, CancelEventArgs e)
        {
            _allItemsGridForm.Dispose();
            ultraTab6.Visible = true;
        }

        #region Designer generated code

        /// <summary>
        /// The subscription and components are disposed only on a disposing call with non-null
        /// components. base.Dispose runs in every case.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // Ends the grid-display subscription, so OnGridDisplay no longer runs against
                // disposed controls.
                if (_gridDisplayObserber != null)
                {
                    _gridDisplayObserber.Dispose();
                }
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and lays out all child controls with layout suspended, then resumes it at the
        /// end. The tab keys Emails, Documents and AllItems are what the constructor and
        /// SelectedTabChanged match on. The tab texts are what advanceSearch_Click and
        /// HasUserRightClickedOnTab match on.
        /// </summary>
        void InitializeComponent()
        {
            this.ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.ultraTab5 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.ultraTab6 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.DropDownEditorButton _dd = new Infragistics.Win.UltraWinEditors.DropDownEditorButton();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            this.ultraTabControlContextMenuStripDocumentTab = new System.Windows.Forms.ContextMenuStrip();
            this.ultraTabControlContextMenuStripAllItemsTab = new System.Windows.Forms.ContextMenuStrip();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.emailTabView = new ValvaLin.UserControls.EmailTabView();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.documentTabView1 = new ValvaLin.UserControls.DocumentTabView();
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.allItemsTab1 = new ValvaLin.UserControls.AllItemsTab();
            this.ultraTabControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.saveSearchButton = new Infragistics.Win.Misc.UltraButton();
            this.advanceSearch = new Infragistics.Win.Misc.UltraButton();
            this.contextPathLabel = new Infragistics.Win.Misc.UltraLabel();
            this.activeSearchPanel = new ValvaLin.UserControls.ActiveSearchPanel(this, null);
            this.ultraTabPageControl1.SuspendLayout();
            this.ultraTabPageControl2.SuspendLayout();
            this.ultraTabPageControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).BeginInit();
            this.ultraTabControl1.SuspendLayout();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            this.activeSearchPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraTab4
            // 
            this.ultraTab4.Key = "Emails";
            this.ultraTab4.TabPage = this.ultraTabPageControl1;
            this.ultraTab4.Text = "Emails";
            // 
            // ultraTab5
            // 
            this.ultraTab5.Key = "Documents";
            this.ultraTab5.TabPage = this.ultraTabPageControl2;
            this.ultraTab5.Text = "Documents";
            // 
            // ultraTab6
            // 
            this.ultraTab6.Key = "AllItems";
            this.ultraTab6.TabPage = this.ultraTabPageControl3;
            this.ultraTab6.Text = "All Items";
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.emailTabView);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(1, 21);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(974, 218);
            // 
            // emailTabView
            // 
            this.emailTabView.BackColor = System.Drawing.Color.White;
            this.emailTabView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.emailTabView.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.emailTabView.GridController = null;
            this.emailTabView.Location = new System.Drawing.Point(0, 0);
            this.emailTabView.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.emailTabView.Name = "emailTabView";
            this.emailTabView.Size = new System.Drawing.Size(974, 218);
            this.emailTabView.TabIndex = 0;
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.documentTabView1);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(974, 218);
            // 
            // documentTabView1
            // 
            this.documentTabView1.BackColor = System.Drawing.SystemColors.Control;
            this.documentTabView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.documentTabView1.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.documentTabView1.GridController = null;
            this.documentTabView1.Location = new System.Drawing.Point(0, 0);
            this.documentTabView1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.documentTabView1.Name = "documentTabView1";
            this.documentTabView1.Size = new System.Drawing.Size(974, 218);
            this.documentTabView1.TabIndex = 0;
            this.documentTabView1.Load += new System.EventHandler(this.documentTabView1_Load);
            // 
            // ultraTabPageControl3
            // 
            this.ultraTabPageControl3.Controls.Add(this.allItemsTab1);
            this.ultraTabPageControl3.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            this.ultraTabPageControl3.Size = new System.Drawing.Size(974, 218);
            // 
            // allItemsTab1
            // 
            this.allItemsTab1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.allItemsTab1.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.allItemsTab1.GridController = null;
            this.allItemsTab1.Location = new System.Drawing.Point(0, 0);
            this.allItemsTab1.Margin = new System.Windows.Forms.Padding(4);
            this.allItemsTab1.Name = "allItemsTab1";
            this.allItemsTab1.Size = new System.Drawing.Size(974, 218);
            this.allItemsTab1.TabIndex = 0;
            // 
            // ultraTabControl1
            // 
            this.ultraTabControl1.Controls.Add(this.ultraTabSharedControlsPage1);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl1);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl2);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl3);
            this.ultraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraTabControl1.Location = new System.Drawing.Point(0, 42);
            this.ultraTabControl1.Name = "ultraTabControl1";
            this.ultraTabControl1.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.ultraTabControl1.Size = new System.Drawing.Size(976, 240);
            this.ultraTabControl1.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.ButtonSoftHot;
            this.ultraTabControl1.StyleLibraryName = "LargeTabs";
            this.ultraTabControl1.TabButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
            this.ultraTabControl1.TabIndex = 1;
            this.ultraTabControl1.MouseClick += new MouseEventHandler(this.UltraTabControl1OnMouseClick);
            this.ultraTabControl1.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            this.ultraTab4,
            this.ultraTab5,
            this.ultraTab6});
            this.ultraTabControl1.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.ultraTabControl1_SelectedTabChanged);
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(974, 218);
            // 
            // ultraPanel1
            // 
            // 
            // ultraPanel1.ClientArea
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.saveSearchButton);
            this.ultraPanel1.ClientArea.Controls.Add(this.advanceSearch);
            this.ultraPanel1.ClientArea.Controls.Add(this.contextPathLabel);
            this.ultraPanel1.ClientArea.Controls.Add(this.activeSearchPanel);
            this.ultraPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraPanel1.Location = new System.Drawing.Point(0, 0);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new System.Drawing.Size(976, 60);
            this.ultraPanel1.TabIndex = 0;
            // 
            // saveSearchButton
            // 
            this.saveSearchButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance1.Image = IconResources.icon_16_save_search;
            appearance1.TextHAlignAsString = "Left";
            this.saveSearchButton.Appearance = appearance1;
            this.saveSearchButton.ImageSize = new System.Drawing.Size(0, 0);
            this.saveSearchButton.Location = new System.Drawing.Point(524, 5);
            this.saveSearchButton.Name = "saveSearchButton";
            this.saveSearchButton.Size = new System.Drawing.Size(94, 25);
            this.saveSearchButton.StyleLibraryName = "LargeTabs";
            this.saveSearchButton.TabIndex = 101;
            this.saveSearchButton.Text = "Save Search";
            this.saveSearchButton.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.saveSearchButton.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.saveSearchButton.Visible = false;
            this.saveSearchButton.Click += new System.EventHandler(this.saveSearchButton_Click);
            // 
            // advanceSearch
            // 
            this.advanceSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance2.Image = IconResources.icon_16_advanced_search;
            appearance2.TextHAlignAsString = "Left";
            this.advanceSearch.Appearance = appearance2;
            this.advanceSearch.ImageSize = new System.Drawing.Size(0, 0);
            this.advanceSearch.Location = new System.Drawing.Point(624, 5);
            this.advanceSearch.Name = "advanceSearch";
            this.advanceSearch.Size = new System.Drawing.Size(126, 25);
            this.advanceSearch.StyleLibraryName = "LargeTabs";
            this.advanceSearch.TabIndex = 100;
            this.advanceSearch.Text = "Advanced &Search";
            this.advanceSearch.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.advanceSearch.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.advanceSearch.Click += new System.EventHandler(this.advanceSearch_Click);
            // 
            // contextPathLabel
            // 
            this.contextPathLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            appearance9.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance9.TextVAlignAsString = "Middle";
            this.contextPathLabel.Appearance = appearance9;
            this.contextPathLabel.Font = new System.Drawing.Font("Segoe UI Semilight", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.contextPathLabel.Location = new System.Drawing.Point(3, 1);
            this.contextPathLabel.Name = "contextPathLabel";
            this.contextPathLabel.Size = new System.Drawing.Size(500, 38);
            this.contextPathLabel.TabIndex = 0;
            this.contextPathLabel.Text = "Context Path which can be very long";
            this.contextPathLabel.UseMnemonic = false;
            this.contextPathLabel.WrapText = false;
            // 
            // activeSearchPanel
            // 
            this.activeSearchPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.activeSearchPanel.Location = new System.Drawing.Point(754, 4);
            this.activeSearchPanel.Name = "activeSearchPanel";
            this.activeSearchPanel.Size = new System.Drawing.Size(180, 60);
            this.activeSearchPanel.TabIndex = 0;
            this.activeSearchPanel.RunSearchWithDefEvent += ActiveSearchPanelOnRunSearchWithDefEvent;
            // 
            // ultraTabControlContextMenuStripDocumentTab
            // 
            ToolStripItem undocktool = new ToolStripMenuItem("Undock Documents", Resources.Document1Add);
            undocktool.Click += UndockStripItemDocumentTabOnClick;
            ultraTabControlContextMenuStripDocumentTab.Items.Add(undocktool);
            // 
            // ultraTabControlContextMenuStripAllItemsTab
            // 
            ToolStripItem undocktoolAllItemsTab = new ToolStripMenuItem("Undock All Items", Resources.Document1Add);
            undocktoolAllItemsTab.Click += UndockStripItemAllItemTabOnClick;
            ultraTabControlContextMenuStripAllItemsTab.Items.Add(undocktoolAllItemsTab);
            // 
            // RightPaneView
            // 
            this.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.ultraTabControl1);
            this.Controls.Add(this.ultraPanel1);
            this.Name = "RightPaneView";
            this.Size = new System.Drawing.Size(976, 282);
            this.Load += new System.EventHandler(this.RightPaneView_Load);
            this.ultraTabPageControl1.ResumeLayout(false);
            this.ultraTabPageControl2.ResumeLayout(false);
            this.ultraTabPageControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).EndInit();
            this.ultraTabControl1.ResumeLayout(false);
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ResumeLayout(false);
            this.activeSearchPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
