using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Reactive.Linq;
using System.Runtime.InteropServices;
using EQATEC.Analytics;
using Infragistics.Win.UltraWinGrid;
using Garnero.Services.ContextStore;
using ValvaLin.Extensions;
using ValvaLin.Forms;
using ValvaLin.Forms.Export_Wizard;
using ValvaLin.Model;
using ValvaLin.Model.Decorator;
using ValvaLin.Properties;
using ValvaLin.Services.Entities;
using log4net;
using ZetaLongPaths;
using TreeView = System.Windows.Forms.TreeView;
using TreeNode = System.Windows.Forms.TreeNode;
using KmTreeNodeList = Garnero.Services.ContextStore.TreeNodeList;
using Outlook = Microsoft.Office.Interop.Outlook;
using System.Windows.Forms;

namespace ValvaLin.UserControls
{
    public partial class ContextLookUpControl : BaseUserControl
    {
        #region private fields
        /// <summary>
        /// Label nodes of the current tree (recent, favourites, mandatory), captured by both add
        /// methods from the model node's Type while the tree is rebuilt. Each rebuild points them
        /// at the new TreeNode objects, so code that reads them (grouping, IsRecentNode,
        /// IsUnderFavouriteNode, GetPersonal) must run after a rebuild has created that label.
        /// </summary>
        private TreeNode _recentTreeNode;
        private TreeNode _favTreeNode;
        private TreeNode _mandatoryTreeNode;
        /// <summary>
        /// Node under the cursor at the last right click. Every context-menu handler reads its Tag
        /// for the Garnero node it acts on. It refers to a TreeNode that the next rebuild discards,
        /// which is why mnuNewFolder_Click looks the node up again by Name inside its reload
        /// callback.
        /// </summary>
        private TreeNode _rightClickedNode;
        /// <summary>
        /// Read from contextTreeView.SelectedNode at the right click, after the clicked node has
        /// been selected; contextMenuTree_Closed puts it back when the menu closes.
        /// </summary>
        private TreeNode _priorToRightClickedNode;
        /// <summary>
        /// Top-level node inserted by AddSugestedContexts or NoSugestedContexts; each insert
        /// overwrites the field.
        /// </summary>
        TreeNode _sugestedNode;
        /// <summary>
        /// Public label, captured only while public workspaces are returned by config or included
        /// offline; the grouping and paging code regroup its children.
        /// </summary>
        TreeNode _publicTreeNode;
        /// <summary>
        /// Workspace or saved search last reported through NodeSelected. Drag and drop, move and
        /// copy treat it as the source whose items are being dragged, and the reloads pass it to
        /// LoadAllNodes as the node to reselect.
        /// </summary>
        public Garnero.Services.ContextStore.TreeNode SelectedTNode;
        /// <summary>
        /// TreeView node from the latest AfterSelect that got past the early guards; SetAndSelect
        /// uses its Tag to find a selected label again after a rebuild that had nothing else to
        /// select.
        /// </summary>
        public System.Windows.Forms.TreeNode SelectedTreeViewNode;
        /// <summary>
        /// Set by BeforeCollapse for a user collapse and cleared by the next AfterSelect, which it
        /// swallows.
        /// </summary>
        public bool isUserCollapse = false;
        /// <summary>
        /// True from DragEnter or DragOver until the drop or the leave ends. While it is true,
        /// AfterSelect returns at once, so a selection that follows the cursor during a drag never
        /// reports a workspace.
        /// </summary>
        private bool _dragDropInProgess;
        /// <summary>
        /// When offline, ReBuildTree reads this from the cache controller. It then counts like the
        /// ReturnPublicWorkspaces setting, both when S-prefixed nodes are filtered and when the
        /// public label is captured.
        /// </summary>
        public bool IncludePublicWorkspaceOffline = false;
        /// <summary>
        /// Set by every MouseDown from the click count, so it is true only within the mouse
        /// sequence of a double click; BeforeExpand and BeforeCollapse read it.
        /// </summary>
        public bool isDoubleClick;
        /// <summary>
        /// Set from the constructor argument; when true, a double click neither expands nor
        /// collapses a node.
        /// </summary>
        public bool isContextSelector;
        /// <summary>
        /// Set by a right click that changes the selection, so that the one AfterSelect which
        /// follows is ignored.
        /// </summary>
        public bool isRightClick;
        /// <summary>
        /// Created in the constructor before InitializeComponent, which calls its GetMetrics to
        /// scale the tree's ItemHeight from the base value 19.
        /// </summary>
        Responsive _responsiveObj;
        bool isRecentRefreshed = false;
        bool isRecentRefreshExpand = false;
        bool isRecentRefreshCollpse = false;

        /// <summary>
        /// Arguments for SendMessage in EnsureVisibleWithoutRightScrolling: the horizontal scroll
        /// message and the scroll-to-left code.
        /// </summary>
        const int WM_HSCROLL = 0x114;
        const int SB_LEFT = 6;

        #endregion

        #region dll imports

        /// <summary>
        /// Win32 SendMessage, used to send scroll messages straight to the tree's native window.
        /// </summary>
        [DllImport("user32.dll")]
        static extern int SendMessage(IntPtr hWnd, int wMsg, int wParam, int lParam);

        /// <summary>
        /// DragDrop calls this with Outlook's main window handle before it shows the upload dialog
        /// for dropped files.
        /// </summary>
        [DllImport("user32.dll", SetLastError = true)] 
        static extern void SwitchToThisWindow(IntPtr hWnd, bool fAltTab);

        #endregion


        /// <summary>
        /// Node under the cursor at the previous DragOver and the time the cursor reached it;
        /// DragOver expands a node once the cursor has stayed on it for more than one second.
        /// </summary>
        TreeNode lastDragDestination = null;
        DateTime lastDragDestinationTime = DateTime.UtcNow;
        /// <summary>
        /// Node list of the last ReBuildTree, after the public filter; the group-by toggle rebuilds
        /// from it without asking the model again.
        /// </summary>
        List<Garnero.Services.ContextStore.TreeNode> _currentNodeList = null;
        /// <summary>
        /// Name of the node selected at the last SaveTreeState; RestoreTreeState reselects the node
        /// with that Name, but only when this control has focus.
        /// </summary>
        string _savedSelectedName = null;
        /// <summary>
        /// Backs HideContextMenu; when it is true, a right click neither sets up nor shows the
        /// menu.
        /// </summary>
        private bool _hideContextMenu;
        private bool shouldFireNodeSelect = true;
        /// <summary>
        /// Backs ShowNonFileableNodes; while it is false, both add methods skip a model node named
        /// Recent Items.
        /// </summary>
        private bool _showNonFileableNodes;
        /// <summary>
        /// The Recent Lookups node built by recentlookupsSort; SelectRecentLookupNode searches its
        /// children.
        /// </summary>
        private TreeNode _recentlookups = null;
        /// <summary>
        /// Recent Items node that each rebuild inserts first under RootNode, unless HideRecentItems
        /// is set.
        /// </summary>
        private TreeNode _recentItemsNode = null;

        /// <summary>
        /// Raised with the chosen node and false when the user selects a workspace or saved search.
        /// FireRefresh raises it with SelectedTNode and true after items have been moved out of
        /// that workspace.
        /// </summary>
        public event Action<Garnero.Services.ContextStore.TreeNode, bool> NodeSelected;

        /// <summary>
        /// Raised only for a node whose ContextFileable is true, either by double click or by Enter
        /// in the tree.
        /// </summary>
        public event Action<Garnero.Services.ContextStore.TreeNode> NodeDoubleClicked;


        public ContextLookUpControl(bool isContextSelectorPanel = false)
        {
            // _responsiveObj must exist before InitializeComponent runs, because the designer code
            // calls its GetMetrics for the tree's ItemHeight. The scale factor is taken from the
            // primary screen's bounds.
            _responsiveObj = new Responsive(Screen.PrimaryScreen.Bounds); 
            _responsiveObj.SetMultiplicationFactor();
            InitializeComponent();
            isContextSelector = isContextSelectorPanel;
            // Without a context tree model the constructor stops here: no grouping state, no event
            // wiring and no theming hook, and the three menu items below keep their designer
            // visibility.
            if (ThisAddIn.ContextTreeModel == null) return;

            SetGroupingState();
        
            // These entries start hidden; NodeMouseClick sets their visibility again each time the
            // menu opens.
            mnuCreateContext.Visible = false;
            mnuCreateWorkspaceContext.Visible = false;
            updateDetails.Visible = false;

            // Called once per control; UnWireEvents, which Dispose calls, removes only the model
            // subscriptions.
            WireUpEvents();
            
            // The handler stays attached, so the theme and double buffering are applied whenever
            // the native handle is created, including a recreated handle.
            this.contextTreeView.HandleCreated += (sender, args) =>
            {
                this.contextTreeView.SetExplorerTheme();
                this.contextTreeView.SetDoubleBuffering();
            };

        }

        /// <summary>
        /// Builds the Recent Lookups node from the recent searches.
        /// </summary>
        public void recentlookupsSort()
        {
            // Builds a Recent Lookups node under RootNode from the global recent searches. Both
            // rebuild paths call it, so RootNode must already be set. An entry goes under an
            // already-added entry whose Name matches its parent id; otherwise it goes directly
            // under Recent Lookups.
            if (Globals.ThisAddIn.RecentSearchs.Any())
            {
                // The snapshot is taken before RefreshRecentSearchs clears the global list and
                // refills it from the service. This pass builds from the list as it was on entry,
                // and the refreshed list is used on the next call.
                List<Garnero.Services.ContextStore.TreeNode> treenodes = Globals.ThisAddIn.RecentSearchs.ToList();
                RefreshRecentSearchs();

                TreeNode rlTreeNode = new TreeNode();
                // 65 is an index into the tree's ImageList, used for both the normal and the
                // selected state.
                rlTreeNode.ImageIndex = 65;
                rlTreeNode.Name = "Recent Lookups";
                rlTreeNode.Text = "Recent Lookups";
                rlTreeNode.SelectedImageIndex = 65;
                RootNode.Nodes.Add(rlTreeNode);
                // Searches the whole tree by Name and takes the first hit. That is the node just
                // added, unless an earlier node is also named Recent Lookups.
                _recentlookups = contextTreeView.Nodes.Find("Recent Lookups", true)[0];

                foreach (var treenode in treenodes)
                {
                    // Looks for an already-added entry whose Name, set to its Id, equals this
                    // entry's Pid. Order matters: a child listed before its parent finds nothing
                    // and lands at the top level of Recent Lookups.
                    var found = _recentlookups.Nodes.Find(treenode.Pid, true);
                    TreeNode newNode = new TreeNode();

                    // With workspace codes hidden, a CONTEXT entry shows ContextName, or Name when
                    // that is null. Every other case shows Name.
                    if (VelviZoConfig.HideWorkspaceCode)
                    {
                        if (treenode.Type == nameof(KmTreeNodeType.CONTEXT))
                        {
                            newNode.Text = treenode.ContextName ?? treenode.Name;
                            newNode.Name = treenode.Id;
                            newNode.Tag = treenode;
                            newNode.ToolTipText = treenode.Description;
                        }
                        else
                        {
                            newNode.Text = treenode.Name;
                            newNode.Name = treenode.Id;
                            newNode.Tag = treenode;
                            newNode.ToolTipText = treenode.Description;
                        }
                        
                    }
                    else
                    {
                        newNode.Text = treenode.Name;
                        newNode.Name = treenode.Id;
                        newNode.Tag = treenode;
                        newNode.ToolTipText = treenode.Description;
                    }
                    // The shared helper chooses the image from the model node once Text, Name and
                    // Tag are set.
                    Helper.SetTreeNodeImage(treenode, newNode);
                    if (found.Any())
                    {
                        found[0].Nodes.Add(newNode);
                    }
                    else
                    {
                        _recentlookups.Nodes.Add(newNode);
                    }
                }
                // The handler is detached so that expanding Recent Lookups does not run
                // SaveTreeState and overwrite the map that the rebuild is about to restore. It is
                // reattached right after the expand.
                this.contextTreeView.AfterExpand -= this.contextTreeView_AfterExpand;
                _recentlookups.Expand();
                this.contextTreeView.AfterExpand += this.contextTreeView_AfterExpand;
            }
        }
        /// <summary>
        /// Builds the Container image List
        /// </summary>
        private void BuildTreeImageList()
        {
            // Builds a replacement ImageList from icon resources. The order of the array fixes
            // each icon's index, so reordering entries changes which image every ImageIndex shows
            // once this list is assigned.
            ImageList imageList = new ImageList();
            var bmps = new[] { 
                                IconResources.icon_16_context_personal , //0  Personal
                                IconResources.icon_16_delete, //1  Office
                                IconResources.icon_16_context_favorite, //2  Favourite
                                IconResources.icon_16_context_deleted, //3  Garbage
                                IconResources.icon_16_delete, //Bin -3
                                IconResources.icon_16_delete, //New -3
                                IconResources.icon_16_delete, //Office  Area -3
                                IconResources.icon_16_context_recent, //4 Recent  
                                IconResources.icon_16_context_folder, //5 Folder
                                IconResources.icon_16_context_my_areas //6 My Profile 

                            };
            imageList.Images.AddRange(bmps);
            contextTreeView.ImageList = imageList;
        }

        /// <summary>
        /// Sets the backcolour to the same as the outlook panel it is to be displayed upon.
        /// </summary>
        /// <param name="color"></param>
        public void SetBackColour(Color color)
        {
            contextTreeView.BackColor = color;
            this.BackColor = color;
        }

        /// <summary>
        /// Clears the TreeView selection
        /// </summary>
        public void ClearSelection()
        {
            // Only the TreeView selection is cleared; SelectedTNode and SelectedTreeViewNode keep
            // their values.
            contextTreeView.SelectedNode = null;
        }

        private void SetGroupingState()
        {
            // Setting Checked can raise CheckStateChanged. That handler acts only when the value
            // differs from VelviZoConfig.IsGroupByClient, so no rebuild happens during
            // construction.
            groupByClientToolStripMenuItem.Checked = VelviZoConfig.IsGroupByClient;
        }

        /// <summary>
        /// Read by each rebuild; when it is true, no Recent Items node is inserted under RootNode.
        /// </summary>
        public bool HideRecentItems{ get; set; }

        #region 
        /// <summary>
        /// Unwires events
        /// </summary>
        public void UnWireEvents()
        {
            // Called from Dispose. Only the three model subscriptions are removed; menu and tree
            // handlers are left attached.
            if (ThisAddIn.ContextTreeModel != null)
            {
                ThisAddIn.ContextTreeModel.TNode_LoadAll -= ContextTreeModel_LoadAll;
                
                ThisAddIn.ContextTreeModel.TNode_Added -= ContextTreeModel_AddTNode;

                ThisAddIn.ContextTreeModel.TNode_Removed -= ContextTreeModel_RemoveTNode;
                
            }

        }

        /// <summary>
        ///  Wires up events.
        /// </summary>
        private void WireUpEvents()
        {
            // The menu items wired here have no Click handler in the designer code. Calling this
            // method twice would attach every handler twice.
            mnuAddToFavourites.Click += mnuAddToFavourites_Click;
            mnuRemoveFavourites.Click += mnuRemoveFavourites_Click;
            mnuCreateContext.Click += mnuCreateContext_Click;
            mnuCreateWorkspaceContext.Click += mnuCreateWorkspaceContext_Click;
            mnuNewFolder.Click += mnuNewFolder_Click;
            mnuRenameFolder.Click += mnuRenameFolder_Click;

            this.contextTreeView.AfterCollapse += this.contextTreeView_AfterCollapse;
            this.contextTreeView.AfterExpand += this.contextTreeView_AfterExpand;

            // From here on the control reacts to model loads, additions and removals until
            // UnWireEvents runs.
            ThisAddIn.ContextTreeModel.TNode_LoadAll += ContextTreeModel_LoadAll;

            ThisAddIn.ContextTreeModel.TNode_Added += ContextTreeModel_AddTNode;

            ThisAddIn.ContextTreeModel.TNode_Removed += ContextTreeModel_RemoveTNode;
        }
        #endregion

