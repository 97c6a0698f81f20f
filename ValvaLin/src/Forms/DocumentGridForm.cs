/*
 * Hosts the document grid for a right pane view beneath a header panel that holds a context path
 * label, a save search button, an advanced search button and an active search panel. The
 * constructor hands the pane's grid controller to the tab view and subscribes to the controller's
 * display subject, observed on CurrentSynchronizationContext. Each display result then sets the
 * label text, the save button's visibility, the filters, the search highlighting and the
 * pagination. Searches run from the active search panel go back to the controller as partitioned
 * searches, which closes the loop. The subscription is released in Dispose.
 */
using ValvaLin.Forms.AdvancedSearch;
using ValvaLin.Model;
using ValvaLin.Model.Grid;
using ValvaLin.UserControls;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reactive;
using System.Reactive.Linq;
using System.Windows.Forms;
using ValvaLin.Extensions;
using Infragistics.Win.Misc;
using System.Windows.Forms.VisualStyles;

namespace ValvaLin.Forms
{
    public class DocumentGridForm : BaseForm
    {
        /// <summary>
        /// Replaced by a new window on each advanced search click.
        /// </summary>
        private AdvancedSearchForm _advancedSearchform;
        /// <summary>
        /// Holds the last definition received from the active search panel.
        /// </summary>
        private SearchDefinition _currentSearch = null;
        private ISaveSearch _saveSearch;
        private RightPaneView _rightPaneView;
        /// <summary>
        /// Subscription handle to the grid display subject, released in Dispose.
        /// </summary>
        private IDisposable _gridDisplayObserver;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        private Infragistics.Win.Misc.UltraLabel contextPathLabel;
        private ValvaLin.UserControls.DocumentTabView documentTabView1;
        private Infragistics.Win.Misc.UltraButton advanceSearch;
        private ValvaLin.UserControls.ActiveSearchPanel activeSearchPanel;
        private Infragistics.Win.Misc.UltraButton saveSearchButton;

        private string selectedTabName = "Documents";

        public DocumentGridForm(
            RightPaneView rightPaneView)
        {
            // This must be set before InitializeComponent, because that method passes it to the
            // ActiveSearchPanel constructor.
            _rightPaneView = rightPaneView;
            InitializeComponent();
            // This can only run after InitializeComponent, which creates documentTabView1.
            documentTabView1.GridController = _rightPaneView.GridCtrlr;
            _saveSearch = new SaveSearch();
            _gridDisplayObserver = _rightPaneView.GridCtrlr.GridDisplaySubject
                                                           .ObserveOn(CurrentSynchronizationContext)
                                                           .Subscribe(OnGridDisplay);
            // The emptiness test reads LastSelectedTreeNode, but the text shown comes from
            // CurrentTreeNode. When the path is null or empty, the node's name is shown instead.
            contextPathLabel.MaybeInvoke(() => contextPathLabel.Text =  
                                                        String.IsNullOrEmpty(_rightPaneView.GridCtrlr.LastSelectedTreeNode.ContainerFolderPath)
                                                        ? _rightPaneView.CurrentTreeNode.Name
                                                        : _rightPaneView.CurrentTreeNode.ContainerFolderPath);
              
        }

