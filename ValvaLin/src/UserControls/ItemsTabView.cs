using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using ValvaLin.Extensions;
using ValvaLin.Model.Grid;

namespace ValvaLin.UserControls
{
    /// <summary>
    /// One tab of the right pane: an AllItemsGrid (with its item menus) on the controller's
    /// all-items data, restricted to one item kind when Kind is set, under a strip with the
    /// search text, the quick filter (all-items tab only) and the year paging of partitioned
    /// searches.
    /// </summary>
    public partial class ItemsTabView : BaseUserControl
    {
        private GridController _gridController;

        public ItemsTabView() : this(null)
        {
        }

        protected ItemsTabView(AllItem.KMType? kind)
        {
            Kind = kind;
            InitializeComponent();
            quickFilterTextBox.Visible = quickFilterLabel.Visible = kind == null;
            // Dragging selected rows onto the workspace tree moves or copies them there (the tree's DragDrop).
            var grid = (UltraGrid)allItemsGrid1.Controls.Find("ultraGrid1", true)[0];
            grid.SelectionDrag += (s, e) => grid.DoDragDrop(grid.Selected.Rows, DragDropEffects.Copy | DragDropEffects.Move);
        }

        public AllItem.KMType? Kind { get; private set; }

        /// <summary>Null is ignored, as designers assign it before the real controller.</summary>
        public GridController GridController
        {
            get { return _gridController; }
            set
            {
                if (value == null) return;
                _gridController = value;
                allItemsGrid1.GridController = value;
                ApplyKindFilter();
            }
        }

        public void ClearFilters()
        {
            quickFilterTextBox.Clear();
            if (_gridController == null) return;
            allItemsGrid1.ClearQuickFilter();
            ApplyKindFilter();
        }

        public void highlightSearchResults(string searchText)
        {
            searchLabel.MaybeInvoke(() => searchLabel.Text = "Search: " + searchText);
        }

        public void clearHighlightSearchResults()
        {
            searchLabel.MaybeInvoke(() => searchLabel.Text = "");
        }

        public void ShowSearchPagination()
        {
            this.MaybeInvoke(() =>
            {
                // Mono does not lay out hidden anchored controls, so the pager is put at the strip's
                // right edge as it is shown.
                nextPageButton.Left = stripPanel.ClientSize.Width - nextPageButton.Width - 3;
                prevPageButton.Left = nextPageButton.Left - prevPageButton.Width - 3;
                prevPageButton.Visible = nextPageButton.Visible = true;
                nextPageButton.Enabled = _gridController != null && _gridController.CanSearchNextPage();
            });
        }

        public void HideSearchPagination()
        {
            this.MaybeInvoke(() => prevPageButton.Visible = nextPageButton.Visible = false);
        }

        private void ApplyKindFilter()
        {
            if (Kind == null) return;
            var grid = (UltraGrid)allItemsGrid1.Controls.Find("ultraGrid1", true)[0];
            var filters = grid.DisplayLayout.Bands[0].ColumnFilters;
            filters.ClearAllFilters();
            filters.LogicalOperator = FilterLogicalOperator.And;
            filters["KmType"].FilterConditions.Add(FilterComparisionOperator.Equals, Kind.Value);
        }

        private void quickFilterTextBox_TextChanged(object sender, EventArgs e)
        {
            if (_gridController != null) allItemsGrid1.SetQuickFilter(quickFilterTextBox.Text);
        }

        private void prevPageButton_Click(object sender, EventArgs e)
        {
            _gridController?.PartitionedSearchPrevPage();
        }

        private void nextPageButton_Click(object sender, EventArgs e)
        {
            _gridController?.PartitionedSearchNextPage();
        }
    }
}
