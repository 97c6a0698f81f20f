/*
 * Hosts a tabbed results pane (Emails, Documents, All Items) whose three tab views share the one
 * GridController built in the constructor. The controller pushes each finished load through
 * GridDisplaySubject to OnGridDisplay, which sets the header label, the Save Search button, search
 * highlighting, filters and pagination according to the result type. SetContainer is the public
 * entry that routes a selected tree node to the controller as a saved search, a recents view or a
 * container load. Window bounds, state and screen index are written to Settings on closing and
 * read back on Load, while Move keeps currentScreen up to date.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reactive.Linq;
using System.Runtime;
using System.Threading;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinTabs;
using Garnero.Client.Common.Util;
using Garnero.Services.ContextStore;
using static ValvaLin.Logging;
using ValvaLin.Extensions;
using ValvaLin.Forms.AdvancedSearch;
using ValvaLin.Model.Grid;
using ValvaLin.Properties;
using ValvaLin.UserControls;
using TreeNode = Garnero.Services.ContextStore.TreeNode;

namespace ValvaLin.Forms
{
    public partial class RightPaneForm : BaseForm
    {
        /// <summary>
        /// Null until SetContainer is first called; read by the context label, the permission
        /// check, advanced search and save search.
        /// </summary>
        TreeNode _currentTreeNode;
        DropDownEditorButton _dd;
        SearchDefinition _currentSearch;
        private AdvancedSearchForm _advancedSearchform;
        readonly GridController _gridController;
        /// <summary>
        /// Subscription handle to the controller's display stream, kept so FormClosing can dispose
        /// it.
        /// </summary>
        private IDisposable _GridDisplayObserber;
        private ISaveSearch _saveSearch;
        public string SelectedTabName { get { return ultraTabControl1.SelectedTab.Text; } }
        /// <summary>
        /// While true, OnGridDisplay skips DocumentSearch results; DocumentGridFormOnClosing sets
        /// it back to false.
        /// </summary>
        private bool _isDocumentTabUndocked;


        /// <summary>
        /// Its position in Screen.AllScreens is saved on closing; if it is null or no longer
        /// listed, Array.IndexOf gives -1 and the next Load falls back to the default position.
        /// </summary>
        private Screen currentScreen;
        public bool isformLoaded;
        private DocumentGridForm _documentGridForm;
        private AllItemsGridForm _allItemsGridForm;

        public RightPaneForm()
        {
            // Captured on the constructing thread and handed to the GridController together with
            // the session and cache controller.
            SynchronizationContext synchronizationContext = SynchronizationContext.Current; ;

            _gridController = new GridController(ThisAddIn.LorviniaSession, Globals.ThisAddIn.CacheController, synchronizationContext);

            // Must run before the lines below, which read emailTabView, documentTabView1,
            // allItemsTab1 and ultraTabControl1 that it creates.
            InitializeComponent();
            Load += CustomWindow_Load;
            FormClosing += CustomWindow_FormClosing;
            Move += CustomWindow_Move;
            BackColor = Globals.ThisAddIn.RightPaneColour;
            emailTabView.BackColor = Globals.ThisAddIn.ToolBarColour;
            documentTabView1.BackColor = Globals.ThisAddIn.ToolBarColour;
            allItemsTab1.BackColor = Globals.ThisAddIn.ToolBarColour;

            // TabOptions 0 and 2 both hide the Documents and All Items tabs, leaving only Emails;
            // any other value leaves all three visible.
            if (VelviZoConfig.TabOptions == 0)
            {
                ultraTabControl1.Tabs["Documents"].Visible = false;
                ultraTabControl1.Tabs["AllItems"].Visible = false;
            }
            if (VelviZoConfig.TabOptions == 2)
            {
                ultraTabControl1.Tabs["Documents"].Visible = false;
                ultraTabControl1.Tabs["AllItems"].Visible = false;
            }

            // Each view can ask for the other's data: the email view triggers a MANAGED_DOC
            // refresh and the document view an EMAIL_ARTIFACT refresh.
            emailTabView.RefreshDocuments += emailTabView_RefreshDocuments;
            documentTabView1.RefreshEmails += documentTabView1_RefreshEmails;
            emailTabView.GridController = _gridController;
            documentTabView1.GridController = _gridController;
            allItemsTab1.GridController = _gridController;

            _saveSearch = new SaveSearch();
            // Every result type the controller publishes arrives in OnGridDisplay for as long as
            // this subscription lives.
            _GridDisplayObserber = _gridController.GridDisplaySubject.Subscribe(OnGridDisplay);

        }

        public GridController GridCtrlr
        {
            get { return _gridController; }
        }

        public TreeNode CurrentTreeNode
        {
            get { return _currentTreeNode; }
        }

        /// <summary>
        /// When the window is maximized or minimized, RestoreBounds is stored instead of Bounds, so
        /// the saved rectangle is the normal-size one. Any exception is logged and swallowed, so a
        /// settings failure does not stop the form from closing.
        /// </summary>
        private void CustomWindow_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                var screenIndex = Array.IndexOf(Screen.AllScreens, currentScreen);
                Settings.Default.ScreenIndex = screenIndex;
                 Settings.Default.WindowPosition = Location;
                Settings.Default.WindowSize = Size;
                Settings.Default.WindowState = WindowState;
                if (WindowState == FormWindowState.Normal)
                {
                    Settings.Default.WindowBounds = this.Bounds;
                }
                else
                {
                    Settings.Default.WindowBounds = this.RestoreBounds;
                }
                Settings.Default.Save();
                if (_GridDisplayObserber != null)
                {
                    _GridDisplayObserber.Dispose();
                }
                if (_advancedSearchform != null)
                {
                    _advancedSearchform.Dispose();
                }
                if (_dd != null)
                {
                    _dd.Dispose();
                }
            }
            catch (Exception ex)
            {
                Log.Error(string.Format("Error Form Closing Message Error:{0}", ex.Message));
            }
        }

        private void CustomWindow_Move(object sender, EventArgs e)
        {
            // Of the three assignments only the last, Screen.FromControl, decides the stored
            // screen.
            currentScreen = Screen.FromRectangle(new Rectangle(Location, Size));
            currentScreen = Screen.FromHandle(Handle);
            currentScreen = Screen.FromControl(this);
        }

        /// <summary>
        /// Placement runs in stages, each able to override the last: stored bounds are applied only
        /// if they intersect some screen (otherwise the origin is used), then Size comes from
        /// WindowSize, a saved Minimized state becomes Normal, and finally Location is replaced by
        /// the saved screen's position. Example: with two monitors and saved index 1, the window
        /// goes to the top-left of screen 1's working area; with one monitor, 1 is not less than 1,
        /// so it goes to (100, 100).
        /// </summary>
        private void CustomWindow_Load(object sender, EventArgs e)
        {
            var storedBounds = Settings.Default.WindowBounds;
            bool isStoredBoundsWithinScreen = Screen.AllScreens.Any(screen => screen.Bounds.IntersectsWith(storedBounds));
            if (isStoredBoundsWithinScreen)
            {
                this.Bounds = storedBounds;
            }
            else
            {
                Location = new Point(0, 0);
            }
            Size = Settings.Default.WindowSize;

            if (Settings.Default.WindowState != FormWindowState.Minimized)
                WindowState = Settings.Default.WindowState;
            else
                WindowState = FormWindowState.Normal;

            var savedScreenIndex = Settings.Default.ScreenIndex;
            var screens = Screen.AllScreens;

            if (savedScreenIndex >= 0 && savedScreenIndex < screens.Length)
            {
                // Restore the form to the saved screen
                var targetScreen = screens[savedScreenIndex];
                Location = GetValidWindowPosition(targetScreen.WorkingArea.Location);
                currentScreen = targetScreen;
            }
            else
            {
                // If the saved screen index is invalid, set default position
                Location = new Point(100, 100);
                currentScreen = Screen.FromRectangle(new Rectangle(Location, Size));
            }
            isformLoaded = true;
        }

        /// <summary>
        /// A point inside currentScreen's bounds comes back unchanged, even if the window then
        /// overflows that screen. Otherwise it is clamped into the nearest screen's working area so
        /// the whole window fits. Example: working area 0 to 1920 and window width 1150 with X =
        /// 1800 gives min(1800, 770) = 770, then max(0, 770) = 770.
        /// </summary>
        private Point GetValidWindowPosition(Point position)
        {
            if (!currentScreen.Bounds.Contains(position))
            {
                // Adjust position to be within the current screen
                var nearestScreen = Screen.FromPoint(position);
                var x = Math.Max(nearestScreen.WorkingArea.Left, Math.Min(position.X, nearestScreen.WorkingArea.Right - Size.Width));
                var y = Math.Max(nearestScreen.WorkingArea.Top, Math.Min(position.Y, nearestScreen.WorkingArea.Bottom - Size.Height));
                return new Point(x, y);
            }
            return position;
        }

        /// <summary>
        /// The Save Search button and all pagination are reset first, and each case turns back on
        /// only what applies to it. Saved and general searches act on all three tabs, EmailSearch
        /// only on the email view, DocumentSearch only on the document view. Recents and the
        /// container cases clear highlighting instead. A type not listed here leaves the label
        /// unchanged.
        /// </summary>
        private void OnGridDisplay(GridController.GridDisplayResultType gridDisplayResult)
        {
            saveSearchButton.Visible = false;
            HideAllSearchPagination();
            switch (gridDisplayResult)
            {
                case GridController.GridDisplayResultType.SavedSearch:
                    saveSearchButton.Visible = true;
                    // The title uses the controller's LastSelectedTreeNode, not _currentTreeNode.
                    contextPathLabel.Text = String.Format("Saved Search: {0}", _gridController.LastSelectedTreeNode.Name);
                    HightlightSearchResults();
                    ClearFilters();
                    ShowAllSearchPagination();
                    break;

                case GridController.GridDisplayResultType.Search:
                    emailTabView.clearHighlightSearchResults();
                    saveSearchButton.Visible = true;
                    contextPathLabel.Text = String.Format("Search Results");
                    HightlightSearchResults();
                    ClearFilters();
                    ShowAllSearchPagination();
                    break;

                case GridController.GridDisplayResultType.EmailSearch:
                    emailTabView.clearHighlightSearchResults();
                    saveSearchButton.Visible = true;
                    contextPathLabel.Text = String.Format("Search Results");
                    HightlightSearchResults();
                    ShowEmailSearchPagination();
                    break;

                case GridController.GridDisplayResultType.DocumentSearch:
                    
                    // While undocked the result is ignored here, but the Save Search button and
                    // pagination have already been hidden above.
                    if (!_isDocumentTabUndocked)
                    {
                        emailTabView.clearHighlightSearchResults();
                        saveSearchButton.Visible = true;
                        contextPathLabel.Text = String.Format("Search Results");
                        HightlightSearchResults();
                        ShowDocumentSearchPagination();
                    }
                    break;

                case GridController.GridDisplayResultType.Recents:
                    clearHighlightSearchResults();
                    ClearFilters();
                    contextPathLabel.Text = String.Format("Recent Items");
                    break;

                case GridController.GridDisplayResultType.Container:
                    clearHighlightSearchResults();
                    SetContextPathLabel();
                    ClearFilters();

                    break;

                case GridController.GridDisplayResultType.EmailContainer:
                    emailTabView.clearHighlightSearchResults();
                    SetContextPathLabel();
                    emailTabView.ClearFilters();
                    break;


                case GridController.GridDisplayResultType.DocumentContainer:
                    documentTabView1.clearHighlightSearchResults();
                    SetContextPathLabel();
                    documentTabView1.MaybeInvoke(() => documentTabView1.ClearFilters());

                    break;


            }
        }

        /// <summary>
        /// The emptiness test reads the controller's LastSelectedTreeNode, but both shown values
        /// come from _currentTreeNode. Example: if LastSelectedTreeNode has an empty
        /// ContainerFolderPath, the label shows _currentTreeNode.Name.
        /// </summary>
        private void SetContextPathLabel()
        {
            contextPathLabel.Text = String.IsNullOrEmpty(_gridController.LastSelectedTreeNode.ContainerFolderPath) ? _currentTreeNode.Name : _currentTreeNode.ContainerFolderPath;
        }

        private void ClearFilters()
        {
            emailTabView.ClearFilters();
            documentTabView1.MaybeInvoke(() => documentTabView1.ClearFilters());
            allItemsTab1.MaybeInvoke(() => allItemsTab1.ClearFilters());
        }

        /// <summary>
        /// Both views highlight the string form of the controller's last search definition; the All
        /// Items tab gets no highlighting.
        /// </summary>
        private void HightlightSearchResults()
        {
            var currentSearch = _gridController.LastSearchDefinition;
            emailTabView.highlightSearchResults(currentSearch.ToString());
            documentTabView1.highlightSearchResults(currentSearch.ToString());
        }

        /// <summary>
        /// For a search that is not partitioned, pagination stays hidden from the
        /// HideAllSearchPagination call at the start of OnGridDisplay.
        /// </summary>
        void ShowAllSearchPagination()
        {
            if (!_gridController.LastSearchDefinition.IsPartitionedSearch())
                return;
            emailTabView.ShowSearchPagination();
            documentTabView1.ShowSearchPagination();
            allItemsTab1.ShowSearchPagination();
        }

        void ShowEmailSearchPagination()
        {
            if (!_gridController.LastSearchDefinition.IsPartitionedSearch())
                return;
            emailTabView.ShowSearchPagination();
        }

        void ShowDocumentSearchPagination()
        {
            if (!_gridController.LastSearchDefinition.IsPartitionedSearch())
                return;
            documentTabView1.ShowSearchPagination();
        }

        void HideAllSearchPagination()
        {
            emailTabView.HideSearchPagination();
            documentTabView1.HideSearchPagination();
            allItemsTab1.HideSearchPagination();
        }

        private void clearHighlightSearchResults()
        {
            emailTabView.clearHighlightSearchResults();
            documentTabView1.clearHighlightSearchResults();
        }

        void documentTabView1_RefreshEmails()
        {
            _gridController.Refresh("EMAIL_ARTIFACT");
        }

        void emailTabView_RefreshDocuments()
        {
            _gridController.Refresh("MANAGED_DOC");
        }

        /// <summary>
        /// Raised by the active search panel; a null definition throws. The button stays hidden for
        /// the recent-items container query, which the check finds by substring in the definition's
        /// text.
        /// </summary>
        private void ActiveSearchPanelOnRunSearchWithDefEvent(object sender, SearchDefinition searchDefinition)
        {
            if (searchDefinition == null)
                throw new ArgumentNullException("searchDefinition");

            _currentSearch = searchDefinition;
            Cursor.Current = Cursors.WaitCursor;
            saveSearchButton.Visible = !searchDefinition.ToString().Contains("(container_id:RECENT_ITEMS)");
            _gridController.SetPartitionedSearch(searchDefinition);
        }

        /// <summary>
        /// Routing order matters: a SAVED_SEARCH type wins, then the RECENT_AREA context, then the
        /// read permission. Picking the same ContainerId again without forceRefresh returns early,
        /// but only after _currentTreeNode and the label have already been updated. Without
        /// permission, the label shows a notice and the container is still passed to the
        /// controller.
        /// </summary>
        public void SetContainer(TreeNode treeNode, bool forceRefresh = false)
        {
            try
            {
                var previousTreeNode = _currentTreeNode;
                _currentTreeNode = treeNode;
                contextPathLabel.Text = treeNode.ContainerFolderPath;

                if (treeNode.Type == "SAVED_SEARCH")
                {
                    _gridController.SetSavedSearch(treeNode);
                }
                else if (_currentTreeNode.ContextType == "RECENT_AREA")
                {
                    _gridController.SetRecents(_currentTreeNode);
                }
                else if (CheckReadItemsPermission())
                {
                    if (previousTreeNode != null && previousTreeNode.ContainerId == treeNode.ContainerId &&
                        !forceRefresh) return;

                    _gridController.SetContainer(_currentTreeNode);
                }
                else
                {
                    contextPathLabel.Text = "You do not have permission to read items in this Folder.";
                    _gridController.SetContainer(_currentTreeNode);
                }
            }
            catch (OutOfMemoryException)
            {
                GCSettings.LargeObjectHeapCompactionMode = GCLargeObjectHeapCompactionMode.CompactOnce;
                GC.Collect();

            }

            catch (Exception ex)
            {
                Log.Info(string.Format("Error Loading Data : {0}", ex.Message));
            }
        }

        bool CheckReadItemsPermission()
        {
            return _currentTreeNode.CanReadArts;
        }

        /// <summary>
        /// Advanced search exists only for the Emails and Documents tabs, so the button is hidden
        /// on All Items.
        /// </summary>
        private void ultraTabControl1_SelectedTabChanged(object sender, SelectedTabChangedEventArgs e)
        {
          
            if (e.Tab.Key == "Documents" || e.Tab.Key == "Emails")
            {
                advanceSearch.Show();
            }
            else
            {
                advanceSearch.Hide();
            }
        }

        /// <summary>
        /// Any previous advanced search form is closed and disposed only while this pane is
        /// visible. The new form's class is picked by the tab's display text, and its right edge is
        /// set against the button's left edge: a button at screen X 1200 and a form 400 wide give X
        /// 800. On the All Items tab no new form is created.
        /// </summary>
        private void advanceSearch_Click(object sender, EventArgs e)
        {
            if (_advancedSearchform != null && Visible)
            {
                _advancedSearchform.Close();
                _advancedSearchform.Dispose();
            }

            if (ultraTabControl1.SelectedTab.Text == "Emails")
            {
                _advancedSearchform = new AdvancedEmailSearch(_gridController);
                _advancedSearchform.SetCurrentFolder(_currentTreeNode);
                var pl = advanceSearch.PointToScreen(Point.Empty);
                _advancedSearchform.SetDesktopLocation(pl.X - _advancedSearchform.Width, pl.Y);
                _advancedSearchform.Show(this);

            }
            if (ultraTabControl1.SelectedTab.Text == "Documents")
            {
                _advancedSearchform = new AdvancedManagedDocumentSearch(_gridController);
                _advancedSearchform.SetCurrentFolder(_currentTreeNode);
                var pl = advanceSearch.PointToScreen(Point.Empty);
                _advancedSearchform.SetDesktopLocation(pl.X - _advancedSearchform.Width, pl.Y);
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
        /// Opens the save dialog at the button's top-left screen point, for the controller's last
        /// search and the current folder.
        /// </summary>
        private void saveSearchButton_Click(object sender, EventArgs e)
        {
            var pl = saveSearchButton.PointToScreen(Point.Empty);
            _saveSearch.RunSaveSearch(pl.X, pl.Y, _gridController.LastSearchDefinition, _currentTreeNode);
        }

        /// <summary>
        /// Hit-tests the click point and walks up to the enclosing tab element. The match is on the
        /// tab's Text, not its Key, so All Items must be passed as "All Items", not "AllItems". Any
        /// click other than a right click returns false.
        /// </summary>
        bool HasUserRightClickedOnTab(MouseEventArgs e, string tabName)
        {

            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                UIElement element = ultraTabControl1.UIElement.ElementFromPoint(e.Location);
                if (element != null)
                {
                    TabItemUIElement tabElement = (TabItemUIElement)element.GetAncestor(typeof(TabItemUIElement));
                    if (tabElement != null)
                    {
                        UltraTab tab = (UltraTab)tabElement.TabItem;
                        if (tab.Text == tabName)
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }


        /// <summary>
        /// Clears the undocked flag so document search results show in this pane again, and
        /// re-shows the Documents tab (ultraTab5).
        /// </summary>
        private void DocumentGridFormOnClosing(object sender, CancelEventArgs e)
        {
            _isDocumentTabUndocked = false;
            _documentGridForm.Dispose();
            ultraTab5.Visible = true;
        }

        /// <summary>
        /// Same as the document form handler, but for the All Items tab (ultraTab6); no flag is
        /// involved.
        /// </summary>
        private void AllItemsGridFormOnClosing(object sender, CancelEventArgs e)
        {
            _allItemsGridForm.Dispose();
            ultraTab6.Visible = true;

        }

        
    }
}
