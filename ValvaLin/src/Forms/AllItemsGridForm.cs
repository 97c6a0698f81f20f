/*
 * Shows the right pane's grid in a separate window. The All Items tab uses the same GridController
 * as the pane. The label starts from the pane's current tree node. After that, every grid display
 * event is observed on the form's UI context and relabels the window and resets the tab. Disposing
 * the form ends the subscription.
 */
using System;
using System.Reactive.Linq;
using ValvaLin.Model.Grid;
using ValvaLin.UserControls;

namespace ValvaLin.Forms
{
    /// <summary>
    /// The undocked All Items tab: a window on the right pane's GridController, with the current
    /// location or search above the grid.
    /// </summary>
    public partial class AllItemsGridForm : BaseForm
    {
        private readonly RightPaneView _rightPaneView;
        private readonly IDisposable _gridDisplayObserver;

        public AllItemsGridForm(RightPaneView rightPaneView)
        {
            _rightPaneView = rightPaneView;
            // Must run before allItemsTab1 and contextPathLabel are used, because it creates them.
            InitializeComponent();
            allItemsTab1.BackColor = Globals.ThisAddIn.ToolBarColour;
            allItemsTab1.GridController = _rightPaneView.GridCtrlr;
            SetPathLabel();
            // ObserveOn moves the notifications onto the thread that built the form, because
            // OnGridDisplay changes controls.
            _gridDisplayObserver = _rightPaneView.GridCtrlr.GridDisplaySubject.ObserveOn(CurrentSynchronizationContext).Subscribe(OnGridDisplay);
        }

        private void SetPathLabel()
        {
            var node = _rightPaneView.CurrentTreeNode;
            // Empty with no node; otherwise the folder path, or the node's name when the path is
            // null or empty.
            contextPathLabel.Text = node == null ? "" : string.IsNullOrEmpty(node.ContainerFolderPath) ? node.Name : node.ContainerFolderPath;
        }

        private void OnGridDisplay(GridController.GridDisplayResultType result)
        {
            var gridController = _rightPaneView.GridCtrlr;
            // Pagination is hidden on every display and shown again only for partitioned searches,
            // so it never lingers from a previous search.
            allItemsTab1.HideSearchPagination();
            switch (result)
            {
                case GridController.GridDisplayResultType.SavedSearch:
                case GridController.GridDisplayResultType.Search:
                    // A null LastSelectedTreeNode leaves just "Saved Search: ", because
                    // concatenating null adds nothing.
                    contextPathLabel.Text = result == GridController.GridDisplayResultType.SavedSearch
                        ? "Saved Search: " + gridController.LastSelectedTreeNode?.Name : "Search Results";
                    allItemsTab1.ClearFilters();
                    if (gridController.LastSearchDefinition != null && gridController.LastSearchDefinition.IsPartitionedSearch())
                        allItemsTab1.ShowSearchPagination();
                    break;
                case GridController.GridDisplayResultType.Recents:
                    contextPathLabel.Text = "Recent Items";
                    allItemsTab1.ClearFilters();
                    break;
                case GridController.GridDisplayResultType.Container:
                    SetPathLabel();
                    allItemsTab1.ClearFilters();
                    break;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Ends the subscription to the GridController; the controller belongs to the right
                // pane and is not disposed here.
                _gridDisplayObserver?.Dispose();
                components?.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