        private void ClearFilters()
        {
            documentTabView1.ClearFilters();
        }
        /// <summary>
        /// Pagination is hidden first, so only the three search cases, through
        /// ShowSearchPagination, can show it again.
        /// </summary>
        private void OnGridDisplay(GridController.GridDisplayResultType gridDisplayResult)
        {
            HideSearchPagination();
            switch (gridDisplayResult)
            {
                // A saved search clears the filters and labels the view with the selected node's
                // name, for example "Saved Search: Invoices".
                case GridController.GridDisplayResultType.SavedSearch:
                    ClearFilters();
                    saveSearchButton.MaybeInvoke(() => saveSearchButton.Visible = true);
                    contextPathLabel.MaybeInvoke(() =>
                    {
                        contextPathLabel.Text = String.Format("Saved Search: {0}", _rightPaneView.GridCtrlr.LastSelectedTreeNode.Name);
                    });
                    HightlightSearchResults();
                    ShowSearchPagination();
                    break;
                // A plain search keeps the current filters but clears old highlights before
                // highlighting the new terms.
                case GridController.GridDisplayResultType.Search:
                    documentTabView1.clearHighlightSearchResults();
                    saveSearchButton.MaybeInvoke(() => saveSearchButton.Visible = true);
                    contextPathLabel.MaybeInvoke(() =>
                    {
                        contextPathLabel.Text = String.Format("Search Results");
                    });
                    HightlightSearchResults();
                    ShowSearchPagination();
                    break;
                case GridController.GridDisplayResultType.DocumentSearch:
                    ClearFilters();
                    documentTabView1.clearHighlightSearchResults();
                    saveSearchButton.MaybeInvoke(() => saveSearchButton.Visible = true);
                    contextPathLabel.MaybeInvoke(() =>
                    {
                        contextPathLabel.Text = String.Format("Search Results");
                    });
                    HightlightSearchResults();
                    ShowSearchPagination();
                    break;
                // Recent items and container views hide the save button and clear highlighting,
                // and they leave pagination hidden.
                case GridController.GridDisplayResultType.Recents:
                    ClearFilters();
                    saveSearchButton.MaybeInvoke(() => saveSearchButton.Visible = false);
                    clearHighlightSearchResults();
                    contextPathLabel.MaybeInvoke(() =>
                    {
                        contextPathLabel.Text = String.Format("Recent Items");
                    });

                    break;
                case GridController.GridDisplayResultType.Container:
                    ClearFilters();
                    saveSearchButton.MaybeInvoke(() => saveSearchButton.Visible = false);
                    clearHighlightSearchResults();
                    contextPathLabel.MaybeInvoke(() => contextPathLabel.Text = 
                                                             String.IsNullOrEmpty(_rightPaneView.GridCtrlr.LastSelectedTreeNode.ContainerFolderPath)
                                                             ? _rightPaneView.CurrentTreeNode.Name
                                                             : _rightPaneView.CurrentTreeNode.ContainerFolderPath);
                    break;
                case GridController.GridDisplayResultType.DocumentContainer:
                    ClearFilters();
                    saveSearchButton.MaybeInvoke(() => saveSearchButton.Visible = false);
                    clearHighlightSearchResults();
                    contextPathLabel.MaybeInvoke(() => contextPathLabel.Text =
                                                             String.IsNullOrEmpty(_rightPaneView.GridCtrlr.LastSelectedTreeNode.ContainerFolderPath)
                                                   ? _rightPaneView.CurrentTreeNode.Name
                                                   : _rightPaneView.CurrentTreeNode.ContainerFolderPath);
                    break;
                // Email results change nothing apart from the pagination that was already hidden
                // above.
                case GridController.GridDisplayResultType.EmailSearch:
                case GridController.GridDisplayResultType.EmailContainer:
                default:
                    break;
            }
        }
        /// <summary>
        /// Expects LastSearchDefinition to be a SearchDefinition. Any other type makes the cast
        /// yield null, and the ToString call then throws.
        /// </summary>
        private void HightlightSearchResults()
        {
            SearchDefinition searchDef = _rightPaneView.GridCtrlr.LastSearchDefinition as SearchDefinition;
            documentTabView1.highlightSearchResults(searchDef.ToString());
        }

        private void ShowSearchPagination()
        {
            // Only partitioned searches get pagination controls.
            if (!_rightPaneView.GridCtrlr.LastSearchDefinition.IsPartitionedSearch()) return;
            documentTabView1.MaybeInvoke(() => documentTabView1.ShowSearchPagination());
        }

        private void HideSearchPagination()
        {
            documentTabView1.MaybeInvoke(() => documentTabView1.HideSearchPagination());
        }

        private void clearHighlightSearchResults()
        {
            documentTabView1.clearHighlightSearchResults();
        }

        private void advanceSearch_Click(object sender, EventArgs e)
        {
            // The window's right edge lines up with the button's left edge. For a button at screen
            // point (900, 200) and a 400-wide window, the location is (500, 200).
            _advancedSearchform = new AdvancedManagedDocumentSearch(_rightPaneView.GridCtrlr);
            _advancedSearchform.SetCurrentFolder(_rightPaneView.CurrentTreeNode);
            Point pointToScreen = advanceSearch.PointToScreen(Point.Empty);
            _advancedSearchform.SetDesktopLocation(pointToScreen.X - _advancedSearchform.Width, pointToScreen.Y);
            _advancedSearchform.Show(this);
        }

        private void ActiveSearchPanelOnRunSearchWithDefEvent(object sender, SearchDefinition searchDefinition)
        {
            // Throws ArgumentNullException when the definition is null.
            if (searchDefinition == null) throw new ArgumentNullException("searchDefinition");
            _currentSearch = searchDefinition;
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            // Hides the save button when the definition's text contains the recent items container
            // clause, because that listing is not saved as a search.
            saveSearchButton.Visible = !searchDefinition.ToString().Contains("(container_id:RECENT_ITEMS)");
            // The grid controller runs the search, and its outcome comes back through
            // OnGridDisplay. The wait cursor set above stays until the cursor is next reset.
            _rightPaneView.GridCtrlr.SetPartitionedSearch(searchDefinition);
        }

