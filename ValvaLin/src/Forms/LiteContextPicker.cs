/*
 * Lets the user pick one folder from a server list, either browsing all folders or filtering by
 * search text, and fetches the list one page at a time. A query first asks the session's service
 * for a count, derives the page total, sizes the page cache and then requests page 1; each later
 * page is requested by row range only when its cache slot is empty. Responses come back through
 * callbacks that run their UI work through MaybeInvoke and are not shown if the user has moved to
 * another page. Navigation handlers rewrite the text and enabled state of the five radio buttons,
 * then click one of them to load its page. A busy flag, shared under a lock with the closing
 * handler, keeps the dialog open while a request runs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Garnero.Client.Common.Controls;
using Garnero.Services.ContextStore;
using Garnero.Services.Rest;
using log4net;
using log4net.Core;
using ValvaLin.Extensions;

namespace ValvaLin.Forms
{
    /// <summary>
    /// Folder picker that fetches one page per request and keeps each fetched page until the next
    /// search. The five radio page buttons show either 1–4 followed by an ellipsis, or an ellipsis
    /// followed by three pages and then an ellipsis or the last page. The ellipses step to the
    /// previous or next group.
    /// </summary>
    public class LiteContextPicker : BaseForm, IKmContextPicker
    {
        private readonly object _busyLockObject = new object();
        /// <summary>
        /// Text that marks A or E as a step to the previous or next group instead of a page number.
        /// The ellipsis tests compare against it.
        /// </summary>
        private const string ellipses = "...";
        /// <summary>
        /// 1-based page being shown or requested. It indexes _foldersCache directly, and each
        /// response's page number is compared with it.
        /// </summary>
        private int _currentPage = 1;
        private readonly WeakReference _weakLorviniaSession;
        /// <summary>
        /// Count from the last count response. Only the page total is derived from it.
        /// </summary>
        private int _totalResults;
        /// <summary>
        /// True while browsing all folders and false while searching. GetAndDisplayPage uses it to
        /// choose the request for an uncached page.
        /// </summary>
        private bool _browsingAllFolders;
        /// <summary>
        /// Set when a request starts and cleared by its callbacks or error handlers. While it is
        /// true, OnFormClosing refuses to close the form.
        /// </summary>
        private bool _busy;
        /// <summary>
        /// Null until the first count response, which stops the constructor's page-size selection
        /// from starting a search. Slot n holds page n once it is fetched, and slot 0 stays empty.
        /// </summary>
        private ContextList[] _foldersCache;
        /// <summary>
        /// Rows per page, parsed from the selected combo item. It is used for the page total and
        /// for each page's row range.
        /// </summary>
        private int _pageSize;
        /// <summary>
        /// Set once EnablePagination has run for the current query, so later pages do not reset the
        /// buttons. DisablePagination clears it.
        /// </summary>
        private bool _paginationEnabled;
        /// <summary>
        /// Ceiling of the result count over the page size. It stays 0 until a count arrives.
        /// </summary>
        private int _totalPages;
        /// <summary>
        /// Search text captured when the search starts, so later page requests repeat it even if
        /// the text box has changed since.
        /// </summary>
        private string _searchTerm;

        /// <summary>
        /// Builds the controls, applies the borderless style to the search button and all nine
        /// pagination buttons, and selects the first page size. No request is sent until the form
        /// loads.
        /// </summary>
        public LiteContextPicker(ILorviniaSession lorviniaSession)
        {
            InitializeComponent();
            searchButton.ApplyBorderless2013Style();
            new[] { previousPageButton, nextPageButton, firstPageButton, lastPageButton }.ApplyBorderless2013Style();
            new []{pageButtonA, pageButtonB, pageButtonC, pageButtonD, pageButtonE}.ApplyBorderless2013Style();
            // Held weakly so the dialog does not keep the session alive. Once it is collected, the
            // fetch methods send no request.
            _weakLorviniaSession = new WeakReference(lorviniaSession);
            // Raises SelectedIndexChanged, so _pageSize is set before OnLoad starts the first
            // search.
            resultsPerPageComboBox.SelectedIndex = 0;
        }

        /// <summary>
        /// Reads the cached page for _currentPage, so that slot must already be filled. The
        /// projection is deferred until the caller enumerates it.
        /// </summary>
        internal IEnumerable<LiteContextPickerItem> PickerItems
        {
            get
            {
                // Only Name, Code and Id are copied into each row item. The grid shows Code and
                // Name, and SelectedContextContainerIds reads Id back.
                return _foldersCache[_currentPage].Select(context => new LiteContextPickerItem
                {
                    Name = context.Name,
                    Code = context.Code,
                    Id = context.Id
                });
            }
        }

        /// <summary>
        /// MultiSelect is off, so the list holds at most one id. It is empty when no row is
        /// selected.
        /// </summary>
        public List<string> SelectedContextContainerIds
        {
            get
            {
                var listOfContextContainerIds = new List<string>();

                if (foldersGridView.SelectedRows.Count > 0)
                {
                    // Each row's bound item is a LiteContextPickerItem, because DisplayPage binds
                    // a list of them.
                    listOfContextContainerIds.Add(((LiteContextPickerItem)foldersGridView.SelectedRows[0].DataBoundItem).Id);
                }

                return listOfContextContainerIds;
            }
        }

        #region Page Alterations

        public void InitializeFoldersCache()
        {
            // One slot per page plus an unused slot 0, so page numbers index directly. Each count
            // response replaces the cache, discarding pages fetched for the previous query or page
            // size.
            _foldersCache = new ContextList[_totalPages + 1];
        }

        private void ResetPageNumber()
        {
            // Shows page 0 of 0 while there are no results.
            pageNumberTextBox.Text = String.Format(Properties.Resources.PageOfFormat, 0, 0);
        }

        private void UpdatePageNumber()
        {
            // Invariant culture keeps the page digits unaffected by the user's locale.
            pageNumberTextBox.Text =
                string.Format(Properties.Resources.PageOfFormat, _currentPage.ToString(System.Globalization.CultureInfo.InvariantCulture),
                    _totalPages.ToString(System.Globalization.CultureInfo.InvariantCulture));
        }
        #endregion

        #region Event Handlers

        /// <summary>
        /// Steps forward one page. When the next page lies beyond the visible group, the buttons
        /// are shifted forward first and then the new B is clicked.
        /// </summary>
        private void OnNextPageClick(object sender, EventArgs e)
        {
            // Moving forward always leaves a page behind, so the back controls are turned on
            // before the move.
            AllowBackPagination(true);
            // On the last page there is nowhere to go, so forward controls are turned off instead.
            if (_currentPage == _totalPages)
            {
                AllowForwardPagination(false);
                return;
            }
            // Pages 1–3 step within the first group. Page 4 falls through, and because D is
            // checked with an ellipsis in E, the group shifts.
            if (OnFirstPageGroup())
            {
                switch (_currentPage)
                {
                    case 1:
                        pageButtonB.PerformClick();
                        UpdatePageNumber();
                        return;
                    case 2:
                        pageButtonC.PerformClick();
                        UpdatePageNumber();
                        return;
                    case 3:
                        pageButtonD.PerformClick();
                        UpdatePageNumber();
                        return;
                }
            }
            // Outside the first group, the checked button, not _currentPage, decides the next
            // step.
            if (pageButtonB.Checked)
            {
                pageButtonC.PerformClick();
            }
            else if (pageButtonC.Checked)
            {
                pageButtonD.PerformClick();
            }
            else if (pageButtonD.Checked && IsPageButtonEEllipsis())
            {
                IncrementButtonPageNumbers();
                pageButtonB.PerformClick();
            }
            else
            {
                // E here holds the page after D, which is the last page.
                pageButtonE.PerformClick();
            }
            // The label is updated now because an uncached page is only displayed when its
            // response returns.
            UpdatePageNumber();
        }

        /// <summary>
        /// Mirrors OnNextPageClick. It steps back one button, or moves to the last page of the
        /// previous group when B is checked.
        /// </summary>
        private void OnPreviousPageClick(object sender, EventArgs e)
        {
            // Stepping back always leaves a page ahead, so the forward controls are turned on.
            AllowForwardPagination(true);
            // In the first group, the previous page is the button to the left.
            if (OnFirstPageGroup())
            {
                // On page 1 none of these branches match and nothing is loaded. DisplayPage turns
                // the previous button off there.
                if (_currentPage == 4)
                {
                    pageButtonC.PerformClick();
                }
                else if (_currentPage == 3)
                {
                    pageButtonB.PerformClick();
                }
                else if (_currentPage == 2)
                {
                    pageButtonA.PerformClick();
                }
                UpdatePageNumber();
                return;
            }
            // E checked with a number is the last page, so step back to D.
            if (pageButtonE.Checked && !IsPageButtonEEllipsis())
            {
                pageButtonD.PerformClick();
            }
            else if (pageButtonD.Checked)
            {
                pageButtonC.PerformClick();
            }
            else if (pageButtonC.Checked)
            {
                pageButtonB.PerformClick();
            }
            else if (pageButtonB.Checked)
            {
                // Leaving B goes to the previous group and lands on its last page. For example,
                // from B = 8 it lands on page 7.
                DecrementButtonPageNumbers();
                pageButtonD.PerformClick();
            }
            UpdatePageNumber();
        }

        /// <summary>
        /// Resets the buttons to 1–4 and opens page 1. A click while already on page 1 does
        /// nothing.
        /// </summary>
        private void OnFirstPageButtonClicked(object sender, EventArgs e)
        {
            if (_currentPage != 1)
            {
                // Restore the 1–4 group before clicking A, since A may be showing the ellipsis.
                DecrementButtonPageNumbersToFirstPageGroup();
                pageButtonA.PerformClick();
                UpdatePageNumber();
            }
        }

        private void OnLastPageButtonClicked(object sender, EventArgs e)
        {
            // Shift groups forward until E's slot reaches the last page, then click the highest
            // enabled button, which holds it. With 10 pages the group becomes 8, 9, 10 with E
            // disabled, so D opens page 10. With 5 pages E still shows the ellipsis, and its own
            // handler shifts the group so that B opens page 5.
            if (OnLastPageGroup() == false)
            {
                IncrementButtonPageNumbersToLastPageGroup();
            }

            if (pageButtonE.Enabled)
            {
                pageButtonE.PerformClick();
            }
            else if (pageButtonD.Enabled)
            {
                pageButtonD.PerformClick();
            }
            else if (pageButtonC.Enabled)
            {
                pageButtonC.PerformClick();
            }
            else if (pageButtonB.Enabled)
            {
                pageButtonB.PerformClick();
            }
            UpdatePageNumber();
        }

        private bool OnFirstPageGroup()
        {
            // The first group is decided by the current page, not by the button text.
            return _currentPage <= 4;
        }

        private bool OnLastPageGroup()
        {
            // The group is the last one when E's slot (B + 3) reaches or passes the total. For
            // example, B = 5 with 8 pages gives 8 >= 8.
            return Convert.ToInt32(pageButtonB.Text) + 3 >= _totalPages;
        }

        /// <summary>
        /// Moves B..D forward three pages from the current D, so groups run 1–4, then 5–7, 8–10 and
        /// so on. E becomes the page after D once that group is last, and otherwise shows the
        /// ellipsis.
        /// </summary>
        private void IncrementButtonPageNumbers()
        {
            // This first check uses the old B, before the shift. Both branches move B..D to the
            // three pages after the current D and put the ellipsis in A.
            if (OnLastPageGroup())
            {
                pageButtonA.Text = ellipses;
                var d = Convert.ToInt32(pageButtonD.Text);
                pageButtonB.Text = Convert.ToString(d + 1);
                pageButtonC.Text = Convert.ToString(d + 2);
                pageButtonD.Text = Convert.ToString(d + 3);
                pageButtonE.Text = Convert.ToString(d + 4);
            }
            else
            {
                pageButtonA.Text = ellipses;
                pageButtonE.Text = ellipses;
                var d = Convert.ToInt32(pageButtonD.Text);
                pageButtonB.Text = Convert.ToString(d + 1);
                pageButtonC.Text = Convert.ToString(d + 2);
                pageButtonD.Text = Convert.ToString(d + 3);
            }

            // Checked again on the new B. A group that has become the last one shows the page
            // after D in E instead of the ellipsis. For example, with 8 pages, D = 4 shifts to 5,
            // 6, 7 and E becomes 8.
            if (OnLastPageGroup())
            {
                var d = Convert.ToInt32(pageButtonD.Text);
                pageButtonE.Text = Convert.ToString(d + 1);
            }
            // Buttons past the total keep their out-of-range text but are disabled. For example,
            // with 9 pages the group 8, 9, 10 with E = 11 leaves only B and C enabled.
            var b = Convert.ToInt32(pageButtonB.Text);
            if (b + 3 > _totalPages)
            {
                pageButtonE.Enabled = false;
            }
            if (b + 2 > _totalPages)
            {
                pageButtonD.Enabled = false;
            }
            if (b + 1 > _totalPages)
            {
                pageButtonC.Enabled = false;
            }
        }

        /// <summary>
        /// Moves B..D back three pages from the current B and puts the ellipsis in both A and E
        /// before the first-group check below.
        /// </summary>
        private void DecrementButtonPageNumbers()
        {
            var b = Convert.ToInt32(pageButtonB.Text);
            pageButtonB.Text = Convert.ToString(b - 3);
            pageButtonC.Text = Convert.ToString(b - 2);
            pageButtonD.Text = Convert.ToString(b - 1);
            pageButtonA.Text = ellipses;
            pageButtonE.Text = ellipses;

            b = Convert.ToInt32(pageButtonB.Text);
            // A shifted B of 2 or 3 means the previous group is the first one, so the buttons snap
            // back to 1–4 with A numbered. For example, B = 5 goes back to 1..4, and B = 8 goes
            // back to 5..7.
            if (b == 2 || b == 3)
            {
                pageButtonA.Text = Convert.ToString(1);
                pageButtonB.Text = Convert.ToString(2);
                pageButtonC.Text = Convert.ToString(3);
                pageButtonD.Text = Convert.ToString(4);
                pageButtonE.Text = ellipses;
            }

            // Every page of an earlier group exists, so C–E can be enabled again.
            pageButtonE.Enabled = true;
            pageButtonD.Enabled = true;
            pageButtonC.Enabled = true;
        }

        /// <summary>
        /// Each pass raises B by three, so the loop ends once B + 3 reaches the page total.
        /// </summary>
        private void IncrementButtonPageNumbersToLastPageGroup()
        {
            while (OnLastPageGroup() == false)
            {
                IncrementButtonPageNumbers();
            }
        }

        private void DecrementButtonPageNumbersToFirstPageGroup()
        {
            pageButtonA.Text = "1";
            pageButtonB.Text = "2";
            pageButtonC.Text = "3";
            pageButtonD.Text = "4";
            pageButtonE.Text = ellipses;

            EnableAllPageButtons();

            // This is always 1, so E needs at least 5 pages, D 4, C 3 and B 2. For example, with 3
            // pages only A–C are enabled.
            var b = Convert.ToInt32(pageButtonA.Text);

            if (b + 4 > _totalPages)
            {
                pageButtonE.Enabled = false;
            }
            if (b + 3 > _totalPages)
            {
                pageButtonD.Enabled = false;
            }
            if (b + 2 > _totalPages)
            {
                pageButtonC.Enabled = false;
            }
            if (b + 1 > _totalPages)
            {
                pageButtonB.Enabled = false;
            }
        }

        /// <summary>
        /// A only ever shows 1 or the ellipsis, so the numbered case always opens page 1.
        /// </summary>
        private void OnPageButtonAClicked(object sender, EventArgs e)
        {
            // An ellipsis in A opens the previous group at its last page, D.
            if (IsPageButtonAEllipsis())
            {
                DecrementButtonPageNumbers();
                pageButtonD.PerformClick();
            }
            else
            {
                _currentPage = Convert.ToInt32(pageButtonA.Text);
                GetAndDisplayPage();
            }
        }

        private void OnPageButtonBClicked(object sender, EventArgs e)
        {
            // The code here only ever writes numbers into B–D, so their text is always the page to
            // open.
            _currentPage = Convert.ToInt32(pageButtonB.Text);
            GetAndDisplayPage();
        }

        private void OnPageButtonCClicked(object sender, EventArgs e)
        {
            _currentPage = Convert.ToInt32(pageButtonC.Text);
            GetAndDisplayPage();
        }

        private void OnPageButtonDClicked(object sender, EventArgs e)
        {
            _currentPage = Convert.ToInt32(pageButtonD.Text);
            GetAndDisplayPage();
        }

        private void OnPageButtonEClicked(object sender, EventArgs e)
        {
            // An ellipsis in E opens the next group at its first page, B.
            if (IsPageButtonEEllipsis())
            {
                IncrementButtonPageNumbers();
                pageButtonB.PerformClick();
            }
            else
            {
                // A numbered E appears only in the last group, where it is the page after D.
                _currentPage = Convert.ToInt32(pageButtonE.Text);
                GetAndDisplayPage();
            }
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Cached pages are shown without a request. Uncached pages come from whichever query the
        /// last count was for.
        /// </summary>
        private void GetAndDisplayPage()
        {
            // A slot is filled only by a non-empty response for that page, so a null slot means
            // the page has not been fetched for this query.
            if (_foldersCache[_currentPage] != null)
            {
                DisplayPage();
            }
            else if (_browsingAllFolders)
            {
                // Either request ends in OnPageReceived, which shows the page only if it is still
                // current.
                GetPageOfFolders(_currentPage);
            }
            else
            {
                GetPageOfSearchedForFolders(_currentPage);
            }
        }

        /// <summary>
        /// Binds the current page's rows and sets the arrow buttons from the position: forward is
        /// off on the last page and back is off on page 1.
        /// </summary>
        private void DisplayPage()
        {
            // ToList runs the deferred projection now and gives the grid a list to bind.
            foldersGridView.DataSource = PickerItems.ToList();
            UpdatePageNumber();
            AllowForwardPagination(!(_currentPage == _totalPages));
            AllowBackPagination(!(_currentPage == 1));
        }

        private bool IsPageButtonAEllipsis()
        {
            return pageButtonA.Text.Equals(ellipses);
        }

        private bool IsPageButtonEEllipsis()
        {
            return pageButtonE.Text.Equals(ellipses);
        }

        private void EnableAllPageButtons()
        {
            pageButtonA.Enabled = true;
            pageButtonB.Enabled = true;
            pageButtonC.Enabled = true;
            pageButtonD.Enabled = true;
            pageButtonE.Enabled = true;
        }

        /// <summary>
        /// Turns off all nine pagination controls.
        /// </summary>
        private void DisablePagination()
        {
            pageButtonA.Enabled = false;
            pageButtonB.Enabled = false;
            pageButtonC.Enabled = false;
            pageButtonD.Enabled = false;
            pageButtonE.Enabled = false;
            lastPageButton.Enabled = false;
            firstPageButton.Enabled = false;
            nextPageButton.Enabled = false;
            previousPageButton.Enabled = false;
            _paginationEnabled = false;
        }

        /// <summary>
        /// Runs only for the first page of a query. It enables the page buttons the page total
        /// allows, and enables the forward arrows when there is more than one page.
        /// </summary>
        private void EnablePagination()
        {
            EnableAllPageButtons();
            // Same thresholds as the first-group reset. The first page shown always belongs to the
            // first group.
            var b = 1;
            if (b + 4 > _totalPages)
            {
                pageButtonE.Enabled = false;
            }
            if (b + 3 > _totalPages)
            {
                pageButtonD.Enabled = false;
            }
            if (b + 2 > _totalPages)
            {
                pageButtonC.Enabled = false;
            }
            if (b + 1 > _totalPages)
            {
                pageButtonB.Enabled = false;
            }
            // Last page is offered only when pages exist past the first group, which holds pages
            // 1–4.
            if (_totalPages > 4)
            {
                lastPageButton.Enabled = true;
            }
            // Next is offered whenever page 2 exists.
            if (_totalPages > 1)
            {
                nextPageButton.Enabled = true;
            }
            // The first page shown is page 1, so back navigation starts off.
            AllowBackPagination(false);

            _paginationEnabled = true;
        }

        /// <summary>
        /// Starts a new query from the text box. It clears the view, shows the spinner, marks the
        /// form busy and sends a count request, and the count callbacks continue the flow.
        /// </summary>
        private void SearchFolders()
        {
            // Clearing first also clears _paginationEnabled, so the first page of the new query
            // enables pagination again.
            ShowNoResultsView();
            folderSearchSpinner.ShowSpinner();
            try
            {
                // Set after ShowNoResultsView, which clears the busy flag.
                Busy(true);
                // Empty search text browses all folders instead of searching.
                if (String.IsNullOrEmpty(searchTextBox.Text))
                {
                    GetAllFolders();
                }
                else
                {
                    GetSearchedForFolders();
                }
            }
            catch (Exception)
            {
                // If starting the request throws, busy is cleared so the dialog can still close,
                // and the exception still propagates.
                Busy(false);
                throw;
            }
        }

        #region Get Paginated Folders

        private void OnSearchButtonClicked(object sender, EventArgs e)
        {
            SearchFolders();
        }

        /// <summary>
        /// Handles a search page that is still current. An empty page resets the view and tells the
        /// user. Otherwise the page is cached, pagination is set up if needed, and the page is
        /// shown.
        /// </summary>
        private void GetPageOfSearchedForFoldersSuccess(ContextList contextList)
        {
            if (contextList.Count == 0)
            {
                this.MaybeInvoke(() =>
                {
                    folderSearchSpinner.HideSpinner();
                    Busy(false);
                    ShowNoResultsView();
                });

                MessageBox.Show("No folders found that match your search criteria.", "Garnero",
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                // Stored before the UI update because DisplayPage reads this slot through
                // PickerItems.
                _foldersCache[_currentPage] = contextList;
                this.MaybeInvoke(() =>
                {
                    folderSearchSpinner.HideSpinner();
                    Busy(false);
                    UpdatePageNumber();
                    // Only the first page of a query sets up the page buttons. Later pages leave
                    // them as navigation set them.
                    if (!_paginationEnabled)
                    {
                        EnablePagination();
                    }
                    DisplayPage();
                    // Page 1 is loaded without a button click, so A is checked here to mark it.
                    pageButtonA.Checked = _currentPage == 1;
                });
            }
        }

        /// <summary>
        /// When an exception is given, its message is added on a new line.
        /// </summary>
        private void ShowErrorMessage(string errorMessage, Exception ex = null )
        {
            if (ex != null)
            {
                errorMessage = errorMessage + "\n" + ex.Message;
            }

            MessageBox.Show(errorMessage, Properties.Resources.VelviZoName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
        
        /// <summary>
        /// Clears the spinner and busy flag before the modal message, so the form can be closed
        /// once the message is dismissed.
        /// </summary>
        private void GetPageOfSearchedForFoldersError(RestException e)
        {
            folderSearchSpinner.HideSpinner();
            Busy(false);

            ShowErrorMessage("Error retrieving folders!", e);    
        }

        /// <summary>
        /// Next and last move together, and both are off on the last page.
        /// </summary>
        private void AllowForwardPagination(bool allow)
        {
            nextPageButton.Enabled = allow;
            lastPageButton.Enabled = allow;
        }

        /// <summary>
        /// Previous and first move together, and both are off on page 1.
        /// </summary>
        private void AllowBackPagination(bool allow)
        {
            previousPageButton.Enabled = allow;
            firstPageButton.Enabled = allow;
        }

        private void GetAllFolders()
        {
            // Records the mode so that later uncached pages use the browse request.
            _browsingAllFolders = true;
            GetFolderCount();
        }

        private void GetSearchedForFolders()
        {
            // Records the mode so that later uncached pages repeat the search text.
            _browsingAllFolders = false;
            _searchTerm = searchTextBox.Text;
            GetSearchForFoldersCount(_searchTerm);
        }

        /// <summary>
        /// Once folders have been fetched, a new size runs the search again so that page totals
        /// and cached pages match the new size.
        /// </summary>
        private void resultsPerPageComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The items come from the form's resources and must parse as integers, or
            // Convert.ToInt32 throws FormatException.
            var selectedValue = resultsPerPageComboBox.SelectedItem.ToString();
            _pageSize = Convert.ToInt32(selectedValue);
            // _foldersCache is still null during the constructor's selection, so that selection
            // only sets the size.
            if (_foldersCache != null)
            {
                // SearchFolders reads the text box again, so the rerun uses whatever text is typed
                // now, not the stored _searchTerm.
                SearchFolders();
            }
        }

        #region Set Folders View

        private void UncheckAllPageButtons()
        {
            pageButtonA.Checked = false;
            pageButtonB.Checked = false;
            pageButtonC.Checked = false;
            pageButtonD.Checked = false;
            pageButtonE.Checked = false;
        }

        /// <summary>
        /// Returns to the empty state: no rows, first-group numbers, nothing checked, pagination
        /// off, "0 of 0", spinner hidden, not busy.
        /// </summary>
        private void ShowNoResultsView()
        {
            // Removes all rows from the grid.
            foldersGridView.DataSource = null;

            DecrementButtonPageNumbersToFirstPageGroup();
            UncheckAllPageButtons();
            // This must follow DecrementButtonPageNumbersToFirstPageGroup, which enables buttons
            // by page total. This call then turns them all off.
            DisablePagination();
            ResetPageNumber();
            folderSearchSpinner.HideSpinner();
            Busy(false);
        }
        #endregion

        /// <summary>
        /// Sends the browse count request. Its callbacks continue the flow.
        /// </summary>
        private void GetFolderCount()
        {
            // Target is null once the session has been collected.
            var lorviniaSession = _weakLorviniaSession.Target as ILorviniaSession;
            if (lorviniaSession != null)
            {
                lorviniaSession.MainService.GetContextsCountAsync("", GetContextsCountAsyncSuccess,
                    GetContextsCountAsyncError);
            }
            else
            {
                // With no session nothing is sent, so the spinner and busy flag are cleared here.
                folderSearchSpinner.HideSpinner();
                Busy(false);
            }
        }

        /// <summary>
        /// Runs when the browse count arrives. A positive count starts page 1 of the browse.
        /// </summary>
        private void GetContextsCountAsyncSuccess(string contextsCount)
        {
            // Convert.ToInt32 throws FormatException if the count text is not numeric.
            var contextsCountInt = Convert.ToInt32(contextsCount);
            // A zero count while browsing stops quietly. The grid was already cleared when the
            // search started.
            if (contextsCountInt > 0)
            {
                // Page count and cache must be set before the first page is requested, since the
                // success handler indexes the cache.
                CalculatePaginationFields(contextsCountInt);
                InitializeFoldersCache();
                // Resetting the page and sending the request, which shows the spinner, both go
                // through MaybeInvoke.
                this.MaybeInvoke(() =>
                {
                    _currentPage = 1;
                    GetPageOfFolders(1);
                });
            }
            else
            {
                folderSearchSpinner.HideSpinner();
                Busy(false);
            }
        }


        private void GetContextsCountAsyncError(RestException e)
        {
            folderSearchSpinner.HideSpinner();
            Busy(false);

            // The trailing newline and the one ShowErrorMessage adds leave a blank line before the
            // exception text.
            ShowErrorMessage("Error retrieving folder count!\n", e);

        }

        /// <summary>
        /// Same as GetFolderCount, but for the search count, passing the stored search term.
        /// </summary>
        private void GetSearchForFoldersCount(string searchTerm)
        {
            var lorviniaSession = _weakLorviniaSession.Target as ILorviniaSession;
            if (lorviniaSession != null)
            {
                lorviniaSession.MainService.GetSearchForContextsCountAsync("", searchTerm,
                    GetSearchForContextsCountAsyncSuccess,
                    GetSearchForContextsCountAsyncError);
            }
            else
            {
                folderSearchSpinner.HideSpinner();
                Busy(false);
            }
        }

        private void GetSearchForContextsCountAsyncSuccess(string contextsCount)
        {
            // There is no zero check here. A zero count still requests page 1, and the empty
            // result shows the no-results message.
            CalculatePaginationFields(Convert.ToInt32(contextsCount));
            InitializeFoldersCache();
            this.MaybeInvoke(() =>
            {
                _currentPage = 1;
                GetPageOfSearchedForFolders(1);
            });
        }

        private void GetSearchForContextsCountAsyncError(RestException e)
        {
            folderSearchSpinner.HideSpinner();
            Busy(false);

            ShowErrorMessage("Error retrieving folder count!", e);    
        }

        /// <summary>
        /// Requests one page of search results by 1-based row range and routes the response through
        /// OnPageReceived, tagged with the page number it asked for.
        /// </summary>
        private void GetPageOfSearchedForFolders(int pageNumber)
        {
            folderSearchSpinner.ShowSpinner();
            try
            {
                Busy(true);

                var lorviniaSession = _weakLorviniaSession.Target as ILorviniaSession;
                if (lorviniaSession != null)
                {
                    if (pageNumber == 1)
                    {
                        // Page 1 is sent as rows 1 to the page size, the same range the formula
                        // below gives for page 1. The lambda captures pageNumber, so a late
                        // response can be told apart from the current page.
                        lorviniaSession.MainService.SearchForContextsAsync("", "1", Convert.ToString(_pageSize),
                            _searchTerm, contextList => OnPageReceived(pageNumber, contextList, GetPageOfSearchedForFoldersSuccess), GetPageOfSearchedForFoldersError);
                    }
                    else
                    {
                        // Rows are 1-based and inclusive. For example, page 3 at 25 per page asks
                        // for rows 51 to 75.
                        var fromRow = Convert.ToString(((pageNumber * _pageSize) + 1) - _pageSize);
                        var toRow = Convert.ToString(pageNumber * _pageSize);
                        lorviniaSession.MainService.SearchForContextsAsync("", fromRow, toRow,
                            _searchTerm, contextList => OnPageReceived(pageNumber, contextList, GetPageOfSearchedForFoldersSuccess), GetPageOfSearchedForFoldersError);
                    }
                }
            }
            catch (Exception)
            {
                Busy(false);
                throw;
            }
        }

        /// <summary>
        /// Browse counterpart of GetPageOfSearchedForFolders. It uses GetContextsAsync with the
        /// same row ranges.
        /// </summary>
        private void GetPageOfFolders(int pageNumber)
        {
            folderSearchSpinner.ShowSpinner();
            try
            {
                Busy(true);

                var lorviniaSession = _weakLorviniaSession.Target as ILorviniaSession;
                if (lorviniaSession != null)
                {
                    if (pageNumber == 1)
                    {
                        lorviniaSession.MainService.GetContextsAsync("", "1", Convert.ToString(_pageSize), null,
                            contextList => OnPageReceived(pageNumber, contextList, GetPageOfFoldersSuccess), GetPageOfFoldersError);
                    }
                    else
                    {
                        // For example, page 2 at 50 per page asks for rows 51 to 100.
                        var fromRow = Convert.ToString(((pageNumber * _pageSize) + 1) - _pageSize);
                        var toRow = Convert.ToString(pageNumber * _pageSize);
                        lorviniaSession.MainService.GetContextsAsync("", fromRow, toRow, null,
                            contextList => OnPageReceived(pageNumber, contextList, GetPageOfFoldersSuccess), GetPageOfFoldersError);
                    }
                }
            }
            catch (Exception)
            {
                Busy(false);
                throw;
            }
        }

        /// <summary>
        /// Browse counterpart of GetPageOfSearchedForFoldersSuccess, with the same empty and
        /// non-empty paths.
        /// </summary>
        private void GetPageOfFoldersSuccess(ContextList contextList)
        {
            if (contextList.Count == 0)
            {
                this.MaybeInvoke(() =>
                {
                    folderSearchSpinner.HideSpinner();
                    Busy(false);
                    ShowNoResultsView();
                });

                MessageBox.Show("No folders found that match your search criteria.", Properties.Resources.VelviZoName,
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                _foldersCache[_currentPage] = contextList;
                this.MaybeInvoke(() =>
                {
                    folderSearchSpinner.HideSpinner();
                    Busy(false);
                    UpdatePageNumber();
                    if (!_paginationEnabled)
                    {
                        EnablePagination();
                    }
                    DisplayPage();
                    // Only page 1 is checked by hand here, since every other page is reached
                    // through a page button's PerformClick.
                    if (_currentPage == 1)
                    {
                        pageButtonA.Checked = true;
                    }
                });
            }
        }

        /// <summary>
        /// Receives each page response together with the page number it was requested for, and
        /// passes the response to showPage only if that page is still current.
        /// </summary>
        private void OnPageReceived(int pageNumber, ContextList contextList, Action<ContextList> showPage)
        {
            this.MaybeInvoke(() =>
            {
                // A page the user has already left is not shown; it is fetched again when revisited.
                if (pageNumber == _currentPage)
                {
                    showPage(contextList);
                }
                else
                {
                    folderSearchSpinner.HideSpinner();
                    Busy(false);
                }
            });
        }

        private void GetPageOfFoldersError(RestException e)
        {
            // This error path also writes to the log before the message box.
            Logging.Log.Error("Error retrieving folders!",e);
            folderSearchSpinner.HideSpinner();
            Busy(false);

            ShowErrorMessage("Error retrieving folders!",  e);
        }

        private void CalculatePaginationFields(int contextsCount)
        {
            _totalResults = contextsCount;
            // Ceiling division. For example, 45 results at 20 per page give 3 pages, and 40 give
            // 2. A page size of zero would throw DivideByZeroException.
            _totalPages = _totalResults % _pageSize == 0
                ? _totalResults / _pageSize
                : (_totalResults / _pageSize) + 1;
        }

        #endregion

        #endregion

        private void OnFoldersGridViewSelectionChanged(object sender, EventArgs e)
        {
            // OK is available only while a row is selected.
            OkButton.Enabled = foldersGridView.SelectedRows.Count > 0;
        }

        /// <summary>
        /// Runs the first query when the form loads. The page size was already set in the
        /// constructor.
        /// </summary>
        private void OnLoad(object sender, EventArgs e)
        {
            SearchFolders();
        }

        /// <summary>
        /// The flag is read and written under the same lock here and in OnFormClosing.
        /// </summary>
        private void Busy(bool busy)
        {
            lock (_busyLockObject)
            {
                _busy = busy;
            }
        }

        /// <summary>
        /// While a request is outstanding, the close is cancelled, including closes from OK, Cancel
        /// and double-click.
        /// </summary>
        private void OnFormClosing(object sender, FormClosingEventArgs e)
        {
            lock (_busyLockObject)
            {
                if (_busy)
                {
                    e.Cancel = true;
                }
            }
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            // The result is set before Close, but the close is cancelled while busy.
            DialogResult = DialogResult.OK;

            Close();
        }

        private void CancelButton_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;

            Close();
        }

        private void foldersGridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A double-click confirms the folder the same way as OK.
            DialogResult = DialogResult.OK;

            Close();
        }

        private void searchTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter runs the same search as the search button.
            if(e.KeyCode == Keys.Return || e.KeyCode == Keys.Return)
            {
                SearchFolders();
            }

        }

        /// <summary>
        /// Interface calls go to the form's own modal display.
        /// </summary>
        DialogResult IKmContextPicker.ShowDialog()
        {
            return ShowDialog();
        }

        /// <summary>
        /// Passes the owner window through to the form's own ShowDialog.
        /// </summary>
        DialogResult IKmContextPicker.ShowDialog(IWin32Window owner)
        {
            return ShowDialog(owner);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Controls created by the designer. InitializeComponent builds, lays out and wires them.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.DataGridView foldersGridView;
        private System.Windows.Forms.TextBox searchTextBox;
        private System.Windows.Forms.Button searchButton;
        /// <summary>
        /// Spinner shown while a request runs and hidden by the callbacks and error handlers.
        /// </summary>
        private MRG.Controls.UI.LoadingCircle folderSearchSpinner;
        private System.Windows.Forms.ComboBox resultsPerPageComboBox;
        private System.Windows.Forms.Label resultsPerPageLabel;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private System.Windows.Forms.Button firstPageButton;
        private System.Windows.Forms.Button previousPageButton;
        /// <summary>
        /// Holds only the five page radio buttons, so checking one unchecks the others, as radio
        /// buttons sharing a container do.
        /// </summary>
        private System.Windows.Forms.FlowLayoutPanel pageButtonsLayoutPanel;
        private System.Windows.Forms.RadioButton pageButtonA;
        private System.Windows.Forms.RadioButton pageButtonB;
        private System.Windows.Forms.RadioButton pageButtonC;
        private System.Windows.Forms.RadioButton pageButtonD;
        private System.Windows.Forms.RadioButton pageButtonE;
        private System.Windows.Forms.Button nextPageButton;
        private System.Windows.Forms.Button lastPageButton;
        private System.Windows.Forms.BindingSource folderPickerBindingSource;
        private System.Windows.Forms.BindingSource folderPickerBindingSource1;
        /// <summary>
        /// Label holding the page-of text that UpdatePageNumber and ResetPageNumber write.
        /// </summary>
        private System.Windows.Forms.Label pageNumberTextBox;
        private Infragistics.Win.Misc.UltraButton OkButton;
        private Infragistics.Win.Misc.UltraButton CancelButton;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.DataGridViewTextBoxColumn codeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn;
        private System.Windows.Forms.BindingSource liteContextPickerItemBindingSource;

        /// <summary>
        /// Disposes the designer's component container, which owns the binding sources, and then
        /// the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the controls, applies their text and layout from resources, and wires each
        /// handler in this form. The grid binds LiteContextPickerItem rows through the Code and
        /// Name columns only, is read-only with single full-row selection, and reports selection
        /// changes and double-clicks. Load starts the first search, and FormClosing applies the
        /// busy check.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LiteContextPicker));
            System.Windows.Forms.DataGridViewCellStyle gridCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.foldersGridView = new System.Windows.Forms.DataGridView();
            this.codeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.liteContextPickerItemBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.searchTextBox = new System.Windows.Forms.TextBox();
            this.folderSearchSpinner = new MRG.Controls.UI.LoadingCircle();
            this.resultsPerPageComboBox = new System.Windows.Forms.ComboBox();
            this.resultsPerPageLabel = new System.Windows.Forms.Label();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.firstPageButton = new System.Windows.Forms.Button();
            this.previousPageButton = new System.Windows.Forms.Button();
            this.pageButtonsLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.pageButtonA = new System.Windows.Forms.RadioButton();
            this.pageButtonB = new System.Windows.Forms.RadioButton();
            this.pageButtonC = new System.Windows.Forms.RadioButton();
            this.pageButtonD = new System.Windows.Forms.RadioButton();
            this.pageButtonE = new System.Windows.Forms.RadioButton();
            this.nextPageButton = new System.Windows.Forms.Button();
            this.lastPageButton = new System.Windows.Forms.Button();
            this.pageNumberTextBox = new System.Windows.Forms.Label();
            this.OkButton = new Infragistics.Win.Misc.UltraButton();
            this.CancelButton = new Infragistics.Win.Misc.UltraButton();
            this.searchButton = new System.Windows.Forms.Button();
            this.folderPickerBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.folderPickerBindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.foldersGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.liteContextPickerItemBindingSource)).BeginInit();
            this.flowLayoutPanel2.SuspendLayout();
            this.pageButtonsLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.folderPickerBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.folderPickerBindingSource1)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // foldersGridView
            // 
            this.foldersGridView.AllowUserToAddRows = false;
            this.foldersGridView.AllowUserToDeleteRows = false;
            this.foldersGridView.AllowUserToResizeRows = false;
            resources.ApplyResources(this.foldersGridView, "foldersGridView");
            this.foldersGridView.AutoGenerateColumns = false;
            this.foldersGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.foldersGridView.BackgroundColor = System.Drawing.Color.White;
            this.foldersGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.foldersGridView.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            this.foldersGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.foldersGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.codeDataGridViewTextBoxColumn,
            this.nameDataGridViewTextBoxColumn});
            this.foldersGridView.DataSource = this.liteContextPickerItemBindingSource;
            gridCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            gridCellStyle.BackColor = System.Drawing.SystemColors.Window;
            gridCellStyle.Font = new System.Drawing.Font("Segoe UI", 9F);
            gridCellStyle.ForeColor = System.Drawing.SystemColors.ControlText;
            gridCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(205, 230, 247);
            gridCellStyle.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            gridCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.foldersGridView.DefaultCellStyle = gridCellStyle;
            this.foldersGridView.GridColor = System.Drawing.SystemColors.ControlLight;
            this.foldersGridView.MultiSelect = false;
            this.foldersGridView.Name = "foldersGridView";
            this.foldersGridView.ReadOnly = true;
            this.foldersGridView.RowHeadersVisible = false;
            this.foldersGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.foldersGridView.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.foldersGridView_CellDoubleClick);
            this.foldersGridView.SelectionChanged += new System.EventHandler(this.OnFoldersGridViewSelectionChanged);
            // 
            // codeDataGridViewTextBoxColumn
            // 
            this.codeDataGridViewTextBoxColumn.DataPropertyName = "Code";
            this.codeDataGridViewTextBoxColumn.FillWeight = 30F;
            resources.ApplyResources(this.codeDataGridViewTextBoxColumn, "codeDataGridViewTextBoxColumn");
            this.codeDataGridViewTextBoxColumn.Name = "codeDataGridViewTextBoxColumn";
            this.codeDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // nameDataGridViewTextBoxColumn
            // 
            this.nameDataGridViewTextBoxColumn.DataPropertyName = "Name";
            this.nameDataGridViewTextBoxColumn.FillWeight = 118.7817F;
            resources.ApplyResources(this.nameDataGridViewTextBoxColumn, "nameDataGridViewTextBoxColumn");
            this.nameDataGridViewTextBoxColumn.Name = "nameDataGridViewTextBoxColumn";
            this.nameDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // liteContextPickerItemBindingSource
            // 
            this.liteContextPickerItemBindingSource.DataSource = typeof(LiteContextPickerItem);
            // 
            // searchTextBox
            // 
            resources.ApplyResources(this.searchTextBox, "searchTextBox");
            this.searchTextBox.Name = "searchTextBox";
            this.searchTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.searchTextBox_KeyDown);
            // 
            // folderSearchSpinner
            // 
            this.folderSearchSpinner.Active = false;
            resources.ApplyResources(this.folderSearchSpinner, "folderSearchSpinner");
            this.folderSearchSpinner.BackColor = System.Drawing.Color.White;
            this.folderSearchSpinner.Color = System.Drawing.Color.FromArgb(255, 93, 0);
            this.folderSearchSpinner.InnerCircleRadius = 5;
            this.folderSearchSpinner.Name = "folderSearchSpinner";
            this.folderSearchSpinner.NumberSpoke = 12;
            this.folderSearchSpinner.OuterCircleRadius = 11;
            this.folderSearchSpinner.RotationSpeed = 100;
            this.folderSearchSpinner.SpokeThickness = 2;
            this.folderSearchSpinner.StylePreset = MRG.Controls.UI.LoadingCircle.StylePresets.MacOSX;
            // 
            // resultsPerPageComboBox
            // 
            resources.ApplyResources(this.resultsPerPageComboBox, "resultsPerPageComboBox");
            this.resultsPerPageComboBox.FormattingEnabled = true;
            this.resultsPerPageComboBox.Items.AddRange(new object[] {
            resources.GetString("resultsPerPageComboBox.Items"),
            resources.GetString("resultsPerPageComboBox.Items1"),
            resources.GetString("resultsPerPageComboBox.Items2"),
            resources.GetString("resultsPerPageComboBox.Items3"),
            resources.GetString("resultsPerPageComboBox.Items4"),
            resources.GetString("resultsPerPageComboBox.Items5")});
            this.resultsPerPageComboBox.Name = "resultsPerPageComboBox";
            this.resultsPerPageComboBox.SelectedIndexChanged += new System.EventHandler(this.resultsPerPageComboBox_SelectedIndexChanged);
            // 
            // resultsPerPageLabel
            // 
            resources.ApplyResources(this.resultsPerPageLabel, "resultsPerPageLabel");
            this.resultsPerPageLabel.Name = "resultsPerPageLabel";
            // 
            // flowLayoutPanel2
            // 
            resources.ApplyResources(this.flowLayoutPanel2, "flowLayoutPanel2");
            this.flowLayoutPanel2.Controls.Add(this.firstPageButton);
            this.flowLayoutPanel2.Controls.Add(this.previousPageButton);
            this.flowLayoutPanel2.Controls.Add(this.pageButtonsLayoutPanel);
            this.flowLayoutPanel2.Controls.Add(this.nextPageButton);
            this.flowLayoutPanel2.Controls.Add(this.lastPageButton);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            // 
            // firstPageButton
            // 
            this.firstPageButton.BackColor = System.Drawing.Color.White;
            this.firstPageButton.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.firstPageButton, "firstPageButton");
            this.firstPageButton.Image = IconResources.icon_16_arrow_first;
            this.firstPageButton.Name = "firstPageButton";
            this.firstPageButton.UseVisualStyleBackColor = false;
            this.firstPageButton.Click += new System.EventHandler(this.OnFirstPageButtonClicked);
            // 
            // previousPageButton
            // 
            this.previousPageButton.BackColor = System.Drawing.Color.White;
            this.previousPageButton.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.previousPageButton, "previousPageButton");
            this.previousPageButton.Image = IconResources.icon_16_arrow_prev;
            this.previousPageButton.Name = "previousPageButton";
            this.previousPageButton.UseVisualStyleBackColor = false;
            this.previousPageButton.Click += new System.EventHandler(this.OnPreviousPageClick);
            // 
            // pageButtonsLayoutPanel
            // 
            resources.ApplyResources(this.pageButtonsLayoutPanel, "pageButtonsLayoutPanel");
            this.pageButtonsLayoutPanel.Controls.Add(this.pageButtonA);
            this.pageButtonsLayoutPanel.Controls.Add(this.pageButtonB);
            this.pageButtonsLayoutPanel.Controls.Add(this.pageButtonC);
            this.pageButtonsLayoutPanel.Controls.Add(this.pageButtonD);
            this.pageButtonsLayoutPanel.Controls.Add(this.pageButtonE);
            this.pageButtonsLayoutPanel.Name = "pageButtonsLayoutPanel";
            // 
            // pageButtonA
            // 
            resources.ApplyResources(this.pageButtonA, "pageButtonA");
            this.pageButtonA.BackColor = System.Drawing.Color.White;
            this.pageButtonA.FlatAppearance.BorderSize = 0;
            this.pageButtonA.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.pageButtonA.Name = "pageButtonA";
            this.pageButtonA.TabStop = true;
            this.pageButtonA.UseVisualStyleBackColor = false;
            this.pageButtonA.Click += new System.EventHandler(this.OnPageButtonAClicked);
            // 
            // pageButtonB
            // 
            resources.ApplyResources(this.pageButtonB, "pageButtonB");
            this.pageButtonB.BackColor = System.Drawing.Color.White;
            this.pageButtonB.FlatAppearance.BorderSize = 0;
            this.pageButtonB.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.pageButtonB.Name = "pageButtonB";
            this.pageButtonB.TabStop = true;
            this.pageButtonB.UseVisualStyleBackColor = false;
            this.pageButtonB.Click += new System.EventHandler(this.OnPageButtonBClicked);
            // 
            // pageButtonC
            // 
            resources.ApplyResources(this.pageButtonC, "pageButtonC");
            this.pageButtonC.BackColor = System.Drawing.Color.White;
            this.pageButtonC.FlatAppearance.BorderSize = 0;
            this.pageButtonC.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.pageButtonC.Name = "pageButtonC";
            this.pageButtonC.TabStop = true;
            this.pageButtonC.UseVisualStyleBackColor = false;
            this.pageButtonC.Click += new System.EventHandler(this.OnPageButtonCClicked);
            // 
            // pageButtonD
            // 
            resources.ApplyResources(this.pageButtonD, "pageButtonD");
            this.pageButtonD.BackColor = System.Drawing.Color.White;
            this.pageButtonD.FlatAppearance.BorderSize = 0;
            this.pageButtonD.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.pageButtonD.Name = "pageButtonD";
            this.pageButtonD.TabStop = true;
            this.pageButtonD.UseVisualStyleBackColor = false;
            this.pageButtonD.Click += new System.EventHandler(this.OnPageButtonDClicked);
            // 
            // pageButtonE
            // 
            resources.ApplyResources(this.pageButtonE, "pageButtonE");
            this.pageButtonE.BackColor = System.Drawing.Color.White;
            this.pageButtonE.FlatAppearance.BorderSize = 0;
            this.pageButtonE.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.pageButtonE.Name = "pageButtonE";
            this.pageButtonE.TabStop = true;
            this.pageButtonE.UseVisualStyleBackColor = false;
            this.pageButtonE.Click += new System.EventHandler(this.OnPageButtonEClicked);
            // 
            // nextPageButton
            // 
            this.nextPageButton.BackColor = System.Drawing.Color.White;
            this.nextPageButton.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.nextPageButton, "nextPageButton");
            this.nextPageButton.Image = IconResources.icon_16_arrow_next;
            this.nextPageButton.Name = "nextPageButton";
            this.nextPageButton.UseVisualStyleBackColor = false;
            this.nextPageButton.Click += new System.EventHandler(this.OnNextPageClick);
            // 
            // lastPageButton
            // 
            this.lastPageButton.BackColor = System.Drawing.Color.White;
            this.lastPageButton.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.lastPageButton, "lastPageButton");
            this.lastPageButton.Image = IconResources.icon_16_arrow_last;
            this.lastPageButton.Name = "lastPageButton";
            this.lastPageButton.UseVisualStyleBackColor = false;
            this.lastPageButton.Click += new System.EventHandler(this.OnLastPageButtonClicked);
            // 
            // pageNumberTextBox
            // 
            resources.ApplyResources(this.pageNumberTextBox, "pageNumberTextBox");
            this.pageNumberTextBox.Name = "pageNumberTextBox";
            // 
            // OkButton
            // 
            resources.ApplyResources(this.OkButton, "OkButton");
            this.OkButton.Name = "OkButton";
            this.OkButton.Click += new System.EventHandler(this.OkButton_Click);
            // 
            // CancelButton
            // 
            resources.ApplyResources(this.CancelButton, "CancelButton");
            this.CancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelButton.Name = "CancelButton";
            this.CancelButton.Click += new System.EventHandler(this.CancelButton_Click);
            // 
            // searchButton
            // 
            resources.ApplyResources(this.searchButton, "searchButton");
            this.searchButton.BackColor = System.Drawing.Color.White;
            this.searchButton.FlatAppearance.BorderSize = 0;
            this.searchButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.SkyBlue;
            this.searchButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.AliceBlue;
            this.searchButton.Image = IconResources.icon_16_find;
            this.searchButton.Name = "searchButton";
            this.searchButton.UseVisualStyleBackColor = false;
            this.searchButton.Click += new System.EventHandler(this.OnSearchButtonClicked);
            // 
            // folderPickerBindingSource
            // 
            this.folderPickerBindingSource.DataSource = typeof(LiteContextPicker);
            // 
            // folderPickerBindingSource1
            // 
            this.folderPickerBindingSource1.DataSource = typeof(LiteContextPicker);
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackColor = System.Drawing.SystemColors.Control;
            this.panel1.Controls.Add(this.resultsPerPageLabel);
            this.panel1.Controls.Add(this.CancelButton);
            this.panel1.Controls.Add(this.resultsPerPageComboBox);
            this.panel1.Controls.Add(this.OkButton);
            this.panel1.Name = "panel1";
            // 
            // LiteContextPicker
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.pageNumberTextBox);
            this.Controls.Add(this.flowLayoutPanel2);
            this.Controls.Add(this.folderSearchSpinner);
            this.Controls.Add(this.searchButton);
            this.Controls.Add(this.searchTextBox);
            this.Controls.Add(this.foldersGridView);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LiteContextPicker";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnFormClosing);
            this.Load += new System.EventHandler(this.OnLoad);
            ((System.ComponentModel.ISupportInitialize)(this.foldersGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.liteContextPickerItemBindingSource)).EndInit();
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel2.PerformLayout();
            this.pageButtonsLayoutPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.folderPickerBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.folderPickerBindingSource1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