        #region Public Methods

        public bool CheckBoxMultiSelectMode
        {
            get { return contextTreeView.CheckBoxes; }
            set { contextTreeView.CheckBoxes = value; }
        }

        /// <summary>
        /// Finds node with conatiner id.
        /// </summary>
        /// <param name="containerId">The container id.</param>
        /// <param name="name"></param>
        public void FindNodeWithConatinerId(string containerId, string name)
        {
            // Personal, Office, New and Deleted are looked up by name as areas; anything else is
            // looked up by container id in the model. Example: name "Office" calls
            // FindMyAreaNode("Office") and ignores containerId.
            var treeNode = (name == "Personal" || name == "Office" || name == "New" || name == "Deleted") ? ThisAddIn.ContextTreeModel.FindMyAreaNode(name) : ThisAddIn.ContextTreeModel.FindNode(containerId);
            
            if (treeNode != null)
            {
                //We need to get the node this exists inside the treeview as our reference of this form doesn't.
                var found = contextTreeView.Nodes.Find(treeNode.Id, true);
                // Find matches TreeNode.Name, which the add methods set to the model node's Id,
                // and the first match in tree order is selected.
                contextTreeView.SelectedNode = found.First();
  
            }
            else
            {
                //I can't find it in the model so it must be a favourite or recent lookup.
                //Go and fetch it.
                KmTreeNodeList KmTreeNodeList = ThisAddIn.LorviniaSession.MainService.GetContextTree(containerId);
                // When the model lacks the node, the context tree for the container is fetched and
                // only its first node is added to the model's recents. Nothing is selected here.
                if (KmTreeNodeList.Any())
                {
                    ThisAddIn.ContextTreeModel.AddRecent(KmTreeNodeList.First());
                }

            }
        }

        void ContextTreeModel_RemoveTNode(Garnero.Services.ContextStore.TreeNode tn)
        {
            // The removal runs inside contextTreeView.MaybeInvoke, as the other model callbacks
            // here do.
            contextTreeView.MaybeInvoke(() => RemoveTNodefromTreeView(tn));
        }

        void ContextTreeModel_AddTNode(Garnero.Services.ContextStore.TreeNode tn)
        {
            contextTreeView.MaybeInvoke(() =>
            {

                // A parent id starting with R marks a node that belongs at the top. It is inserted
                // first among its siblings, and any node already showing the same Id is removed
                // first. Example: Pid "R-2" removes an older node with the same Id and inserts at
                // index 0 under R-2; Pid "F-1" appends under F-1.
                bool topSibling = tn.Pid.StartsWith("R");

                contextTreeView.BeginUpdate();
                AddTNodeToTreeView(tn, topSibling, false, topSibling);
                contextTreeView.EndUpdate();

            });

        }
      
        private void ContextTreeModel_LoadAll(List<Garnero.Services.ContextStore.TreeNode> nodes, Garnero.Services.ContextStore.TreeNode selectNode)
        {
            //TF6237 - Added IncludePublicWorkspaceOffline for offline only.
            if (!VelviZoConfig.ReturnPublicWorkspacesPaging || (!VelviZoConfig.ReturnPublicWorkspaces && !IncludePublicWorkspaceOffline))
            {
                // This branch runs when paging of public workspaces is off, or when public
                // workspaces are excluded both by config and by the offline flag; the nodes passed
                // in are used as they are.
                this.contextTreeView.MaybeInvoke(() =>
                {
                    // While a modal dialog is up and the email grid is not showing, the tree is
                    // only rebuilt and selectNode is ignored.
                    if (ThisAddIn.IsInModal && !Globals.ThisAddIn.EmailGridShowing)
                        SetAllNodes(nodes);
                    else
                        SetAndSelect(nodes, selectNode);
                });
            }
            else
            {
                this.contextTreeView.MaybeInvoke(() =>
                {
                    // Paging branch. The host is identified by the Name of the control four
                    // parents up, and the nodes come from the model's GetNodes, not from the
                    // argument. Under a modal dialog, a ContextSelector host always rebuilds and a
                    // NavPanel host rebuilds only while ThisAddIn.NewFolderName is set. Otherwise
                    // both hosts rebuild and select, and any other host leaves the tree unchanged.
                    string parentName = contextTreeView.Parent?.Parent?.Parent?.Parent?.Name;
                    if (ThisAddIn.IsInModal && !Globals.ThisAddIn.EmailGridShowing)
                    {
                        if (parentName.Equals("ContextSelector"))
                            SetAllNodes(ThisAddIn.ContextTreeModel.GetNodes());
                        else if (parentName.Equals("NavPanel") && !string.IsNullOrEmpty(ThisAddIn.NewFolderName))
                        {
                            SetAllNodes(ThisAddIn.ContextTreeModel.GetNodes());
                        }
                    }
                    else
                    {
                        if (parentName.Equals("ContextSelector"))
                            SetAndSelect(ThisAddIn.ContextTreeModel.GetNodes(), selectNode);
                        else if(parentName.Equals("NavPanel"))
                            SetAndSelect(ThisAddIn.ContextTreeModel.GetNodes(), selectNode);
                    }
                });
                
            }
        }

        private void EnsureVisibleWithoutRightScrolling(TreeNode node)
        {
            // Null is ignored, so callers can pass SelectedNode without checking it.
            if(node == null) return;
            node.EnsureVisible();
            // Scroll back to the left in case a long name scrolled the tree
            SendMessage(contextTreeView.Handle, WM_HSCROLL, SB_LEFT, 0);
        }

        public void SelectRecentLookupNode(string containerId)
        {  
            // Expansion is restored first, so the Recent Lookups branch is in its saved state
            // before a child is selected.
            RestoreTreeState();
            if (_recentlookups != null)
            {
                foreach (TreeNode node in _recentlookups.Nodes)
                {
                    var tn = node.Tag as Garnero.Services.ContextStore.TreeNode;
                    // Each child of Recent Lookups is expected to carry a Garnero tag. Only
                    // the first match on container id is selected.
                    if (tn.ContextContainerId == containerId)
                    {
                        // The selection runs through MaybeInvoke; the loop stops at the first
                        // matching container id.
                        contextTreeView.MaybeInvoke(() =>
                        {
                            contextTreeView.SelectedNode = node;
                            contextTreeView.SelectedNode.EnsureVisible();
                            EnsureVisibleWithoutRightScrolling(contextTreeView.SelectedNode);
                        });
                        break;
                    }
                }
            }

        }
        #endregion

        #region Helper methods

        /// <summary>
        /// Sets and select a tree node.
        /// </summary>
        /// <param name="nodes">The nodes.</param>
        /// <param name="selectNode">The select node.</param>
        private void SetAndSelect(List<Garnero.Services.ContextStore.TreeNode> nodes, Garnero.Services.ContextStore.TreeNode selectNode)
        {
            // Rebuilds the tree, then picks what to select. An empty Id means a favourite to match
            // by container id, a non-empty Id is searched by Name, and no selectNode means
            // reselecting the label that was selected before.
            SetAllNodes(nodes);

            if (selectNode != null)
            {
                if (string.IsNullOrEmpty(selectNode.Id)) 
                {
                    // This is the shape of the node that mnuSearch_Click and AddtoFavourites pass
                    // to LoadAllNodes: only ContextContainerId is set. Only the direct children of
                    // the favourites label are compared.
                    if (!string.IsNullOrEmpty(selectNode.ContextContainerId))
                    {
                        foreach (TreeNode favourite in _favTreeNode.Nodes)
                        {
                            var kmTreeNode = favourite.Tag as Garnero.Services.ContextStore.TreeNode;
                            if (kmTreeNode != null && kmTreeNode.ContextContainerId == selectNode.ContextContainerId)
                            {
                                contextTreeView.SelectedNode = favourite;
                                contextTreeView.SelectedNode.EnsureVisible();
                                EnsureVisibleWithoutRightScrolling(contextTreeView.SelectedNode);
                                break;
                            }
                        }
                    }
                }
                else
                {
                    // Name holds the model Id, so this finds every tree node built from that Id,
                    // including copies under other labels.
                    var found = contextTreeView.Nodes.Find(selectNode.Id, true);
                    if (found.Any())
                    {
                        if (found.Length > 1)
                        {
                            //My profile has same object id as private workspace,
                            //we always want to select the workspace we added not 'my profile'.
                            contextTreeView.SelectedNode = found[1];
                        }
                        else
                        {
                            contextTreeView.SelectedNode = found[0];
                        }
                       
                        contextTreeView.SelectedNode.EnsureVisible();
                        EnsureVisibleWithoutRightScrolling(contextTreeView.SelectedNode);
                    }
                    else
                    {
                        Logging.Log.InfoFormat("Can't find Recent lookup node {0}", selectNode.Name);
                    }
                }
            }
            else
            {
                if (SelectedTreeViewNode != null)
                {

                    // The rebuild has replaced the old TreeNode objects, so a selected label is
                    // found again by comparing the Id in each node's Tag.
                    var kmTreeNode = SelectedTreeViewNode.Tag as Garnero.Services.ContextStore.TreeNode;

                    if (kmTreeNode != null && kmTreeNode.Type.Contains("LABEL"))
                    {
                        var node = contextTreeView.FindNode(n => (n.Tag as Garnero.Services.ContextStore.TreeNode)?.Id == kmTreeNode.Id);
                        if (node == null) return;
                        contextTreeView.SelectedNode = node;
                        EnsureVisibleWithoutRightScrolling(node);
                    }

                }
            }
        }

        /// <summary>
        /// Sets all nodes.
        /// </summary>
        /// <param name="nodes">The nodes.</param>
        public void SetAllNodes(List<Garnero.Services.ContextStore.TreeNode> nodes)
        {
            // Rebuilds with no filter, so every node in the list is added.
            ReBuildTree(nodes, null);
        }

        public void SetAllNodes_New(List<Garnero.Services.ContextStore.TreeNode> nodes)
        {
            // Delegates to BuildTree_New, which copies the shared tree instead of building from
            // model nodes.
            BuildTree_New(nodes);
        }

        /// <summary>
        /// Sets all nodes with filter.
        /// </summary>
        /// <param name="nodes">The nodes.</param>
        /// <param name="filterBy">The filter by.</param>
        public void SetAllNodesWithFilter(List<Garnero.Services.ContextStore.TreeNode> nodes, string filterBy)
        {
            // Rebuilds keeping only the CONTEXT nodes whose Name passes ContainsNoCase(filterBy);
            // every other node type is kept.
            ReBuildTree(nodes, filterBy);
        }
        #endregion

        #region Event Handlers

        /// <summary>
        /// Handles the AfterSelect event of the contextTreeView control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.TreeViewEventArgs"/> instance containing the event data.</param>
        private void contextTreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // During a drag, DragOver moves the selection with the cursor; those changes must not
            // report a workspace.
            if (_dragDropInProgess) return;

            //If you try and collapse a node by double clicking on its label it also invokes
            //the AfterSelect method. If we collapse whilst the workspace is being loaded this
            //causes an error.

            if (isUserCollapse && contextTreeView.SelectedNode != null)
            {
                // The flag is consumed by the first AfterSelect after a user collapse.
                isUserCollapse = false;
                return;
            }