        private void saveSearchButton_Click(object sender, EventArgs e)
        {
            // The save dialog opens at the button's top-left screen point, using the controller's
            // last definition and the current node.
            Point pointToScreen = saveSearchButton.PointToScreen(Point.Empty);
            _saveSearch.RunSaveSearch(pointToScreen.X, pointToScreen.Y, _rightPaneView.GridCtrlr.LastSearchDefinition, _rightPaneView.CurrentTreeNode);
        }

        private void documentTabView1_Load(object sender, EventArgs e)
        {
            documentTabView1.Refresh();
        }
        #region Dispose


        /// <summary>
        /// Releases the designer components and the display subscription, but only when disposing
        /// is true.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing && (_gridDisplayObserver != null))
            {
                _gridDisplayObserver.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the header panel and the tab view. Layout is suspended while the controls are
        /// configured. The tab view is added before the panel, so WinForms docks the top panel
        /// first and the filled tab view takes the remaining area. The save button starts hidden
        /// until a search result is displayed.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.documentTabView1 = new ValvaLin.UserControls.DocumentTabView();
            this.advanceSearch = new Infragistics.Win.Misc.UltraButton();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.activeSearchPanel = new ValvaLin.UserControls.ActiveSearchPanel(_rightPaneView, "Documents");
            this.saveSearchButton = new Infragistics.Win.Misc.UltraButton();
            this.contextPathLabel = new Infragistics.Win.Misc.UltraLabel();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            // 
            // documentTabView1
            // 
            this.documentTabView1.BackColor = Globals.ThisAddIn.ToolBarColour;
            this.documentTabView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.documentTabView1.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.documentTabView1.Location = new System.Drawing.Point(0, 0);
            this.documentTabView1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.documentTabView1.Name = "documentTabView1";
            this.documentTabView1.Size = new System.Drawing.Size(974, 218);
            this.documentTabView1.TabIndex = 0;
            this.documentTabView1.Load += new System.EventHandler(this.documentTabView1_Load);

            //
            // advanceSearch
            // 
            this.advanceSearch.Anchor = 
            (((System.Windows.Forms.AnchorStyles.Top 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.advanceSearch.Appearance.Image = ValvaLin.IconResources.icon_16_advanced_search;
            this.advanceSearch.Appearance.TextHAlignAsString = "Left";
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
            // ultraPanel1
            // 
            // 
            // ultraPanel1.ClientArea
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.saveSearchButton);
            this.ultraPanel1.ClientArea.Controls.Add(this.advanceSearch);
            this.ultraPanel1.ClientArea.Controls.Add(this.activeSearchPanel);
            this.ultraPanel1.ClientArea.Controls.Add(this.contextPathLabel);
            this.ultraPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraPanel1.Location = new System.Drawing.Point(0, 0);
            this.ultraPanel1.Name = "ultraPanel1";
            
            this.ultraPanel1.Size = new System.Drawing.Size(976, 60);
            this.ultraPanel1.TabIndex = 0;
            // 
            // contextPathLabel
            // 
            this.contextPathLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance3.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance3.TextVAlignAsString = "Middle";
            this.contextPathLabel.Appearance = appearance3;
            this.contextPathLabel.Font = new System.Drawing.Font("Segoe UI Semilight", 12.75F);
            this.contextPathLabel.Location = new System.Drawing.Point(3, 1);
            this.contextPathLabel.Name = "contextPathLabel";
            this.contextPathLabel.Size = new System.Drawing.Size(650, 38);

            this.contextPathLabel.TabIndex = 0;
            this.contextPathLabel.Text = "Context Path which can be very long";
            this.contextPathLabel.UseMnemonic = false;
            this.contextPathLabel.WrapText = false;
            this.contextPathLabel.BackColor = System.Drawing.Color.White;
            this.contextPathLabel.AutoEllipsis = true;
            
            // 
            // saveSearchButton
            // 
            this.saveSearchButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.saveSearchButton.Appearance.Image = ValvaLin.IconResources.icon_16_save_search;
            this.saveSearchButton.Appearance.TextHAlignAsString = "Left";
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
            // activeSearchPanel
            // 
            this.activeSearchPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.activeSearchPanel.Location = new System.Drawing.Point(752, 3);
            this.activeSearchPanel.Name = "activeSearchPanel";
            this.activeSearchPanel.Size = new System.Drawing.Size(180, 60);
            this.activeSearchPanel.TabIndex = 0;
            this.activeSearchPanel.RunSearchWithDefEvent += new System.EventHandler<SearchDefinition>(this.ActiveSearchPanelOnRunSearchWithDefEvent);
            // 
            // DocumentGridForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(341, 261);
            this.Name = "Documents Tab";
            this.Text = "Documents Tab";
            this.Controls.Add(this.documentTabView1);
            this.Controls.Add(this.ultraPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ResumeLayout(false);
            this.MinimizeBox = false;
            this.ResumeLayout(false);
            documentTabView1.Dock = DockStyle.Fill;

        }

        #endregion
    }
}