            if (isRightClick)
            {
                isRightClick = false;
                return;
            }
            // Recorded before the menu check, so SetAndSelect can find this node again even when
            // no event is raised.
            SelectedTreeViewNode = e.Node;
            try
            {
                // While the context menu is open, no selection is reported and SelectedTNode keeps
                // its value.
                if (contextMenuTree.Visible) return;
                // Cleared before the checks. A node without a Garnero tag, or a tagged node with
                // no container that is not a saved search, leaves SelectedTNode null.
                SelectedTNode = null;
                if (e.Node != null)
                {
                    var treeNode = e.Node.Tag as Garnero.Services.ContextStore.TreeNode;
                    if (treeNode == null) return;
                    // A container id marks something that holds items. Saved searches have none
                    // but are reported as well; both raise NodeSelected with false.
                    if (treeNode.ContainerId != null)
                    {
                        SelectedTNode = treeNode;
                        if (NodeSelected != null) NodeSelected(SelectedTNode,false);
                    }
                    else if (treeNode.Type == "SAVED_SEARCH")
                    {
                        SelectedTNode = treeNode;
                        if (NodeSelected != null) NodeSelected(SelectedTNode,false);
                    }
                }
            }
            catch (Exception ex)
            {
                Logging.Log.Error(ex);
            }

        }
        /// <summary>
        /// Handles the NodeMouseDoubleClick event of the contextTreeView control. This sorts out the Enter press, as double click then Enter
        /// would cause the node to be filed twice, in the wrong place.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.TreeNodeMouseClickEventArgs"/> instance containing the event data.</param>
        private void contextTreeView_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Only fileable nodes are passed on; a double click on a label, or on a node that
            // cannot be filed into, does nothing here.
            var treeNode = e.Node.Tag as Garnero.Services.ContextStore.TreeNode;
            if (treeNode != null && treeNode.ContextFileable)
            {
                //fire node double click event
                if (NodeDoubleClicked != null) NodeDoubleClicked(treeNode);
            }
        }

        /// <summary>
        /// Determines whether [is child node] [the specified child node].
        /// </summary>
        /// <param name="childNode">The child node.</param>
        /// <param name="parentNode">The parent node.</param>
        /// <returns>
        /// 	<c>true</c> if [is child node] [the specified child node]; otherwise, <c>false</c>.
        /// </returns>
        private bool IsChildNode(TreeNode childNode, TreeNode parentNode)
        {
            // Walks up from childNode one parent at a time, and a node counts as its own child.
            // Example: for A > B > C, IsChildNode(C, A) checks C, then B, then A and returns true;
            // IsChildNode(A, C) reaches A's null parent and returns false.
            if (childNode == parentNode) return true;
            return (childNode.Parent == null) ? false : IsChildNode(childNode.Parent, parentNode);
        }

        /// <summary>
        /// Handles the NodeMouseClick event of the contextTreeView control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.TreeNodeMouseClickEventArgs"/> instance containing the event data.</param>
        private void contextTreeView_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            try
            {
                // A hit on the plus/minus glyph only toggles expansion, so neither the menu nor
                // NodeSelected is triggered by it.
                System.Drawing.Point p = e.Location;
                TreeViewHitTestInfo hitTestInfo = contextTreeView.HitTest(p);
                TreeNode selectedNode = hitTestInfo.Node;
                if (selectedNode != null && hitTestInfo.Location == TreeViewHitTestLocations.PlusMinus)
                {
                    return;
                }
                else if (e.Button == MouseButtons.Right && !HideContextMenu)
                {
                    if (!e.Node.IsSelected)
                    {
                        // Set before the selection changes, so the AfterSelect raised by the next line
                        // is swallowed and opening the menu does not load the workspace. (Set for a
                        // node already selected, no AfterSelect came and the next selection was lost.)
                        isRightClick = true;
                        contextTreeView.SelectedNode = e.Node;
                    }
                    // Both fields hold the clicked node at this point. The menu handlers act on
                    // _rightClickedNode, and contextMenuTree_Closed restores
                    // _priorToRightClickedNode.
                    _priorToRightClickedNode = contextTreeView.SelectedNode;
                    _rightClickedNode = e.Node;

                    // Only nodes that carry a Garnero node get the menu; for any other node the
                    // menu is not shown.
                    if (_rightClickedNode.Tag is Garnero.Services.ContextStore.TreeNode tn)
                    {
                        // Permissions apply to workspaces and folders only. AD_HOC marks an ad hoc
                        // workspace, which may be renamed when CanUpdate is set.
                        bool isVisible = tn.Type == "CONTEXT" || tn.Type == "CONTEXT_FOLDER" ;
                        bool isAdhoc = tn.ContextType == "AD_HOC";
                        contextMenuTree.Enabled = true;
                        var canDelete = tn.CanDelete;
                        var canCreate = tn.CanCreate;
                        var canUpdate = tn.CanUpdate;

                        // The area is read from the Id prefix: F for favourites, S for public, M
                        // for private. These flags, not the node's position in the tree, decide
                        // several entries below.
                        var isFavouriteNode = IsFavourite(tn.Id);
                        var isPublicNode = IsPublic(tn.Id);
                        var isPrivateNode = IsPrivate(tn.Id);
                        // Path checks against the label fields: whether the node lies inside the
                        // favourites branch, and whether it is the recent label itself.
                        var isUnderFavourite = IsUnderFavouriteNode(e.Node);
                        var isRecentNode = IsRecentNode(e.Node);

                        mnuPermisisons.Visible = isVisible;
                        clearFavouritesToolStripMenuItem.Visible = isFavouriteNode;
                        clearRecentsToolStripMenuItem.Visible = isRecentNode;

                        // Create entries appear only on the favourites label itself, need the
                        // matching creator right, and are suppressed by DisableCreateDeteleFolder.
                        mnuCreateContext.Visible = tn.Type== "FAVOURITE_CONTEXTS_LABEL" && Globals.ThisAddIn.IsAdhocCreator && !VelviZoConfig.DisableCreateDeteleFolder;
                        mnuCreateWorkspaceContext.Visible = tn.Type == "FAVOURITE_CONTEXTS_LABEL" && Globals.ThisAddIn.IsContextCreator && !VelviZoConfig.DisableCreateDeteleFolder;
                        // An Id of exactly S- is a collection folder that grouping builds under
                        // the public label, so a whole collection can be added. A node already in
                        // favourites never offers Add.
                        mnuAddToFavourites.Visible = (tn.Type == "CONTEXT" || tn.Id == "S-") && !isFavouriteNode;
                        // Remove needs a fileable CONTEXT that is both F-prefixed and inside the
                        // favourites branch. The single & gives the same result as && for these
                        // bools.
                        mnuRemoveFavourites.Visible = isFavouriteNode & isUnderFavourite && tn.ContextFileable && tn.Type == "CONTEXT";
                        // Grouping is offered in favourite or public areas, but never when the
                        // parent control's Text is the context selector title.
                        groupByClientToolStripMenuItem.Visible = (isFavouriteNode | isPublicNode) && this.Parent.Text != Resources.ContextSelectorTitle;

                        //========================================
                        //Rule Summary (FTP 1 - both Folders and Workspaces need to be shown based on CanUpdate Permissions.)
                        //========================================
                        //1. Rename
                        //2.Create (both Folder and Workspace Creation)
                        //3.Remove
                        //========================================
                        mnuRenameFolder.Visible = (tn.Type == "CONTEXT_FOLDER" && canUpdate && !VelviZoConfig.DisableCreateDeteleFolder) ||( isAdhoc && canUpdate && !VelviZoConfig.DisableCreateDeteleFolder);
                        // New Folder is offered on folders and workspaces that allow creating,
                        // unless DisableCreateDeteleFolder is set.
                        mnuNewFolder.Visible = ((tn.Type == "CONTEXT_FOLDER" || tn.Type == "CONTEXT") && canCreate && !VelviZoConfig.DisableCreateDeteleFolder);
                        // Delete is offered only for folders, never for workspaces.
                        mnuRemoveFolder.Visible = tn.Type == "CONTEXT_FOLDER" && canDelete && !VelviZoConfig.DisableCreateDeteleFolder;
                       
                        //================================================
                        //RULE SUMMARY FOR ADD TO FAVOURITES (FTP 1)
                        //===========================================
                        // Show Add to Favourites for Context and Public Workspaces.
                        // {tn.Type == "CONTEXT" || tn.Id == "S-")}
                        //===========================================

                        if (Globals.ThisAddIn.isOffline)
                        {
                            // Offline, these entries depend only on the node. Online, they also
                            // need the user's exporter, external-share or invitation-creator
                            // right, and an invitation also requires the user to own the node.
                            exportToolStripMenuItem.Visible = tn.ContextFileable && tn.CanReadArts;
                            mnuShare.Visible = tn.ContextFileable && tn.CanReadArts;
                            this.createInviteToolStripMenuItem.Visible = (tn.Type == "CONTEXT_FOLDER" || tn.Type == "CONTEXT");
                        }
                        else
                        {
                            exportToolStripMenuItem.Visible = (Globals.ThisAddIn.IsExporter && tn.ContextFileable && tn.CanReadArts);
                            mnuShare.Visible = (Globals.ThisAddIn.IsShareExternal && tn.ContextFileable && tn.CanReadArts);
                            // Show create invite option for folder/workspace.
                            this.createInviteToolStripMenuItem.Visible = (tn.Type == "CONTEXT_FOLDER" || tn.Type == "CONTEXT") && (tn.IsOwner && Globals.ThisAddIn.IsWorkspaceInvitationCreators);
                        }
                        // The OneDrive entry shows only on the mandatory label of an M-prefixed
                        // node, and only when the config switch is on.
                        this.SyncWithOneDrive.Visible = isPrivateNode && tn.Type == "MANDATORY_CONTEXTS_LABEL" && VelviZoConfig.EnableOneDriveUploaderForPrivateWorkSpace;
                        // The separator follows the entries it separates: it shows when
                        // permissions, rename, delete or create could be visible, using the same
                        // tests as those entries.
                        toolStripSeparator2.Visible = (!tn.ContextPersonal & isVisible) || (tn.Type == "CONTEXT_FOLDER" & canUpdate) || (isAdhoc && canUpdate) || (tn.Type == "CONTEXT_FOLDER" & canDelete) || ((tn.Type == "CONTEXT_FOLDER" || tn.Type == "CONTEXT") & canCreate);
                        // The third separator goes with the group entry for favourite areas
                        // outside the context selector.
                        toolStripSeparator3.Visible = (isFavouriteNode && this.Parent.Text != Resources.ContextSelectorTitle);
                        deleteSavedSearchToolStripMenuItem.Visible = tn.Type == "SAVED_SEARCH" & canDelete;
                        renameSavedSearchToolStripMenuItem.Visible = tn.Type == "SAVED_SEARCH" & canUpdate;

                        

                        // Offline, an entry may still be visible but is disabled.
                        if (Globals.ThisAddIn.isOffline)
                        {
                            mnuRenameFolder.Enabled = false;
                            mnuCreateContext.Enabled = false;
                            mnuCreateWorkspaceContext.Enabled = false;
                            mnuRemoveFavourites.Enabled = false;
                            mnuNewFolder.Enabled = false;
                            exportToolStripMenuItem.Enabled = false;
                            mnuShare.Enabled = false;
                            toolStripSeparator2.Enabled = false;
                            toolStripSeparator3.Enabled = false;
                            createInviteToolStripMenuItem.Enabled = false;
                            deleteSavedSearchToolStripMenuItem.Enabled = false;
                            renameSavedSearchToolStripMenuItem.Enabled = false;
                            mnuRemoveFolder.Enabled = false;
                            mnuSearch.Enabled = false;
                            clearFavouritesToolStripMenuItem.Enabled = false;
                            mnuPermisisons.Enabled = false;
                            mnuRefresh.Enabled = false;
                            mnuAddToFavourites.Enabled = false;
                            clearRecentsToolStripMenuItem.Enabled = false;
                        }

                        // Shown only when Salesforce integration is on, and only for a fileable
                        // CONTEXT.
                        updateDetails.Visible = VelviZoConfig.IsSalesforceIntegrationEnabled && tn.Type == "CONTEXT" && tn.ContextFileable;
                        // The menu opens at the screen position of the mouse pointer.
                        contextMenuTree.Show(Cursor.Position);
                    }
                    // Keeps the clicked node selected after the menu opens.
                    contextTreeView.SelectedNode = e.Node;
                }

                // A left click on the node that is now selected raises NodeSelected again. This
                // covers a click on the node that was already selected, for which no AfterSelect
                // comes.
                if (e.Button == MouseButtons.Left && e.Node.IsSelected)
                {
                    var treeNode = contextTreeView.SelectedNode.Tag as Garnero.Services.ContextStore.TreeNode;
                    
                    if (treeNode != null && treeNode.ContainerId != null)
                    {
                        if (NodeSelected != null) NodeSelected(treeNode,false); 
                    }
                }

            }
            catch (Exception ex)
            {
                Logging.Log.Error(ex);
            }
        }


        /// <summary>
        /// Handles the DragEnter event of the contextTreeView control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.DragEventArgs"/> instance containing the event data.</param>
        private void contextTreeView_DragEnter(object sender, DragEventArgs e)
        {
            // Marks the drag active so that AfterSelect ignores the selection changes DragOver
            // makes, and stores the current selection in SelectedNode for DragDrop and DragLeave
            // to restore.
            _dragDropInProgess = true;
            // The first effect depends on KeyState alone: exactly 4 gives Copy and every other
            // value gives Move. DragOver then sets the effect for each target.
            e.Effect = (e.KeyState == 4) ? DragDropEffects.Copy : DragDropEffects.Move;
            SelectedNode = contextTreeView.SelectedNode;
        }


        private void DragScroll(object sender, DragEventArgs e)
        {
            // Cursor position in tree coordinates. With the tree 263 high, p.Y 250 gives 270 > 263
            // and sends message 0x115 with wParam 1. With Top 0, p.Y 10 is below 20 and sends
            // wParam 0.
            System.Drawing.Point p = contextTreeView.PointToClient(Cursor.Position);
            //Scroll when the cursor is near the bottom or the top of the tree.
            if ((p.Y + 20) > contextTreeView.Height)
            {
                SendMessage(contextTreeView.Handle, 0x115, 1, 0);
            }
            else if (p.Y < (contextTreeView.Top + 20))
            {
                SendMessage(contextTreeView.Handle, 0x115, 0, 0);
            }
        }

        /// <summary>
        /// Handles the DragDrop event of the contextTreeView control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.DragEventArgs"/> instance containing the event data.</param>
        private void contextTreeView_DragDrop(object sender, DragEventArgs e)
        {

            // The edge-scroll check runs once, for the drop position.
            DragScroll(sender, e);

           
            try
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

                // Drop coordinates arrive in screen space and are converted to tree coordinates
                // before the hit test.
                Point point = contextTreeView.PointToClient(new Point(e.X, e.Y));
                TreeNode destinationNode = contextTreeView.GetNodeAt(point);
                // The Recent Lookups label carries no workspace, so like the space below the last
                // node it is no destination.
                if (destinationNode != null && destinationNode.Tag == null) destinationNode = null;

                // The formats are tried in this order and only the first one present is handled.
                // For this format the current Outlook explorer selection is filed, not the dragged
                // data itself, and only into a fileable target.
                if (e.Data.GetDataPresent("RenPrivateMessages"))
                {
                    if (destinationNode != null)
                    {
                        var kmTreeDestinationNode =
                       (Garnero.Services.ContextStore.TreeNode)destinationNode.Tag;                       
                        if (kmTreeDestinationNode.ContextFileable) FileSelectionToTreeNode(kmTreeDestinationNode);
                    }
                }
                else if (e.Data.GetDataPresent(typeof(SelectedRowsCollection)))
                {
                    if (destinationNode != null)
                    {

                        var kmTreeDestinationNode =
                       (Garnero.Services.ContextStore.TreeNode)destinationNode.Tag;

                        // Rows dragged from an UltraGrid. The Band key of the first row decides
                        // whether all the rows are treated as attachments or as items.
                        SelectedRowsCollection selectedrows = (SelectedRowsCollection)e.Data.GetData(typeof(SelectedRowsCollection));


                        string s = selectedrows[0].Band.Key;

                        // Dropping items back on the workspace they came from does nothing;
                        // attachments may be dropped on their own workspace.
                        if (SelectedTNode.ContainerId == kmTreeDestinationNode.ContainerId && s != "Attachments")
                        {
                            //Do not care about attachments being dragged on themselves
                            Cursor.Current = Cursors.Default;
                            return;
                        }

                        // Nothing happens for a target that cannot be filed into.
                        if (kmTreeDestinationNode.ContextFileable)
                        {
                            if (s == "Attachments")
                            {
                                //Drag and Drop from Attachments
                                IEnumerable<AttachedDoc> attachedDocs = GetAttachedDocListFromSelectedRows(selectedrows);

                                // Each attachment is saved on its own; a failure shows a message
                                // and the loop goes on to the next attachment.
                                foreach (var attachedDoc in attachedDocs)
                                {
                                    try
                                    {
                                        var attachedDocDecorator = new AttachedDocDecorator(attachedDoc, ThisAddIn.LorviniaSession,kmTreeDestinationNode);
                                        var savedManagedDoc = attachedDocDecorator.SaveAsManagedDocument(kmTreeDestinationNode.ContainerId);
                                            
                                        // A saved document with no Id signals failure, with the
                                        // reason in Description.
                                        if(savedManagedDoc.Id == null)
                                        {
                                            Logging.Log.Error(savedManagedDoc.Description);

                                            string errorMsg = string
                                            .Format("An Error occurred while uploading your Attachment : \n{0}", savedManagedDoc.Description);

                                            MessageBox.Show(errorMsg, Resources.VelviZoName,
                                                MessageBoxButtons.OK,
                                                MessageBoxIcon.Error);
                                        }

                                    }
                                    catch(Exception ex)
                                    {
                                        
                                        Logging.Log.Error(ex);

                                        string errorMsg = string
                                          .Format("An Error occurred while uploading your Attachment : \n{0}", ex.Message);

                                        MessageBox.Show(errorMsg, Resources.VelviZoName,
                                            MessageBoxButtons.OK,
                                            MessageBoxIcon.Error);
                                    }

                                }
                            }
                            else
                            {
                                //Drag and Drop from Items
                                var artifacts = GetArtifactListFromSelectedRows(selectedrows);
                                // KeyState of exactly 8 selects Copy and anything else Move;
                                // MoveOrCopyArtifacts asks for confirmation before acting.
                                var itemAction = (e.KeyState == 8) ? ItemAction.Copy : ItemAction.Move;

                                MoveOrCopyArtifacts(kmTreeDestinationNode, artifacts, itemAction);

                            }

                            // The return still runs the finally block, which restores the
                            // selection from before the drag.
                            return;
                        }
                    }

                }
                else if (e.Data.GetDataPresent(DataFormats.FileDrop))
                {
                    Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

                    // handle copy / cut clipboard files; a drop below the last node has no
                    // destination and is ignored
                    if (e.Data.GetDataPresent(System.Windows.Forms.DataFormats.FileDrop) && destinationNode != null)
                    {
                        //To bring the outlook window to front
                        SwitchToThisWindow(Globals.ThisAddIn.MainOutlookHwnd, true);

                        var kmTreeDestinationNode =
                        (Garnero.Services.ContextStore.TreeNode)destinationNode.Tag;
                        // The dropped paths may be files or directories. They go to the upload
                        // form, which is shown modally and disposed when it closes.
                        var filePaths = (string[])e.Data.GetData(DataFormats.FileDrop);

                        // files contian Directories, files etc
                        using (var form = new UploadToLorviniaForm(kmTreeDestinationNode))
                        {
                            form.SetFiles(filePaths);
                            var res = form.ShowDialog();
                        }

                        Cursor.Current = Cursors.Default;

                        return;
                    }
                    else
                    {
                        return;
                    }

                }
                else if (e.Data.GetDataPresent("RenPrivateSourceFolder"))
                {
                    // Folders dragged from Outlook are refused with a message.
                    MessageBox.Show("Importing a folder not supported in this version");
                    return;
                }
                else if (e.Data.GetDataPresent("Garnero.Services.ContextStore.TreeNode", true))
                {
                    //Dragging Folders around
                    Garnero.Services.ContextStore.TreeNode sourceNode =
                        (Garnero.Services.ContextStore.TreeNode)e.Data.GetData(typeof(Garnero.Services.ContextStore.TreeNode));
                    // Only folder nodes are moved. ItemDrag starts such drags with the Garnero
                    // node itself as the data.
                    if (sourceNode.Type == "CONTEXT_FOLDER" && (destinationNode != null))
                    {
                        var destNode = destinationNode.Tag as Garnero.Services.ContextStore.TreeNode;


                        if (destNode != null)
                        {
                            // A move needs delete rights on the folder, and both create rights on
                            // the target.
                            bool canMove = sourceNode.CanDelete && destNode.CanCreate && destNode.CanCreateArts;
                            if (!canMove)
                            {
                                System.Windows.Forms.MessageBox.Show(Properties.Resources.You_do_not_have_permission_to_move_this_folder_, Properties.Resources.VelviZoName, MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                                return;
                            }
                            // Dropping a folder on its current parent does nothing.
                            if (sourceNode.Pid == destNode.Id)
                            {
                                //container is already in the target parent container.
                                return;
                            }



                            // Only the container id is needed to identify the folder being moved.
                            ContextFolder folder = new ContextFolder()
                            {
                                Id = sourceNode.ContainerId
                            };
                            DialogResult result =
                             MessageBox.Show(Properties.Resources.Are_you_sure_you_want_to_move_this_folder_, Properties.Resources.VelviZoName, MessageBoxButtons.OKCancel);
                            if (result == DialogResult.OK)
                            {

                                try
                                {
                                    // Moves the folder on the server, then reloads the model
                                    // reselecting SelectedTNode. Only RestException is caught
                                    // here, and its message is shown to the user.
                                    ThisAddIn.LorviniaSession.MainService.MoveContextFolders(destNode.ContainerId, new ContextFolderList() { folder });
                                    ThisAddIn.ContextTreeModel.LoadAllNodes(SelectedTNode);
                                }
                                catch (Garnero.Services.Rest.RestException ex)
                                {

                                    Logging.Log.Error("Error trying to move folder", ex);
                                    var msgBuilder = new RestExceptionMessageBuilder(ex);
                                    var msg = msgBuilder.GetRestExceptionMessage();

                                    System.Windows.Forms.MessageBox.Show(msg, Properties.Resources.VelviZoName, MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                                    return;
                                }
                            }
                        }
                    }
                }



            }
            finally
            {
                // Restores the pre-drag selection while _dragDropInProgess is still true, so this
                // change does not report a workspace; the flag is cleared only after.
                contextTreeView.SelectedNode = this.SelectedNode;
                _dragDropInProgess = false;
            }
        }



        private void MoveOrCopyArtifacts(Garnero.Services.ContextStore.TreeNode destinationNode, 
                                         Garnero.Services.ContextStore.ArtifactList artifactList,
                                         ItemAction itemAction)
        {
            // Nothing happens unless the user confirms.
            bool isConfirm = AskForConfirmation(itemAction);
            if (isConfirm)
            { 
                if (itemAction == ItemAction.Move)
                {
                    //Validation for moving items
                    if (!SelectedTNode.CanDeleteArts && destinationNode.CanCreateArts)
                    {
                        //(as we are technically copying them to a location and then deleting the source).
                        System.Windows.Forms.MessageBox.Show(Properties.Resources.You_do_not_have_the_required_permissions_to_complete_this_action, 
                            Properties.Resources.VelviZoName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    // After a move, FireRefresh reports the source workspace again with true.
                    var decorator = new ArtifactListDecoratorBase();
                    decorator.Move(SelectedTNode, destinationNode, artifactList);
                    FireRefresh();
                }
                else if (destinationNode.CanCreateArts)
                {
                    var decorator = new ArtifactListDecoratorBase();
                    decorator.Copy(SelectedTNode, destinationNode, artifactList);
                }
            }
        }

        private bool AskForConfirmation(ItemAction itemAction)
        { 
            // Example: ItemAction.Move gives "Are you sure you want to move these item(s) ?".
            string actionString = string.Format("Are you sure you want to {0} these item(s) ?", itemAction.ToString().ToLower());
            DialogResult result =
                 MessageBox.Show(actionString, Properties.Resources.VelviZoName,
                                 MessageBoxButtons.OKCancel, MessageBoxIcon.Question);

            return  (result == DialogResult.OK);
        }

        void FireRefresh()
        {
            // Raises NodeSelected with true for the current source workspace, if anyone is
            // subscribed.
            if (NodeSelected != null) NodeSelected(SelectedTNode,true);
        }

        private static IEnumerable<AttachedDoc> GetAttachedDocListFromSelectedRows(SelectedRowsCollection selectedrows)
        {
            // Each row's Attachment cell is read as AttachedDocEx; a value of any other type
            // becomes a null entry.
            var listAttachedDoc = new AttachedDocList();

            listAttachedDoc.AddRange(selectedrows.Cast<UltraGridRow>().
                                                  Select(ultraGridRow => ultraGridRow.Cells["Attachment"].Value as AttachedDocEx).
                                                  Cast<AttachedDoc>());

            return listAttachedDoc;
        }


        /// <summary>
        /// Gets the artifact list from selected rows.
        /// </summary>
        /// <param name="selectedrows">The selectedrows.</param>
        /// <returns></returns>
        private static Garnero.Services.ContextStore.ArtifactList GetArtifactListFromSelectedRows(SelectedRowsCollection selectedrows)
        {
            // Each row becomes an Artifact that holds only the Id and ArtifactType cell values, as
            // text.
            var artifactList = new Garnero.Services.ContextStore.ArtifactList();
            artifactList.AddRange(from UltraGridRow row in selectedrows
                                  select new Garnero.Services.ContextStore.Artifact
                                  {
                                      Id = row.Cells["Id"].Value.ToString(),
                                      ArtifactType = row.Cells["ArtifactType"].Value.ToString()
                                  });

            return artifactList;
        }

        private void contextTreeView_ItemDrag(object sender, ItemDragEventArgs e)
        {
            var draggingNode = e.Item as TreeNode;
            var tn = draggingNode.Tag as Garnero.Services.ContextStore.TreeNode;
            // Only folders can be dragged, and only when the user may delete items in them. The
            // node's Garnero tag is the payload, and DragDrop reads it back by type.
            if (tn != null && tn.Type== "CONTEXT_FOLDER"&& tn.CanDeleteArts)
            {
                // DoDragDrop returns only when the drag has ended.
                this.DoDragDrop(tn, DragDropEffects.Move);
            }
        }

        private static void FileSelectionToTreeNode(Garnero.Services.ContextStore.TreeNode tn)
        {
            // Files whatever is selected in the active Outlook explorer into tn.
            Outlook.Explorer exp = null;
            Outlook.Selection sel = null;
            try
            {
                
                exp = Globals.ThisAddIn.Application.ActiveExplorer();
                sel = exp.Selection;
                // The explorer COM object is released as soon as its selection is read. The
                // selection itself is released in finally, even if filing throws.
                System.Runtime.InteropServices.Marshal.ReleaseComObject(exp);
                // FileDelete on the shared Filing state is set before filing, and is true only
                // when both config switches are true.
                Filing.FileDelete = VelviZoConfig.ShowFileAndDeleteOption && VelviZoConfig.CheckUncheckFileAndDelete;
                Filing.FileMultiple(sel, tn);
                Filing.UpdateExplorerFormRegion();


            }
            finally
            {
                if (sel != null) System.Runtime.InteropServices.Marshal.ReleaseComObject(sel);
            }
        }

        protected override void WndProc(ref Message m)
        {

            // Window message 0x0014 is rewritten to 0, so the base WndProc never handles it.
            if (m.Msg == 0x0014)
                m.Msg = 0x00;

            base.WndProc(ref m);
        }

        /// <summary>
        /// Handles the DragOver event of the contextTreeView control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.DragEventArgs"/> instance containing the event data.</param>
        private void contextTreeView_DragOver(object sender, DragEventArgs e)
        {
            // Runs for every DragOver: scrolls near the edges through NativeMethods, marks the
            // drag active, selects the node under the cursor and sets the effect.
            NativeMethods.Scroll(contextTreeView);
            _dragDropInProgess = true;            
            // The point is converted with this control's PointToClient and shifted by the tree's
            // Top, which is 0 for the docked tree.
            Point point = this.PointToClient(new Point(e.X, e.Y - contextTreeView.Top));
            TreeNode dest = contextTreeView.GetNodeAt(point);
            if (dest == null) return;

            // The selection follows the cursor; AfterSelect ignores it because the drag flag is
            // set.
            contextTreeView.SelectedNode = dest;
            
            var kmTreeNode =
                       (Garnero.Services.ContextStore.TreeNode)dest.Tag;
            // A node with no Garnero tag keeps whatever effect was set before.
            if (kmTreeNode != null)
            {
                bool destinationIsFileable = (kmTreeNode.ContextFileable && kmTreeNode.CanCreateArts);
                // Worked through: KeyState 1 gives true, so Move. KeyState 8 gives false, so Copy.
                // KeyState 9 gives true from the first test, then (9 & 9) == 9 sets it to false,
                // so Copy.
                bool isControlKeyDown = e.KeyState != 8;

                if ((e.KeyState & 9) == 9)
                {
                    isControlKeyDown = false;
                }
              
                // Targets that cannot be filed into, or that lack create rights, refuse the drop.
                if (destinationIsFileable)
                {
                    e.Effect = isControlKeyDown ? DragDropEffects.Move : DragDropEffects.Copy;
                }
                else
                {
                    e.Effect = DragDropEffects.None;
                }

            }
            


            // Avoid that the folder already selected blinks or flickers when the 
            // mouse hovers it. 
            if (dest != lastDragDestination)
            {
                lastDragDestination = dest;
                lastDragDestinationTime = DateTime.Now;
                return;
            }

            // Only a second DragOver on the same node gets here, and it expands the node once more
            // than one second has passed since the cursor arrived. Example: the cursor arrives at
            // t, and a DragOver at t + 1.2 s expands the node.
            TimeSpan dwellTime = DateTime.Now.Subtract(lastDragDestinationTime);
            if (dwellTime.TotalSeconds > 1) dest.Expand();
        }

        void contextMenuTree_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            // Puts back the selection noted at the right click.
            contextTreeView.SelectedNode = _priorToRightClickedNode;
        }



        /// <summary>
        /// The add new favourite. Opens up the kmContextpicker
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void mnuSearch_Click(object sender, EventArgs e)
        {
            // The picker is modal over Outlook's window; nothing changes unless it returns OK with
            // at least one container id.
            var factory = new KmContextPickerFactory();
            using (var picker = factory.CreateKmContextPicker(ThisAddIn.LorviniaSession, ThisAddIn.IsFreeEdition))
            {
                if (picker.ShowDialog(new WindowWrapper(Helper.GetOutlookIWin32Window())) == DialogResult.OK && picker.SelectedContextContainerIds.Any())
                {
                    // Expansion is saved before the model changes, so the reload restores it.
                    SaveTreeState();

                    foreach (var containerId in picker.SelectedContextContainerIds)
                    {
                        ThisAddIn.ContextTreeModel.AddFavourite(containerId);
                    }

                    // Only the first picked workspace is selected after the reload.
                    string containerId2 = picker.SelectedContextContainerIds.First();
                    var treeNode = new Garnero.Services.ContextStore.TreeNode() { ContextContainerId = containerId2 };
                    
                    // Inside a ContextSelector, the reload callback finds the new favourite under
                    // the favourites label and selects it. Elsewhere, the node passed to
                    // LoadAllNodes has only ContextContainerId set, which is the shape
                    // SetAndSelect matches against favourites when Id is empty.
                    if (IsInForm)//Refresh after folder creation only works for forms.
                    {
                        ThisAddIn.ContextTreeModel.LoadAllNodes(() =>
                        {
                            var found = _favTreeNode.FindNode(n =>
                                ((Garnero.Services.ContextStore.TreeNode) n.Tag).ContextContainerId ==
                                treeNode.ContextContainerId);
                            if (found != null)
                            {
                                contextTreeView.MaybeInvoke(() => { contextTreeView.SelectedNode = found; });
                            }

                        });
                    }
                    else
                    {
                        ThisAddIn.ContextTreeModel.LoadAllNodes(treeNode);
                    }
                }
            }
        }

        public bool IsInForm
        {
            /// If we are in a form?
            get
            {
                // The control three parents up must be a ContextSelector. A missing parent ends in
                // a caught NullReferenceException, and the result is false.
                var isinform = false;
                try
                {
                    System.Windows.Forms.Control ctlparent = this.Parent.Parent.Parent;
                    if (ctlparent != null) isinform = ctlparent.GetType() == typeof(ContextSelector);
                }
                catch (NullReferenceException)
                {
                }

                return isinform;
            }
        }

        /// <summary>
        /// The add to favourites.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void mnuAddToFavourites_Click(object sender, EventArgs e)
        {
            try
            {

                if (_rightClickedNode != null)
                {
                    var treeNode = _rightClickedNode.Tag as Garnero.Services.ContextStore.TreeNode;
                    
                    if (treeNode != null)
                    {
                        // With public workspaces on, a CONTEXT node is added on its own and an S-
                        // collection folder adds every workspace in its collection. With them off,
                        // any tagged node is added by its container id.
                        if (VelviZoConfig.ReturnPublicWorkspaces || IncludePublicWorkspaceOffline)
                        {
                            if (treeNode.Type== "CONTEXT")
                            {
                                SaveTreeState();
                                    ThisAddIn.ContextTreeModel.AddFavourite(treeNode.ContextContainerId);
                                    ThisAddIn.ContextTreeModel.LoadAllNodes(treeNode);
                            }
                            else if (treeNode.Id == "S-")
                            {
                                // A collection without a sub code cannot be fetched, so the user
                                // is told to add its workspaces one at a time.
                                if (string.IsNullOrEmpty(treeNode.ContextSubCode))
                                {
                                    System.Windows.Forms.MessageBox.Show("This Workspace collection can not be added as a group, Please add individual Workspaces from the collection", Properties.Resources.VelviZoName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                                else
                                {
                                    // Fetches the collection's nodes and keeps those whose
                                    // ContainerPid contains -CT-, taking their container ids.
                                    KmTreeNodeList KmTreeNodeList = ThisAddIn.LorviniaSession.MainService.GetContextsForSubGroupAsTreeNodes("", "", treeNode.ContextSubCode);

                                    IEnumerable<Garnero.Services.ContextStore.TreeNode> contextlist = KmTreeNodeList.Where(c => c.ContainerPid != null && c.ContainerPid.Contains("-CT-"));
                                    List<string> SelectedContextContainerIds = contextlist.Select(t=>t.ContextContainerId).ToList();
                                    AddtoFavourites(SelectedContextContainerIds);
                                }
                            }
                        }
                        else
                        {
                            // Adds by container id, then reloads with this node as the one to
                            // select.
                            SaveTreeState();
                            ThisAddIn.ContextTreeModel.AddFavourite(treeNode.ContextContainerId);
                            ThisAddIn.ContextTreeModel.LoadAllNodes(treeNode);
                        }
                                              
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure is logged and shown to the user.
                Logging.Log.Error(ex);
                MessageBox.Show("Sorry an error occurred trying to add a Workspce to your favourites. Please try again.", Resources.VelviZoName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void AddtoFavourites(List<string> SelectedContextContainerIds)
        {
            // An empty list does nothing; otherwise the same steps as in mnuSearch_Click follow.
            if (SelectedContextContainerIds.Any())
            {
                SaveTreeState();

                foreach (var containerId in SelectedContextContainerIds)
                {
                    ThisAddIn.ContextTreeModel.AddFavourite(containerId);
                }

                string containerId2 = SelectedContextContainerIds.First();
                var treeNode = new Garnero.Services.ContextStore.TreeNode() { ContextContainerId = containerId2 };
                if (IsInForm)//Refresh after folder creation only works for forms.
                {
                    ThisAddIn.ContextTreeModel.LoadAllNodes(() =>
                    {
                        var found = _favTreeNode.FindNode(n =>
                            ((Garnero.Services.ContextStore.TreeNode)n.Tag).ContextContainerId ==
                            treeNode.ContextContainerId);
                        if (found != null)
                        {
                            contextTreeView.MaybeInvoke(() => { contextTreeView.SelectedNode = found; });
                        }

                    });
                }
                else
                {
                    ThisAddIn.ContextTreeModel.LoadAllNodes(treeNode);
                }
            }
        }

        /// <summary>
        /// The remove favourites.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void mnuRemoveFavourites_Click(object sender, EventArgs e)
        {
            try
            {
                if (_rightClickedNode != null)
                {
                    var treeNode = _rightClickedNode.Tag as Garnero.Services.ContextStore.TreeNode;

                    if (treeNode != null)
                    {
                        // Expansion is saved before the removal; this handler makes no
                        // LoadAllNodes call of its own.
                        SaveTreeState();
                        ThisAddIn.ContextTreeModel.RemoveFavourite(treeNode);
                    }
                }
            }
            catch (Exception ex)
            {
                Logging.Log.Error(ex);
                MessageBox.Show("Sorry an error occurred trying to remove a Workspce from your favourites.", "Remove favourite");
            }
        }





        /// <summary>
        /// The rename folder.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void mnuRenameFolder_Click(object sender, EventArgs e)
        {
            if (_rightClickedNode != null)
            {
                var treeNode = _rightClickedNode.Tag as Garnero.Services.ContextStore.TreeNode;

                if (treeNode != null)
                {
                    using (var renameopt = new RenameContainer())
                    {
                        // Folders open the dialog with their Name and workspaces with their
                        // ContextName; other types open it with no current name.
                        if (treeNode.Type== "CONTEXT_FOLDER")
                        {
                            renameopt.CurrentName = treeNode.Name;
                        }
                        if (treeNode.Type== "CONTEXT")
                        {
                            renameopt.CurrentName = treeNode.ContextName;
                        }
                        renameopt.ShowDialog();

                        // An empty new name is treated like a cancel.
                        if (renameopt.DialogResult == DialogResult.OK && !String.IsNullOrEmpty(renameopt.NewName))
                        {
                            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                            SaveTreeState();

                            if (treeNode.Type== "CONTEXT_FOLDER")
                            {
                                //Folder.....
                                try
                                {
                                    // A folder rename error is shown and the reload still runs; a
                                    // context rename error is not caught in this method.
                                    ThisAddIn.ContextTreeModel.RenameFolder(treeNode.ContainerId, renameopt.NewName);
                                }
                                catch (Exception ex)
                                {
                                    MessageBox.Show(ex.Message, Resources.VelviZoName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }

                            if (treeNode.Type== "CONTEXT")
                            {
                                //Context...
                                ThisAddIn.ContextTreeModel.RenameContext(treeNode.ContextContainerId, renameopt.NewName);
                            }
                            // Recent searches are fetched again so the new name shows under Recent
                            // Lookups, then the model reloads with this node to select.
                            RefreshRecentSearchs();
                            ThisAddIn.ContextTreeModel.LoadAllNodes(treeNode);

                            System.Windows.Forms.Cursor.Current = Cursors.Default;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The new folder_ click.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void mnuNewFolder_Click(object sender, EventArgs e)
        {
            try
            {
                if (_rightClickedNode != null)
                {
                    using (var newFolder = new NewFolder())
                    {
                        newFolder.ShowDialog();

                        if (newFolder.DialogResult == DialogResult.OK && !String.IsNullOrEmpty(newFolder.NewFolderName))
                        {
                            // The right click made the clicked node the selection, so this is the
                            // node that gets the new folder. The selection is cleared while the
                            // folder is created.
                            TreeNode currentNode = contextTreeView.SelectedNode;
                            contextTreeView.SelectedNode = null;
                            // The name is also stored on ThisAddIn, where ContextTreeModel_LoadAll
                            // and the paging rebuild read it.
                            ThisAddIn.NewFolderName = newFolder.NewFolderName;
                            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                            // The new name is compared with the Name of each direct child; a match
                            // stops here with a warning.
                            bool foldernameExists = currentNode.Nodes.Cast<TreeNode>().Any(childnode => childnode.Name == newFolder.NewFolderName);
                            if (foldernameExists)
                            {
                                MessageBox.Show(this.Parent, ValvaLin.Properties.Resources.Folder_Name_Exists, ValvaLin.Properties.Resources.VelviZoName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                            else
                            {
                                var treeNode = _rightClickedNode.Tag as Garnero.Services.ContextStore.TreeNode;

                                SaveTreeState();

                                ContextFolder newcontextFolder = null;


                                try
                                {
                                    // On failure the message is shown and the method returns;
                                    // finally still resets the cursor.
                                    newcontextFolder = ThisAddIn.ContextTreeModel.CreateFolder(treeNode, newFolder.NewFolderName);

                                }
                                catch (Exception ex)
                                {
                                    MessageBox.Show(ex.Message, Resources.VelviZoName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return;

                                }
                                RefreshRecentSearchs();
                                // The reload callback finds the parent again by Name, because the
                                // rebuild replaced the TreeNode objects. It then selects the child
                                // whose ContainerId equals the new folder's Id.
                                ThisAddIn.ContextTreeModel.LoadAllNodes(() =>
                                {
                                    var key = _rightClickedNode.Name;
                                    var oldrightclick = contextTreeView.FindNode(n => n.Name == key);
                                    foreach (TreeNode node in oldrightclick.Nodes)
                                    {
                                        var kmTreeNode = node.Tag as Garnero.Services.ContextStore.TreeNode;
                                        if (kmTreeNode != null)
                                        {
                                            if (kmTreeNode.ContainerId == newcontextFolder?.Id)
                                            {
                                                contextTreeView.MaybeInvoke(() =>
                                                {
                                                    contextTreeView.SelectedNode = node;
                                                    oldrightclick.EnsureVisible();
                                                    EnsureVisibleWithoutRightScrolling(contextTreeView.SelectedNode);
                                                });

                                                break;
                                            }
                                        }
                                    }
                                });
                                
                            }
                        }
                        
                    }
                }
            }
            catch (Exception ex)
            {
                Logging.Log.Error(ex);

                MessageBox.Show("Sorry an error occurred trying to create a new folder.", Properties.Resources.VelviZoName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                System.Windows.Forms.Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// The create Ad-hoc work space for user.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void mnuCreateContext_Click(object sender, EventArgs e)
        {
            // Opens the ad hoc workspace dialog modally; its result is not read here.
            using (var adhocContext = new CreateAdHocContext())
            {
                var result = adhocContext.ShowDialog();
            }
        }


        /// <summary>
        /// The create work space for users with permission.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void mnuCreateWorkspaceContext_Click(object sender, EventArgs e)
        {

            using (var createContext = new CreateWorkspaceContext())
            {
                var result = createContext.ShowDialog();
            }
        }

        #endregion

        void mnuRefresh_Click(object sender, EventArgs e)
        {
            // Recent searches are fetched again and expansion is saved before the reload, which
            // reselects SelectedTNode.
            RefreshRecentSearchs();
            SaveTreeState();
            ThisAddIn.ContextTreeModel.LoadAllNodes(SelectedTNode);
        }

        private void ReBuildTree(List<Garnero.Services.ContextStore.TreeNode> tNodes, string filterBy)
        {
            // The incoming list is cached first. The public-workspace setting is saved when
            // online, or read back into IncludePublicWorkspaceOffline when offline, and the branch
            // choice below depends on it.
            Globals.ThisAddIn.CacheController.SaveTreeViewTemp(tNodes);
            if (!Globals.ThisAddIn.isOffline)
            {
                Globals.ThisAddIn.CacheController.SaveIncludePublicWorkspace();
            }
            if (Globals.ThisAddIn.isOffline)
            {
                IncludePublicWorkspaceOffline = Globals.ThisAddIn.CacheController.ReadIncludePublicWorkspace("IncludePublicWorkspace");
            }

            #region Builds With Collections
            // The collections branch runs unless paging is on and public workspaces are included.
            // Example: paging false takes this branch; paging true with ReturnPublicWorkspaces
            // false and the offline flag false also takes it; paging true with either public flag
            // true takes the paging branch.
            if (!VelviZoConfig.ReturnPublicWorkspacesPaging || (!VelviZoConfig.ReturnPublicWorkspaces && !IncludePublicWorkspaceOffline))
            {
                //TF6237 - Added IncludePublicWorkspaceOffline for offline only.
                this.contextTreeView.MaybeInvoke(() =>
                {
                    if (!VelviZoConfig.ReturnPublicWorkspaces && !IncludePublicWorkspaceOffline)
                    {
                        // Public workspaces are dropped by the Id prefix S when neither flag
                        // allows them; every node's Id must be non-null for StartsWith.
                        tNodes = tNodes.Where(t => !t.Id.StartsWith("S")).ToList();
                    }

                    // Kept after filtering, for the group-by toggle.
                    _currentNodeList = tNodes;

                    contextTreeView.BeginUpdate();
                    //keep track of recents status just incase it wants to stay open/closed.
                    bool recentStatus = false;
                    if (_recentTreeNode != null)
                    {
                        recentStatus = _recentTreeNode.IsExpanded;
                    }
                    // Clearing the tree discards every old TreeNode; the label fields are
                    // reassigned as the new labels are added.
                    contextTreeView.Nodes.Clear();
                    
                    if (tNodes != null)
                    {
                        if (tNodes.Any())
                        {
                            if (filterBy == null)
                            {
                                // Nodes are added in list order, and each one finds its parent by
                                // Pid among the nodes already added, so parents must come before
                                // their children.
                                foreach (var node in tNodes)
                                {
                                    AddTNodeToTreeView(node, false);
                                }
                            }
                            else
                            {
                                foreach (var node in tNodes)
                                {
                                    AddTNodeToTreeViewWithFilter(node, false, filterBy);
                                }
                            }
                        }
                        else
                        {
                            Logging.Log.Debug("ReBuildTree TreeNodes = 0");
                        }
                    }
                    else
                    {
                        Logging.Log.Debug("ReBuildTree TreeNodes = null");
                    }

                    // Favourites are regrouped into one folder for each ContextSubCode, ordered by
                    // ContextSubName and named after the collection's display name, or <No
                    // Collection>. Example: favourites A and C in sub X and B in sub Y become
                    // folder X holding A and C, and folder Y holding B.
                    if (VelviZoConfig.IsGroupByClient)
                    {
                        if (_favTreeNode != null)
                        {
                            var fav_childnodes = _favTreeNode.Nodes;
                            if (fav_childnodes.Count > 0)
                            {
                                var childnodes = new List<TreeNode>();

                                var allkmTreeNodes = fav_childnodes.Cast<TreeNode>()
                                                               .Select(childnode => childnode.Tag as Garnero.Services.ContextStore.TreeNode)
                                                               .ToList();

                                // get distinct list of groupnodes so we can use them as parent nodes.
                                var groupnodes = allkmTreeNodes.GroupBy(x => x.ContextSubCode)
                                                        .Select(x => x.First())
                                                        .OrderBy(n => n.ContextSubName);


                                foreach (var groupnode in groupnodes)
                                {
                                    //assume that all collections are empty, unless we find atleast one child context that should have this as its parent node.
                                    //we will then add that child to this and only then add this to the tree. Therefore - no empty client collections!
                                    string noCollection = String.IsNullOrEmpty(groupnode.ContextSubDisplayName) ? "<No Collection>" : groupnode.ContextSubDisplayName;

                                    // The folder's Tag has Id F- and is not fileable, so selecting
                                    // it reports nothing, and the F prefix makes the menu treat it
                                    // as a favourite.
                                    var foldernode = new TreeNode(noCollection, (int)KmTreeNodeType.VIRTUAL_AREA, (int)KmTreeNodeType.VIRTUAL_AREA)
                                    {
                                        Tag = new Garnero.Services.ContextStore.TreeNode() { Id = "F-", ContextFileable = false },
                                        ToolTipText = groupnode.ContextSubDescription
                                    };
                                    // SaveTreeState keys expansion on Name, so "F-" plus the
                                    // display text lets a folder keep its state across rebuilds.
                                    foldernode.Name = "F-" + noCollection;


                                    foreach (TreeNode node in _favTreeNode.Nodes)
                                    {
                                        var kmTreeNode = node.Tag as Garnero.Services.ContextStore.TreeNode;

                                        if (kmTreeNode.ContextSubCode == groupnode.ContextSubCode)
                                        {
                                            // Clones are added because the originals are still
                                            // children of the favourites label, and a TreeNode can
                                            // belong to only one collection. The originals are
                                            // cleared just after.
                                            var cloned = node.Clone() as TreeNode;
                                            if (cloned != null) foldernode.Nodes.Add(cloned);
                                        }
                                    }

                                    childnodes.Add(foldernode);
                                }

                                _favTreeNode.Nodes.Clear();
                                _favTreeNode.Nodes.AddRange(childnodes.ToArray());
                            }
                        }
                        // Public workspaces are grouped the same way. These folders carry Id S-
                        // and their ContextSubCode, which Add to Favourites uses to fetch the
                        // whole collection.
                        if (_publicTreeNode != null)
                        {
                            var pub_childnodes = _publicTreeNode.Nodes;
                            if (pub_childnodes.Count > 0)
                            {
                                var childnodes = new List<TreeNode>();
                                
                                var allkmTreeNodes = pub_childnodes.Cast<TreeNode>()
                                                               .Select(childnode => childnode.Tag as Garnero.Services.ContextStore.TreeNode)
                                                               .ToList();

                                // get distinct list of groupnodes so we can use them as parent nodes.
                                var groupnodes = allkmTreeNodes.GroupBy(x => x.ContextSubCode)
                                                    .Select(x => x.First())
                                                    .OrderBy(n =>n.ContextSubName);


                                foreach (var groupnode in groupnodes)
                                {
                                    //assume that all collections are empty, unless we find at least one child context that should have this as its parent node.
                                    //we will then add that child to this and only then add this to the tree. Therefore - no empty client collections!
                                    string noCollection = String.IsNullOrEmpty(groupnode.ContextSubDisplayName) ? "<No Collection>" : groupnode.ContextSubDisplayName;

                                    var foldernode = new TreeNode(noCollection, (int)KmTreeNodeType.VIRTUAL_AREA, (int)KmTreeNodeType.VIRTUAL_AREA)
                                    {
                                        Tag = new Garnero.Services.ContextStore.TreeNode() { Id = "S-", ContextFileable = false, ContextSubCode = groupnode.ContextSubCode },
                                        ToolTipText = groupnode.ContextSubDescription
                                    };
                                    foldernode.Name = "S-" + noCollection;


                                    foreach (TreeNode node in _publicTreeNode.Nodes)
                                    {
                                        var kmTreeNode = node.Tag as Garnero.Services.ContextStore.TreeNode;

                                        if (kmTreeNode.ContextSubCode == groupnode.ContextSubCode)
                                        {
                                            var cloned = node.Clone() as TreeNode;
                                            if (cloned != null) foldernode.Nodes.Add(cloned);
                                        }
                                    }

                                    childnodes.Add(foldernode);
                                }

                                _publicTreeNode.Nodes.Clear();
                                _publicTreeNode.Nodes.AddRange(childnodes.ToArray());
                            }
                        }
                    }

                    //TF:5725 On Refresh, Recent Lookups tree node should be shown for both Navigation panel and Context Selector if there are any Other Recent Lookups.
                    if (Globals.ThisAddIn.RecentSearchs.Any())
                    {
                        // Adds Recent Lookups under RootNode whenever there are recent searches.
                        recentlookupsSort();
                    }
                    
                    if (!HideRecentItems)
                    {
                        // Recent Items goes first under RootNode. Its Tag has ContainerId
                        // RECENT_ITEMS, so selecting it raises NodeSelected, while ContextFileable
                        // false keeps it out of double-click filing and drops.
                        _recentItemsNode = RootNode.Nodes.Insert(0, "Recent Items", "Recent Items", 57, 57);
                        _recentItemsNode.ToolTipText = "Recently Filed Items";
                        var tn = new Garnero.Services.ContextStore.TreeNode
                        {
                            ContextFileable = false,
                            ContextName = "Recent Items",
                            ContainerFolderPath = "Recent Items",
                            ContainerId = "RECENT_ITEMS",
                            CanRead = true,
                            CanReadArts = true,
                            ContextType = "RECENT_AREA"
                        };
                        _recentItemsNode.Tag = tn;
                    }

                    // A saved expansion map is reapplied; without one, only the first root is
                    // expanded.
                    if (Globals.ThisAddIn.TreeState != null)
                    {
                        RestoreTreeState();
                    }
                    else if (contextTreeView.Nodes.Count > 0)
                    {
                        contextTreeView.Nodes[0].Expand();
                    }

                    // The shared treeView1 is pointed at this tree while the shared one has no
                    // nodes; BuildTree_New copies from it.
                    if (Globals.ThisAddIn.treeView1.Nodes.Count == 0)
                    {
                        Globals.ThisAddIn.treeView1 = contextTreeView;
                    }

                    // An empty node list leaves no root to scroll to.
                    if (contextTreeView.Nodes.Count > 0) contextTreeView.Nodes[0].EnsureVisible();

                    contextTreeView.EndUpdate();

                });   
            }
            #endregion


            #region Builds With Paging
            else
            {
                //TF6237 - Added IncludePublicWorkspaceOffline for offline only.
                this.contextTreeView.MaybeInvoke(() =>
                {
                    // Filtering and clearing work as in the collections branch.
                    if (!VelviZoConfig.ReturnPublicWorkspaces && !IncludePublicWorkspaceOffline)
                    {
                        tNodes = tNodes.Where(t => !t.Id.StartsWith("S")).ToList();
                    }

                    _currentNodeList = tNodes;

                    contextTreeView.BeginUpdate();
                    //keep track of recents status just incase it wants to stay open/closed.
                    bool recentStatus = false;
                    if (_recentTreeNode != null)
                    {
                        recentStatus = _recentTreeNode.IsExpanded;
                    }
                    contextTreeView.Nodes.Clear();
                    // The name of the host four parents up, compared below with ContextSelector.
                    string parentName = contextTreeView.Parent?.Parent?.Parent?.Parent?.Name;

                    if (tNodes != null)
                    {
                        if (tNodes.Any())
                        {
                            // Show only the My Profile node when its SendForm.
                            int index = 0;
                            if (filterBy == null)
                            {
                                foreach (var node in tNodes)
                                {
                                    // In a ContextSelector with no new folder pending, the loop
                                    // stops right after the node named Public Workspaces has been
                                    // added. Example: [Root, Favourites, Public Workspaces, W1]
                                    // adds the first three and breaks at W1.
                                    if (index == 1)
                                        break;
                                    if (parentName.Equals("ContextSelector") && string.IsNullOrEmpty(ThisAddIn.NewFolderName) && node.Name.Equals("Public Workspaces"))
                                    {
                                        index++;
                                    }
                                    AddTNodeToTreeView(node, false);
                                }
                            }
                            else
                            {
                                foreach (var node in tNodes)
                                {
                                    if (index == 1)
                                        break;
                                    if (parentName.Equals("ContextSelector") && string.IsNullOrEmpty(ThisAddIn.NewFolderName) && node.Name.Equals("Public Workspaces"))
                                    {
                                        index++;
                                    }
                                    AddTNodeToTreeViewWithFilter(node, false, filterBy);
                                }
                            }
                        }
                        else
                        {
                            Logging.Log.Debug("ReBuildTree TreeNodes = 0");
                        }
                    }
                    else
                    {
                        Logging.Log.Debug("ReBuildTree TreeNodes = null");
                    }

                    if (VelviZoConfig.IsGroupByClient)
                    {
                        if (_favTreeNode != null)
                        {
                            var fav_childnodes = _favTreeNode.Nodes;
                            if (fav_childnodes.Count > 0)
                            {
                                var childnodes = new List<TreeNode>();
                                
                                var allkmTreeNodes = fav_childnodes.Cast<TreeNode>()
                                                               .Select(childnode => childnode.Tag as Garnero.Services.ContextStore.TreeNode)
                                                               .ToList();

                                // get distinct list of groupnodes so we can use them as parent nodes.
                                var groupnodes = allkmTreeNodes.GroupBy(x => x.ContextSubCode)
                                                        .Select(x => x.First())
                                                        .OrderBy(n => n.ContextSubName);


                                foreach (var groupnode in groupnodes)
                                {
                                    //assume that all collections are empty, unless we find atleast one child context that should have this as its parent node.
                                    //we will then add that child to this and only then add this to the tree. Therefore - no empty client collections!
                                    string noCollection = String.IsNullOrEmpty(groupnode.ContextSubDisplayName) ? "<No Collection>" : groupnode.ContextSubDisplayName;

                                    var foldernode = new TreeNode(noCollection, (int)KmTreeNodeType.VIRTUAL_AREA, (int)KmTreeNodeType.VIRTUAL_AREA)
                                    {
                                        Tag = new Garnero.Services.ContextStore.TreeNode() { Id = "F-", ContextFileable = false },
                                        ToolTipText = groupnode.ContextSubDescription
                                    };
                                    foldernode.Name = "F-" + noCollection;


                                    foreach (TreeNode node in _favTreeNode.Nodes)
                                    {
                                        var kmTreeNode = node.Tag as Garnero.Services.ContextStore.TreeNode;

                                        if (kmTreeNode.ContextSubCode == groupnode.ContextSubCode)
                                        {
                                            var cloned = node.Clone() as TreeNode;
                                            if (cloned != null) foldernode.Nodes.Add(cloned);
                                        }
                                    }

                                    childnodes.Add(foldernode);
                                }

                                _favTreeNode.Nodes.Clear();
                                _favTreeNode.Nodes.AddRange(childnodes.ToArray());
                            }
                        }
                        //Skipping public node build while loading - when public workspaces unselected
                        if (_publicTreeNode != null && !parentName.Equals("ContextSelector") || (_publicTreeNode != null && !string.IsNullOrEmpty(ThisAddIn.NewFolderName)))
                        {
                            // The condition above groups as (public label and host not
                            // ContextSelector) or (public label and a new folder name pending),
                            // because && binds before ||. This step clears that pending name.
                            ThisAddIn.NewFolderName = string.Empty;
                            var pub_childnodes = _publicTreeNode.Nodes;
                            // The public label is kept on ThisAddIn.PublicTree for the
                            // search-refresh step below.
                            ThisAddIn.PublicTree = _publicTreeNode;
                            if (pub_childnodes.Count > 0)
                            {
                                var childnodes = new List<TreeNode>();

                                var allkmTreeNodes = pub_childnodes.Cast<TreeNode>()
                                                               .Select(childnode => childnode.Tag as Garnero.Services.ContextStore.TreeNode)
                                                               .ToList();

                                // get distinct list of groupnodes so we can use them as parent nodes.
                                var groupnodes = allkmTreeNodes.GroupBy(x => x.ContextSubCode)
                                                    .Select(x => x.First())
                                                    .OrderBy(n => n.ContextSubName);
                                // With paging and public workspaces on, the collection-name list
                                // restarts with Please Select mapped to -1, and each collection's
                                // display name is then added once, mapped to itself.
                                if (VelviZoConfig.ReturnPublicWorkspacesPaging)
                                {
                                    if (VelviZoConfig.ReturnPublicWorkspaces || IncludePublicWorkspaceOffline)
                                    {
                                        ThisAddIn.WorkspaceCollectionNames.Clear();
                                        ThisAddIn.WorkspaceCollectionNames.Add("Please Select", "-1");
                                    }
                                }
                                foreach (var groupnode in groupnodes)
                                {
                                    //assume that all collections are empty, unless we find at least one child context that should have this as its parent node.
                                    //we will then add that child to this and only then add this to the tree. Therefore - no empty client collections!
                                    string noCollection = String.IsNullOrEmpty(groupnode.ContextSubDisplayName) ? "<No Collection>" : groupnode.ContextSubDisplayName;

                                    var foldernode = new TreeNode(noCollection, (int)KmTreeNodeType.VIRTUAL_AREA, (int)KmTreeNodeType.VIRTUAL_AREA)
                                    {
                                        Tag = new Garnero.Services.ContextStore.TreeNode() { Id = "S-", ContextFileable = false, ContextSubDescription = groupnode.ContextSubDescription, ContextSubCode = groupnode.ContextSubCode, ContextSubDisplayName = noCollection },                                           
                                        ToolTipText = groupnode.ContextSubDescription
                                    };
                                    if (VelviZoConfig.ReturnPublicWorkspacesPaging)
                                    {
                                        if (ThisAddIn.WorkspaceCollectionNames != null)
                                        {
                                            if (!ThisAddIn.WorkspaceCollectionNames.ContainsKey(noCollection))
                                                ThisAddIn.WorkspaceCollectionNames.Add(noCollection, noCollection);
                                        }                                           
                                    }

                                    foldernode.Name = "S-" + noCollection;


                                    foreach (TreeNode node in _publicTreeNode.Nodes)
                                    {
                                        var kmTreeNode = node.Tag as Garnero.Services.ContextStore.TreeNode;

                                        if (kmTreeNode.ContextSubCode == groupnode.ContextSubCode)
                                        {

                                            var cloned = node.Clone() as TreeNode;
                                            if (cloned != null) foldernode.Nodes.Add(cloned);
                                        }
                                    }

                                    childnodes.Add(foldernode);
                                }

                                _publicTreeNode.Nodes.Clear();
                                _publicTreeNode.Nodes.AddRange(childnodes.ToArray());
                            }
                        }
                        //Public collection tree refreshing, PublicTreeSelection is set when workspaces are searched while public workspaces are not selected.
                        if (parentName.Equals("ContextSelector") &&( ThisAddIn.PublicTreeSelection != null && !string.IsNullOrEmpty(ThisAddIn.PublicTreeSelection)))
                        {
                            // Builds from the public label stored earlier and keeps only the
                            // workspaces whose collection display name equals
                            // ThisAddIn.PublicTreeSelection.
                            var pub_childnodes = ThisAddIn.PublicTree.Nodes;
                            if (pub_childnodes.Count > 0)
                            {
                                var childnodes = new List<TreeNode>();

                                var allkmTreeNodes = pub_childnodes.Cast<TreeNode>()
                                                               .Select(childnode => childnode.Tag as Garnero.Services.ContextStore.TreeNode)
                                                               .ToList();
                                // get distinct list of groupnodes so we can use them as parent nodes.
                                string clause = ThisAddIn.PublicTreeSelection;
                                var groupnodes = allkmTreeNodes.Where(x => x.ContextSubDisplayName == clause).OrderBy(n => n.ContextSubName);
                                foreach (var groupnode in groupnodes)
                                {
                                    //assume that all collections are empty, unless we find at least one child context that should have this as its parent node.
                                    //we will then add that child to this and only then add this to the tree. Therefore - no empty client collections!
                                    string noCollection = String.IsNullOrEmpty(groupnode.ContextSubDisplayName) ? "<No Collection>" : groupnode.ContextSubDisplayName;

                                    var foldernode = new TreeNode(noCollection, (int)KmTreeNodeType.VIRTUAL_AREA, (int)KmTreeNodeType.VIRTUAL_AREA)
                                    {
                                        Tag = new Garnero.Services.ContextStore.TreeNode() { Id = "S-", ContextFileable = false, ContextSubDescription = groupnode.ContextSubDescription, ContextSubCode = groupnode.ContextSubCode, ContextSubDisplayName = noCollection },
                                        ToolTipText = groupnode.ContextSubDescription
                                    };

                                    foldernode.Name = "S-" + noCollection;

                                    TreeNode foldernodenew = null;
                                    foreach (TreeNode node in ThisAddIn.PublicTree.Nodes)
                                    {
                                        var kmTreeNode = node.Tag as Garnero.Services.ContextStore.TreeNode;
                                        if (kmTreeNode.ContextSubCode == groupnode.ContextSubCode)
                                        {
                                            var cloned = node.Clone() as TreeNode;
                                            foldernodenew = cloned;
                                            if (cloned != null) foldernode.Nodes.Add(cloned);
                                        }
                                    }
                                    // Each pass clears the public label and adds foldernodenew,
                                    // the last clone matched in that pass, so after the loop the
                                    // label holds the result of the last pass.
                                    _publicTreeNode.Nodes.Clear();
                                    //Only the searched workspace collection is displayed
                                    _publicTreeNode.Nodes.Add(foldernodenew);
                                }
                            }
                        }
                    }

                    //TF:5725 On Refresh, Recent Lookups tree node should be shown for both Navigation panel and Context Selector if there are any Other Recent Lookups.
                    if (Globals.ThisAddIn.RecentSearchs.Any())
                    {
                        recentlookupsSort();
                    }
                    
                    if (!HideRecentItems)
                    {
                        _recentItemsNode = RootNode.Nodes.Insert(0, "Recent Items", "Recent Items", 57, 57);
                        _recentItemsNode.ToolTipText = "Recently Filed Items";
                        var tn = new Garnero.Services.ContextStore.TreeNode
                        {
                            ContextFileable = false,
                            ContextName = "Recent Items",
                            ContainerFolderPath = "Recent Items",
                            ContainerId = "RECENT_ITEMS",
                            CanRead = true,
                            CanReadArts = true,
                            ContextType = "RECENT_AREA"
                        };
                        _recentItemsNode.Tag = tn;
                    }

                    if (Globals.ThisAddIn.TreeState != null)
                    {
                        RestoreTreeState();
                    }
                    else if (contextTreeView.Nodes.Count > 0)
                    {
                        contextTreeView.Nodes[0].Expand();
                    }

                    if (Globals.ThisAddIn.treeView1.Nodes.Count == 0)
                    {
                        Globals.ThisAddIn.treeView1 = contextTreeView;
                    }

                    if (contextTreeView.Nodes.Count > 0) contextTreeView.Nodes[0].EnsureVisible();

                    contextTreeView.EndUpdate();

                }); 
            }
            #endregion

            // Runs after either branch, removing the private area when configured.
            HidePrivateWorkspaces();
        }

        /// <summary>
        /// Hide private workspaces from the tree. 
        /// </summary>
        private void HidePrivateWorkspaces()
        {
            if(!VelviZoConfig.HidePrivateWorkspaces)return;
            // FindNode returns a single node whose Name starts with M-, and it is removed together
            // with its subtree; nothing happens when none matches.
            var myprofile = contextTreeView.FindNode(e => e.Name.StartsWith("M-"));
            myprofile?.Remove();
        }

        /// <summary>
        /// Builds the tree new.
        /// </summary>
        /// <param name="tNodes">The t nodes.</param>
        private void BuildTree_New(List<Garnero.Services.ContextStore.TreeNode> tNodes)
        {
            // Replaces the tree with clones of the nodes in Globals.ThisAddIn.treeView1, so the
            // source tree keeps its own nodes, and expands the first root.
            contextTreeView.Nodes.Clear();

            foreach (TreeNode tn in Globals.ThisAddIn.treeView1.Nodes)
            {
                contextTreeView.Nodes.Add((TreeNode)tn.Clone());
            }

            contextTreeView.Nodes[0].Expand();

        }
        /// <summary>
        /// Refreshes the recent searchs.
        /// </summary>
        private void RefreshRecentSearchs()
        {
            // Replaces the global recent searches with fresh service data. The list is copied and
            // cleared, and for each CONTEXT entry the nodes returned by GetContextTree are added
            // back; entries of other types are dropped. Example: [CONTEXT a, SAVED_SEARCH b]
            // becomes the nodes fetched for a's container id, with one service call per CONTEXT
            // entry.
            if (Globals.ThisAddIn.RecentSearchs != null)
            {
                if (Globals.ThisAddIn.RecentSearchs.Any())
                {
                    var recensearches = Globals.ThisAddIn.RecentSearchs.ToArray();
                    Globals.ThisAddIn.RecentSearchs.Clear();

                    foreach (var contextAreaTree in recensearches.Where(c => c.Type == "CONTEXT"))
                    {
                        KmTreeNodeList KmTreeNodeList = ThisAddIn.LorviniaSession.MainService.GetContextTree(contextAreaTree.ContextContainerId);
                        foreach (var node in KmTreeNodeList)
                        {
                            Globals.ThisAddIn.RecentSearchs.Add(node);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Adds the TN ode to tree view with filter.
        /// </summary>
        /// <param name="node">The node.</param>
        /// <param name="topSibling">if set to <c>true</c> [top sibling].</param>
        /// <param name="filterBy">The filter by.</param>
        /// <param name="selectAndExpand">if set to <c>true</c> [select and expand].</param>
        /// <returns></returns>
        private TreeNode AddTNodeToTreeViewWithFilter(Garnero.Services.ContextStore.TreeNode node, bool topSibling, string filterBy, bool selectAndExpand = false)
        {

            // Same rules as AddTNodeToTreeView for roots, labels and parents, but without the
            // Recently Filed path text and without the addToRecent removal.
            if (!ShowNonFileableNodes && node.Name == "Recent Items")
            {
                return null;
            }
            var treeNode = new TreeNode();

            // A CONTEXT whose Name fails the filter returns null and is not added. Every other
            // type is kept, so the labels and folders that hold the matches still exist.
            if (node.Name.ContainsNoCase(filterBy) && node.Type == "CONTEXT")
            {
                if (VelviZoConfig.HideWorkspaceCode)
                {
                    treeNode.Text = node.ContextName;
                }
                else
                {
                    treeNode.Text = node.Name;
                }
                treeNode.Name = node.Id;
                treeNode.Tag = node;
                treeNode.ToolTipText = node.Description;
            }
            else if (node.Type != "CONTEXT")
            {
                treeNode.Text = node.Name;
                treeNode.Name = node.Id;
                treeNode.Tag = node;
                treeNode.ToolTipText = node.Description;
            }
            else
            {
                return null;
            }
            // Pid R marks a root. The first root becomes the personal-area root and RootNode;
            // later roots get the briefcase image.
            if (node.Pid == "R")
            {

                // Roots are told apart by image index: once any root has the personal-area image,
                // later roots get the briefcase image.
                bool topLevelNodeExist = contextTreeView.Nodes.Cast<TreeNode>().Any(tn => tn.ImageIndex == (int)KmTreeNodeType.PERSONAL_AREA);

                if (!topLevelNodeExist)
                {
                    treeNode.SelectedImageIndex = (int)KmTreeNodeType.PERSONAL_AREA;
                    treeNode.ImageIndex = (int)KmTreeNodeType.PERSONAL_AREA;
                    treeNode.Expand();
                    this.RootNode = treeNode;
                }
                else
                {
                    treeNode.SelectedImageIndex = (int)KmTreeNodeType.VIRTUAL_BRIEFCASE;
                    treeNode.ImageIndex = (int)KmTreeNodeType.VIRTUAL_BRIEFCASE;
                    treeNode.Expand();
                }
                contextTreeView.Nodes.Add(treeNode);
            }
            else
            {
                Helper.SetTreeNodeImage(node, treeNode);
                //Set Server Collection Nodes so that we can merge client nodes into collections
                if (VelviZoConfig.ReturnPublicWorkspaces || IncludePublicWorkspaceOffline)//TF6237 - Added IncludePublicWorkspaceOffline for offline only.
                {
                    // Label nodes are remembered by type; the public label is remembered only when
                    // public workspaces are returned or included offline.
                    switch (node.Type)
                    {
                        case "FAVOURITE_CONTEXTS_LABEL":
                            _favTreeNode = treeNode;
                            break;
                        case "MANDATORY_CONTEXTS_LABEL":
                            _mandatoryTreeNode = treeNode;
                            break;
                        case "RECENT_CONTEXTS_LABEL":
                            _recentTreeNode = treeNode;
                            break;
                        case "PUBLIC_CONTEXTS_LABEL":
                            _publicTreeNode = treeNode;
                            break;
                        default:
                            break;
                    }
                }
                else
                {
                    switch (node.Type)
                    {
                        case "FAVOURITE_CONTEXTS_LABEL":
                            _favTreeNode = treeNode;
                            break;
                        case "MANDATORY_CONTEXTS_LABEL":
                            _mandatoryTreeNode = treeNode;
                            break;
                        case "RECENT_CONTEXTS_LABEL":
                            _recentTreeNode = treeNode;
                            break;
                        default:
                            break;
                    }
                }
                // The parent is found by Name, which holds the parent's Id. If no such node exists
                // yet, the node is returned but never added to the tree.
                var found = contextTreeView.Nodes.Find(node.Pid, true);
                if (found.Length != 0)
                {
                    if (topSibling)
                        found[0].Nodes.Insert(0, treeNode);
                    else
                        found[0].Nodes.Add(treeNode);
                }
            }

            // When asked, selects the new node, expands it and scrolls it into view.
            if (selectAndExpand)
            {
                contextTreeView.SelectedNode = treeNode;
                treeNode.Expand();
                treeNode.EnsureVisible();
                EnsureVisibleWithoutRightScrolling(contextTreeView.SelectedNode);
            }
            return treeNode;
        }

        /// <summary>
        /// Adds the TN ode to tree view.
        /// </summary>
        /// <param name="node">The node.</param>
        /// <param name="topSibling">if set to <c>true</c> [top sibling].</param>
        /// <param name="selectAndExpand">if set to <c>true</c> [select and expand].</param>
        /// <returns></returns>
        private TreeNode AddTNodeToTreeView(Garnero.Services.ContextStore.TreeNode node, bool topSibling, bool selectAndExpand = false, bool addToRecent = false)
        {
            // Skips the model's Recent Items node unless non-fileable nodes are shown.
            if (!ShowNonFileableNodes && node.Name == "Recent Items")
            {
                return null;
            }

            if (addToRecent)
            {
                // With addToRecent, the first node anywhere whose Name equals this Id is removed
                // before the new one is added, so a re-added entry is not listed twice.
                var found = contextTreeView.Nodes.Find(node.Id, true);
                if (found.Length > 0)
                {
                    contextTreeView.Nodes.Remove(found[0]);
                }
            }

            TreeNode treeNode = new TreeNode();
            // Example with codes hidden: a CONTEXT with ContextName "Acme" shows Acme; one whose
            // ContextName contains Office shows its Name; a null ContextName shows Name, or empty
            // text when Name is null too.
            if (VelviZoConfig.HideWorkspaceCode)
            {
                if (node.Type == nameof( KmTreeNodeType.CONTEXT))
                {
                    // Workspaces whose ContextName contains Personal, Office or Garbage keep Name
                    // even with codes hidden. A null ContextName takes the fallback below.
                    if (node.ContextName != null && (node.ContextName.Contains("Personal") || node.ContextName.Contains("Office") || node.ContextName.Contains("Garbage")))
                    {
                        treeNode.Text = node.Name;
                    }
                    else
                    {
                        treeNode.Text = node.ContextName ?? (node.Name ?? "");
                    }
                    treeNode.Name = node.Id;
                    treeNode.Tag = node;
                    treeNode.ToolTipText = node.Description;
                }
                else
                {
                    treeNode.Text = node.Name;
                    treeNode.Name = node.Id;
                    treeNode.Tag = node;
                    treeNode.ToolTipText = node.Description;
                }
            }
            else
            {
                treeNode.Text = node.Name;
                treeNode.Name = node.Id;
                treeNode.Tag = node;
                treeNode.ToolTipText = node.Description;
            }

            // Roots are handled as in AddTNodeToTreeViewWithFilter.
            if (node.Pid == "R")
            {
                bool topLevelNodeExist = contextTreeView.Nodes.Cast<TreeNode>().Any(tn => tn.ImageIndex == (int)KmTreeNodeType.PERSONAL_AREA);
                if (!topLevelNodeExist)
                {
                    treeNode.SelectedImageIndex = (int)KmTreeNodeType.PERSONAL_AREA;
                    treeNode.ImageIndex = (int)KmTreeNodeType.PERSONAL_AREA;
                    treeNode.Expand();
                    this.RootNode = treeNode;
                }
                else
                {
                    treeNode.SelectedImageIndex = (int)KmTreeNodeType.VIRTUAL_BRIEFCASE;
                    treeNode.ImageIndex = (int)KmTreeNodeType.VIRTUAL_BRIEFCASE;
                    treeNode.Expand();
                }
                contextTreeView.Nodes.Add(treeNode);
            }
            else
            {
                Helper.SetTreeNodeImage(node, treeNode);
                //Set Server Collection Nodes so that we can merge client nodes into collections
                if (VelviZoConfig.ReturnPublicWorkspaces || IncludePublicWorkspaceOffline)//TF6237 - Added IncludePublicWorkspaceOffline for offline only.
                {
                    switch (node.Type)
                    {
                        case "FAVOURITE_CONTEXTS_LABEL":
                            _favTreeNode = treeNode;
                            break;
                        case "MANDATORY_CONTEXTS_LABEL":
                            _mandatoryTreeNode = treeNode;
                            break;
                        case "RECENT_CONTEXTS_LABEL":
                            _recentTreeNode = treeNode;
                            break;
                        case "PUBLIC_CONTEXTS_LABEL":
                            _publicTreeNode = treeNode;
                            break;
                        default:
                            break;
                    }
                }
                else
                {
                    switch (node.Type)
                    {
                        case "FAVOURITE_CONTEXTS_LABEL":
                            _favTreeNode = treeNode;
                            break;
                        case "MANDATORY_CONTEXTS_LABEL":
                            _mandatoryTreeNode = treeNode;
                            break;
                        case "RECENT_CONTEXTS_LABEL":
                            _recentTreeNode = treeNode;
                            break;
                        default:
                            break;
                    }
                }
                //TF:20370 - Recently Filed Locations path shows wrongly when navigated via Recent Lookups tree node
                if (node.Name != "Recently Filed Locations" && node.Id.Split('-')[0] == "RCF")
                {
                    // For Recently Filed entries (Id prefix RCF) other than the label itself, the
                    // text is cut to the first and last parts of the folder path. Example with
                    // codes hidden: "[C1] Client\Matter\Docs" gives "Client\Matter\Docs" after the
                    // ], which has three parts and shows "Client\..\Docs". A path of one or two
                    // parts shows whole, and the tooltip keeps the full path.
                    string FolderPath = node.ContainerFolderPath;
                    string FilePath = "";
                    if (VelviZoConfig.HideWorkspaceCode)
                    {
                        FilePath = FolderPath.Split(']')[1].TrimStart();
                    }
                    else
                    {
                        FilePath = FolderPath;
                    }

                    string[] FilePathSubStr = FilePath.Split('\\');
                    if (FilePathSubStr.Length > 2)
                    {
                        treeNode.Text = FilePathSubStr[0] + "\\..\\" + FilePathSubStr[FilePathSubStr.Length - 1];
                    }
                    else
                    {
                        treeNode.Text = FilePath;
                    }
                    treeNode.ToolTipText = FolderPath;
                }
                // Parent lookup works as in the filter version: topSibling inserts first,
                // otherwise the node is appended.
                var found = contextTreeView.Nodes.Find(node.Pid, true);
                if (found.Length != 0)
                {
                    if (topSibling)
                        found[0].Nodes.Insert(0, treeNode);
                    else
                        found[0].Nodes.Add(treeNode);
                }
                
            }
            
            if (selectAndExpand)
            {
                contextTreeView.SelectedNode = treeNode;
                treeNode.Expand();
                treeNode.EnsureVisible();
                EnsureVisibleWithoutRightScrolling(contextTreeView.SelectedNode);
            }
            
            return treeNode;
        }

        /// <summary>
        /// Removes the T node from tree view.
        /// </summary>
        /// <param name="node">The node.</param>
        private void RemoveTNodefromTreeView(Garnero.Services.ContextStore.TreeNode node)
        {
            // Only nodes whose Tag has both the same Pid and the same Id are removed, so the same
            // workspace shown under another parent stays. Each node found by Name must carry a
            // Garnero tag for the cast.
            var found = contextTreeView.Nodes.Find(node.Id, true);
            contextTreeView.BeginUpdate();
            foreach (TreeNode treeNode in found)
            {
                var tn = (Garnero.Services.ContextStore.TreeNode)treeNode.Tag;
                if (tn.Pid == node.Pid && tn.Id == node.Id)
                {
                    treeNode.Remove();
                }
            }
            contextTreeView.EndUpdate();
        }

        static bool IsFavourite(string id)
        {
            // Area tests on the first character of the Id: F for favourites, S for public, M for
            // private.
            return id.StartsWith("F");
        }

        static bool IsPublic(string id)
        {
            return id.StartsWith("S");
        }
        static bool IsPrivate(string id)
        {
            return id.StartsWith("M");
        }
        private bool IsUnderFavouriteNode(TreeNode tn)
        {
            // The trailing separator excludes the label itself and any node whose path merely
            // starts with the same text. Example: with the label Favourites, Favourites\Acme
            // passes and Favourites Old\Acme does not.
            string favouritePath = _favTreeNode.FullPath + "\\";
            return tn.FullPath.StartsWith(favouritePath);
        }
        private bool IsFavouriteNode(TreeNode tn)
        {
            // True only for the favourites label itself.
            string favouritePath = _favTreeNode.FullPath;
            return tn.FullPath == favouritePath;
        }

        private bool IsRecentNode(TreeNode tn)
        {
            // True only for the recent label itself, the one node that offers Clear Recents.
            string recentPath = _recentTreeNode.FullPath;
            return tn.FullPath == recentPath;
        }

        /// <summary>
        /// Adds the sugested contexts.
        /// </summary>
        /// <param name="sugestedNodes">The sugested nodes.</param>
        internal void AddSugestedContexts(TreeNode[] sugestedNodes)
        {
            contextTreeView.MaybeInvoke(() =>
            {
                contextTreeView.BeginUpdate();
                // Inserted as the first root with the name SugestedNodes. Each call inserts a new
                // node, so repeated calls add more than one.
                _sugestedNode = contextTreeView.Nodes.Insert(0, "SugestedNodes","Suggested Contexts",(int)KmTreeNodeType.VIRTUAL_BULB_BRIGHT,(int)KmTreeNodeType.VIRTUAL_BULB_BRIGHT);
                _sugestedNode.Nodes.AddRange(sugestedNodes);
                _sugestedNode.Expand();
                contextTreeView.EndUpdate();
            });
        }

        internal void NoSugestedContexts()
        {
            contextTreeView.MaybeInvoke(() =>
            {
                contextTreeView.BeginUpdate();
                _sugestedNode = contextTreeView.Nodes.Insert(0, "SugestedNodes", "No Suggested Contexts", (int)KmTreeNodeType.VIRTUAL_BULB_OFF, (int)KmTreeNodeType.VIRTUAL_BULB_OFF);
                contextTreeView.EndUpdate();
            });
        }

        private void ContextLookUpControl_Load(object sender, EventArgs e)
        {
            // In a NavPanel form under Outlook version 14, the tree gets a fixed background colour
            // and no border.
            if (Globals.ThisAddIn != null && Globals.ThisAddIn.OutlookVersion == 14 && this.ParentForm != null && this.ParentForm.Name == "NavPanel")
            {
                contextTreeView.BackColor = Color.FromArgb(221, 225, 230);
                contextTreeView.BorderStyle = BorderStyle.None;
            }
        }

        private void timer_Tick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Handles the DragLeave event of the contextTreeView control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void contextTreeView_DragLeave(object sender, EventArgs e)
        {
            // A drag that leaves the tree restores the selection from DragEnter while the flag is
            // still set, so the restore reports nothing, and then ends drag mode.
            contextTreeView.SelectedNode = this.SelectedNode;
            _dragDropInProgess = false;
        }


        /// <summary>
        /// The remove folder_ click.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void mnuRemoveFolder_Click(object sender, EventArgs e)
        {
            try
            {
                System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                // Deletion needs a Yes, and No is the default button. Recent searches are fetched
                // again and the model is reloaded whether or not the folder was deleted.
                var treeNode = _rightClickedNode.Tag as Garnero.Services.ContextStore.TreeNode;

                if (treeNode != null)
                {
                
                    var dialogResult = System.Windows.Forms.MessageBox.Show( String.Format("Are you sure you want to delete the folder \"{0}\"?",treeNode.Name) ,
                        Properties.Resources.VelviZoName,
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question,
                        MessageBoxDefaultButton.Button2);
                    if (dialogResult == DialogResult.Yes)
                    {
                        ThisAddIn.ContextTreeModel.RemoveFolder(treeNode);
                    }

                    
                    RefreshRecentSearchs();
                    ThisAddIn.ContextTreeModel.LoadAllNodes(SelectedTNode);
                    
                }
            }
            finally
            {
                System.Windows.Forms.Cursor.Current = Cursors.Default;
            }
        }


        /// <summary>
        /// Handles the Click event of the renameSavedSearchToolStripMenuItem control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void renameSavedSearchToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (_rightClickedNode != null)
            {
                var treeNode = _rightClickedNode.Tag as Garnero.Services.ContextStore.TreeNode;

                if (treeNode != null)
                {
                    using (var renameopt = new RenameSavedSearch())
                    {
                        renameopt.CurrentName = treeNode.Name;
                        renameopt.ShowDialog();

                        if (renameopt.DialogResult == DialogResult.OK && !String.IsNullOrEmpty(renameopt.NewName))
                        {
                            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                            SaveTreeState();

                            // The saved search is renamed by its id, then the model reloads for
                            // that saved search.
                            ThisAddIn.ContextTreeModel.RenameSearch(treeNode.SavedSearchId, renameopt.NewName); 

                            ThisAddIn.ContextTreeModel.LoadAllNodesSavedSearch(treeNode.SavedSearchId);

                            System.Windows.Forms.Cursor.Current = Cursors.Default;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Handles the Click event of the deleteSavedSearchToolStripMenuItem control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void deleteSavedSearchToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                // No confirmation is asked. The reload in finally runs even if the removal throws,
                // and the exception still propagates.
                var treeNode = _rightClickedNode.Tag as Garnero.Services.ContextStore.TreeNode;

                if (treeNode != null)
                {
                    ThisAddIn.ContextTreeModel.RemoveSearch(treeNode);
                }
            }
            finally
            {
                System.Windows.Forms.Cursor.Current = Cursors.Default;
                ThisAddIn.ContextTreeModel.LoadAllNodes(SelectedTNode);
            }
        }



        private void mnuPermisisons_Click(object sender, EventArgs e)
        {
            // Opens the permissions dialog modally for the right-clicked node.
            var containerTreeNode = _rightClickedNode.Tag as Garnero.Services.ContextStore.TreeNode;

            using (var permissions = new Permissions(containerTreeNode))
            {
                permissions.ShowDialog();
            }
        }

        /// <summary>
        /// Groups the by client tool strip menu item_ check state changed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void groupByClientToolStripMenuItem_CheckStateChanged(object sender, EventArgs e)
        {
            // Acts only when the check differs from the config, so setting Checked to the stored
            // value never rebuilds. A change stores the new value, rebuilds from _currentNodeList
            // and switches the label text to the opposite action.
            if (VelviZoConfig.IsGroupByClient != groupByClientToolStripMenuItem.Checked)
            {
                VelviZoConfig.IsGroupByClient = groupByClientToolStripMenuItem.Checked;
                ReBuildTree(_currentNodeList, null);

                groupByClientToolStripMenuItem.Text = VelviZoConfig.IsGroupByClient ? "Ungroup by Collection" : "Group by Collection";
            }
        }
        /// <summary>
        /// Saves the tree state.
        /// </summary>
        public void SaveTreeState()
        {
            // The selected Name is kept in this control, but the expansion map lives on
            // Globals.ThisAddIn and is replaced by a new one on every call, so every tree that
            // restores from it gets the same layout.
            if (contextTreeView.SelectedNode != null)
                _savedSelectedName = contextTreeView.SelectedNode.Name;
            
            
            Globals.ThisAddIn.TreeState = new Dictionary<string, bool>();
            SaveTreeState(contextTreeView.Nodes, Globals.ThisAddIn.TreeState);
        }

        /// <summary>
        /// Restores the tree state.
        /// </summary>
        public void RestoreTreeState()
        {
            // Does nothing when no map is saved. The saved node is reselected only when this
            // control has focus, and the first root is always expanded.
            if (Globals.ThisAddIn.TreeState != null)
            {
                contextTreeView.BeginUpdate();
                RestoreTreeState(contextTreeView.Nodes, Globals.ThisAddIn.TreeState);
                if(!String.IsNullOrEmpty(_savedSelectedName) && this.Focused)
                {
                    contextTreeView.SelectedNode = contextTreeView.FindNode(node => node.Name == _savedSelectedName);
                }
                contextTreeView.Nodes[0].Expand();
                contextTreeView.EndUpdate();
            }
        }

        /// <summary>
        /// Saves the state of the tree.
        /// </summary>
        /// <param name="nodes">The nodes.</param>
        /// <param name="nodeStates">The node states.</param>
        private void SaveTreeState(TreeNodeCollection nodes, Dictionary<string, bool> nodeStates)
        {
            foreach (TreeNode node in nodes)
            {
                // Nodes with no Name are skipped, and when several nodes share a Name only the
                // first in tree order is recorded. Example: a workspace under both favourites and
                // recents keeps the state of whichever copy comes first.
                if (!string.IsNullOrEmpty(node.Name) && !nodeStates.ContainsKey(node.Name))
                {
                    nodeStates.Add(node.Name, node.IsExpanded);
                }

                if (node.Nodes.Count > 0)
                {
                    SaveTreeState(node.Nodes, nodeStates);
                }
            }
        }

        /// <summary>
        /// Restores the state of the tree.
        /// </summary>
        /// <param name="nodes">The nodes.</param>
        /// <param name="treeState">State of the tree.</param>
        private void RestoreTreeState(TreeNodeCollection nodes, Dictionary<string, bool> treeState)
        {
            foreach (TreeNode node in nodes)
            {
                // Only expansion is applied: a node saved as collapsed, or missing from the map,
                // is left as it is.
                bool isContainingKey = treeState.ContainsKey(node.Name);
                if (isContainingKey)
                {
                    bool saveIsExpanded;
                    treeState.TryGetValue(node.Name, out saveIsExpanded);
                    if (saveIsExpanded) node.Expand();
                }

                if (node.Nodes.Count > 0)
                {
                    RestoreTreeState(node.Nodes, treeState);
                }
            }
        }

        public TreeNode mylastNode { get; set; }

        /// <summary>
        /// Handles the Click event of the exportToolStripMenuItem control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void exportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the export wizard modally for the right-clicked node.
            ExportWizard export = new ExportWizard();
            export.ExportTreeNode = _rightClickedNode.Tag as Garnero.Services.ContextStore.TreeNode;
            export.ShowDialog();
        }



        private void syncWithOneDrive_Click(object sender, EventArgs e)
        {
            // The label right-clicked, which decided that this entry is shown (the last selected
            // node is some other one).
            var selectedNode = _rightClickedNode;
            if (selectedNode == null )
            {
                Logging.Log.Error("Error while sharing folder externally");

                MessageBox.Show("Please select workspace to Sync with One Drive.",
                     Properties.Resources.VelviZoName,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);

                return;
            }

            var oneDriveSync =
                new ValvaLin.SyncWithOneDrive(selectedNode);

        }

        /// <summary>
        /// Selection saved at DragEnter and put back when the drag drops or leaves.
        /// </summary>
        public TreeNode SelectedNode { get; set; }

        /// <summary>
        /// Whether nodes that cannot be filed into, such as Recent Items, are shown.
        /// </summary>
        public bool ShowNonFileableNodes
        {
            get { return _showNonFileableNodes; }
            set { _showNonFileableNodes = value; }
        }

        /// <summary>
        /// Hides the context menu.
        /// </summary>
        public bool HideContextMenu
        {
            get { return _hideContextMenu; }
            set { _hideContextMenu = value; }
        }

        /// <summary>
        /// Clears the favourites tool strip menu item_ click.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void clearFavouritesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // After OK, clears the logged-on user's favourites on the server, saves expansion and
            // reloads with nothing to select.
            DialogResult result = Confirm();
            if (result == DialogResult.OK)
            {
                ThisAddIn.LorviniaSession.MainService.ClearFavouriteContexts(ThisAddIn.LorviniaSession.LoggedOnUser.Id);
                SaveTreeState();
                ThisAddIn.ContextTreeModel.LoadAllNodes();
            }
        }

        private void clearRecentsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DialogResult result = Confirm();
            if (result == DialogResult.OK)
            {
                // Works like clearing favourites, but for recent contexts.
                ThisAddIn.LorviniaSession.MainService.ClearRecentContexts();
                SaveTreeState();
                ThisAddIn.ContextTreeModel.LoadAllNodes();
            }
        }

        private DialogResult Confirm()
        {
            // OK/Cancel question shared by both clear handlers, which act only on OK.
            DialogResult result =
                   MessageBox.Show("Are you sure ?", ValvaLin.Properties.Resources.VelviZoName, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
            return result;
        }
        /// <summary>
        /// Gets or sets the root node.
        /// </summary>
        /// <value>The root node.</value>
        public TreeNode RootNode { get; set; }


        /// <summary>
        /// Gets the personal.
        /// </summary>
        /// <returns></returns>
        internal Garnero.Services.ContextStore.TreeNode GetPersonal()
        {
            // Looks only at the direct children of the mandatory label and matches on displayed
            // Text; returns null when no child matches. A rebuild must already have set
            // _mandatoryTreeNode.
            var personalNode = _mandatoryTreeNode.Nodes.Cast<TreeNode>()
                .Where(node => node.Text == "Personal").Select(node => node.Tag as Garnero.Services.ContextStore.TreeNode)
                .FirstOrDefault();

            return personalNode;
        }

        /// <summary>
        /// Gets the deleted.
        /// </summary>
        /// <returns></returns>
        internal Garnero.Services.ContextStore.TreeNode GetDeleted()
        {
            // Same lookup, for the child shown as Deleted.
            var deletedNode = _mandatoryTreeNode.Nodes.Cast<TreeNode>()
                .Where(node => node.Text == "Deleted").Select(node => node.Tag as Garnero.Services.ContextStore.TreeNode)
                .FirstOrDefault();

            return deletedNode;
        }

        private void toBinderToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// user hits Enter to navigate to destination folder.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void contextTreeView_KeyUp(object sender, KeyEventArgs e)
        {
            // Keys.Enter and Keys.Return are the same value. Enter on a fileable selected node
            // raises NodeDoubleClicked, just as a double click does.
            if ((e.KeyCode == Keys.Enter) || (e.KeyCode == Keys.Return))
            {
                if (contextTreeView.SelectedNode != null)
                {
                    var treeNode = contextTreeView.SelectedNode.Tag as Garnero.Services.ContextStore.TreeNode;
                    if (treeNode != null && treeNode.ContextFileable)
                    {
                        if (NodeDoubleClicked != null) NodeDoubleClicked(treeNode);
                    }
                }
            }
        }

        private void contextMenuTree_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Every menu click is tracked as a feature named "ContextLookUpControl." followed by
            // the item text as returned by SanitizeLabelToFeatureName.
            var feature = e.ClickedItem.Text.SanitizeLabelToFeatureName();
            Analytics.Instance.TrackFeature("ContextLookUpControl." + feature);
        }

        /// <summary>
        /// Create the invitation.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void createInviteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Uses the current selection, which the right click set to the clicked node.
            var createInviteform = new CreateInvite();
            var treeNode = contextTreeView.SelectedNode.Tag as Garnero.Services.ContextStore.TreeNode;
            createInviteform.SelectedTreeNode = treeNode;
            createInviteform.ShowDialog();
        }

        private void createContextToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var createContextForm = new CreateContext();
            createContextForm.ShowDialog();
        }

        private void editContextToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the workspace form in update mode for the selected node.
            var createContextForm = new CreateContext(CreateContext.CreateContextFormMode.Update);
            var treeNode = contextTreeView.SelectedNode.Tag as Garnero.Services.ContextStore.TreeNode;
            createContextForm.TreeNode = treeNode;
            createContextForm.ShowDialog();
        }

        /// <summary>
        /// Handles the AfterExpand event of the contextTreeView control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.TreeViewEventArgs"/> instance containing the event data.</param>
        private void contextTreeView_AfterExpand(object sender, TreeViewEventArgs e)
        {            
            // Every expand or collapse rewrites the shared expansion map, which is why
            // recentlookupsSort detaches this handler while it expands Recent Lookups.
            SaveTreeState();
        }

        /// <summary>
        /// Handles the AfterCollapse event of the contextTreeView control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.TreeViewEventArgs"/> instance containing the event data.</param>
        private void contextTreeView_AfterCollapse(object sender, TreeViewEventArgs e)
        {

            SaveTreeState();

        }

        private void updateDetails_Click(object sender, EventArgs e)
        {
            var treeNode = contextTreeView.SelectedNode.Tag as Garnero.Services.ContextStore.TreeNode;
            // Passes the selected node's Garnero node to
            // Helper.OpenSalesforceOpportunityInBrowser.
            Helper.OpenSalesforceOpportunityInBrowser(treeNode);
        }

        private async void MnuShareOnClick(object sender, EventArgs e)
        {
            // The share form is shown modeless and is not disposed here.
            ShareExternally ExtShareForm = new ShareExternally(_rightClickedNode.Tag as Garnero.Services.ContextStore.TreeNode);
            ExtShareForm.Show();
        }

        private void contextTreeView_MouseDown(object sender, MouseEventArgs e)
        {
            // A click count above 1 marks a double click until the next mouse down.
            this.isDoubleClick = e.Clicks > 1;
        }

        private void contextTreeView_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            // In the context selector a double click is cancelled before it expands the node.
            if (isDoubleClick && e.Action == TreeViewAction.Expand && isContextSelector)
            {
                e.Cancel = true;
            }
        }

        private void contextTreeView_BeforeCollapse(object sender, TreeViewCancelEventArgs e)
        {
            // Any user-caused collapse sets the flag that makes the next AfterSelect return early,
            // because collapsing can move the selection to the collapsed node.
            if (e.Action == TreeViewAction.Collapse) {
                isUserCollapse = true;
            }
            if (isDoubleClick && e.Action == TreeViewAction.Collapse && isContextSelector)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Chosen from KeyState when grid items are dropped; its lower-case name goes into the
        /// confirmation text.
        /// </summary>
        private enum ItemAction
        {
            Copy = 0,
            Move = 1
        }
    }
}
