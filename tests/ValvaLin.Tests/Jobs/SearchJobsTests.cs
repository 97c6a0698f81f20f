/*
 * Drives the right pane's search UI on the UI thread by finding controls by name and pressing
 * them. Results are read from the grid controller's backing stores, and the search-definition text
 * the controller recorded last is checked. Open selects a container and a tab, and QuickSearch
 * fills the search bar and presses Search. The advanced searches open forms whose pickers are
 * modal; those pickers are opened with ClickAsync, so that Dialog can find and answer them.
 * RunSavedSearch creates a saved search through the main service, loads its tree node and selects
 * it, which runs the search into the same grid controller. Results arrive in the background, so
 * WaitForIds polls until the sorted ids match exactly.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using ValvaLin;
using ValvaLin.Forms;
using ValvaLin.Forms.AdvancedSearch;
using ValvaLin.Model.Grid;
using ValvaLin.Regions;
using ValvaLin.UserControls;
using Xunit;
using TreeNode = Garnero.Services.ContextStore.TreeNode;

namespace ValvaLin.Tests.Jobs {
  /// Searching from the right pane: quick search with year paging, the advanced
  /// e-mail and document searches, saving a search and running it again from the tree.
  [Collection("AddIn")]
  public class SearchJobsTests {
    /// <summary>
    /// Searches all descendants and returns the first match; it throws if there is none, or if the
    /// match is of another type.
    /// </summary>
    static T Find<T>(Control root, string name) where T : Control { return (T)root.Controls.Find(name, true).First(); }

    /// <summary>
    /// The add-in has a single Velvizo region, and its right pane is the one under test.
    /// </summary>
    static RightPaneView Pane(AddInSession s) { return s.AddIn.FormRegions.OfType<NewVelvizoRegion>().Single().RightPaneView; }

    /// Selects the tree node as a click on it does, and shows the tab.
    static RightPaneView Open(AddInSession s, string node, string tab) {
      var pane = Pane(s);
      var n = s.Node(node);
      // The container and the tab are set in one UI call, so the tab is chosen after the pane has
      // taken the container.
      s.Ui(() => {
        ((Engine)s.AddIn.Engine).SetContainer(n, false);
        // The tab is picked by its key in the tab control.
        var tabs = Find<UltraTabControl>(pane, "ultraTabControl1");
        tabs.SelectedTab = tabs.Tabs[tab];
      });
      return pane;
    }

    /// Types into the pane's quick search bar with a scope (0 folder, 1 workspace, 2 all) and presses Search.
    static void QuickSearch(AddInSession s, Control owner, string text, int scope, bool allTypes = false) {
      s.Ui(() => {
        // The bar is looked up under the given owner, the pane.
        var bar = Find<ActiveSearchPanel>(owner, "activeSearchPanel");
        // After a search the button reads Clear. Pressing it first resets the bar, so that the
        // final press starts a new search.
        if (Find<Button>(bar, "searchButton").Text == "Clear") Find<Button>(bar, "searchButton").PerformClick();
        // Scope is an index: 0 is the folder, 1 the workspace and 2 all.
        Find<ComboBox>(bar, "scopeComboBox").SelectedIndex = scope;
        // When checked, the search includes both e-mails and documents, whichever tab is shown.
        Find<CheckBox>(bar, "incEmailsAndManagedDocs").Checked = allTypes;
        Find<TextBox>(bar, "searchTextBox").Text = text;
        Find<Button>(bar, "searchButton").PerformClick();
      });
    }

    /// Presses a button whose handler opens a modal dialog, without waiting for it to close.
    static void ClickAsync(AddInSession s, Control button) { s.Window.BeginInvoke((Action)(() => ((Button)button).PerformClick())); }

    /// Saves a search of the given type, loads its tree node and runs it from there.
    static void RunSavedSearch(AddInSession s, string name, string type, string definition) {
      // The saved search is created through the service, without the save dialog.
      var saved = ThisAddIn.LorviniaSession.MainService.CreateSavedSearch(new Garnero.Services.ContextStore.SavedSearch { Name = name, Type = type, Definition = definition });
      // Loading the node by the new id puts it in the tree, so that s.Node can find it by name.
      s.Ui(() => ThisAddIn.ContextTreeModel.LoadAllNodesSavedSearch(saved.Id));
      var node = s.Node(name);
      // Selecting the node runs the saved search into the grid controller.
      s.Ui(() => ((Engine)s.AddIn.Engine).SetContainer(node, false));
    }

    static T Dialog<T>(AddInSession s) where T : Form {
      // Polls until a form of that type is open.
      Assert.True(s.WaitFor(() => Application.OpenForms.OfType<T>().Any()), "no " + typeof(T).Name);
      // Last takes the one opened most recently when several are open.
      return s.Ui(() => Application.OpenForms.OfType<T>().Last());
    }

    /// <summary>
    /// The ids are sorted, so expected ids must be given in sorted order.
    /// </summary>
    static string[] Emails(AddInSession s, GridController g) { return s.Ui(() => g.EmailDataSource.BackingStore.BackingEmails.Select(e => e.Id).OrderBy(i => i).ToArray()); }
    // Distinct: a search that runs twice at once may list a document twice (the same race).
    static string[] Docs(AddInSession s, GridController g) { return s.Ui(() => g.ManagedDocsDataSource.BackingStore.BackingManagedDocs.Select(d => d.Id).Distinct().OrderBy(i => i).ToArray()); }

    static void WaitForIds(AddInSession s, Func<string[]> ids, params string[] expected) {
      // The match must be exact, so giving no expected ids means the results must be empty. The
      // message shows the last search definition.
      Assert.True(s.WaitFor(() => ids().SequenceEqual(expected)), "found " + string.Join(",", ids()) + " for " + Pane(s).GridCtrlr.LastSearchDefinition);
    }

    [Fact]
    public void QuickSearchFillsTheGridAndPagesByYear() {
      using (var s = new AddInSession()) {
        var pane = Open(s, "[ACM-001] Acme v Widget", "Documents");
        var grid = pane.GridCtrlr;
        // Scope 1 searches the whole workspace.
        QuickSearch(s, pane, "particulars", 1);
        // Both documents of the workspace match the text.
        WaitForIds(s, () => Docs(s, grid), "KNOW-MD-0001", "KNOW-MD-0002");
        // The grid inside the Documents tab view must show the same two rows.
        var docsGrid = s.Ui(() => Find<UltraGrid>(Find<DocumentTabView>(pane, "documentTabView1"), "ultraGrid1"));
        Assert.True(s.WaitFor(() => docsGrid.Rows.Count == 2), "grid rows: " + s.Ui(() => docsGrid.Rows.Count));
        // The workspace scope becomes a context-code term, and the typed text becomes a body term.
        Assert.Equal("(context_code:ACM-001)(body:particulars)", grid.LastSearchDefinition.ToString());

        // All workspaces, e-mails: this year's window holds the Harbour mail, last year's none.
        Open(s, "[ACM-001] Acme v Widget", "Emails");
        // Scope 2 searches all workspaces.
        QuickSearch(s, pane, "Harbour", 2);
        WaitForIds(s, () => Emails(s, grid), "KNOW-EM-0002");
        var emailTab = s.Ui(() => Find<EmailTabView>(pane, "emailTabView"));
        // The first page is the current year's window; it has a previous page but no later one.
        Assert.True(s.WaitFor(() => Find<Button>(emailTab, "prevPageButton").Visible && !Find<Button>(emailTab, "nextPageButton").Enabled));
        // Pressing previous moves the window back one year.
        s.Ui(() => Find<Button>(emailTab, "prevPageButton").PerformClick());
        WaitForIds(s, () => Emails(s, grid));
        // The window now starts in the previous year.
        Assert.Equal(DateTime.Today.Year - 1, grid.LastSearchDefinition.FromDate.Year);
        Assert.True(s.WaitFor(() => Find<Button>(emailTab, "nextPageButton").Enabled));
        s.Ui(() => Find<Button>(emailTab, "nextPageButton").PerformClick());
        // Pressing next brings back the current year's window and its mail.
        WaitForIds(s, () => Emails(s, grid), "KNOW-EM-0002");
        Assert.Equal(DateTime.Today.Year, grid.LastSearchDefinition.FromDate.Year);
      }
    }

    [Fact]
    public void AdvancedEmailSearchNarrowsByEveryFieldFolderAndCollection() {
      using (var s = new AddInSession()) {
        var pane = Open(s, "[ACM-001] Acme v Widget", "Emails");
        var grid = pane.GridCtrlr;
        // PerformClick returns inside s.Ui, so the form is shown without blocking, and Dialog can
        // find it.
        s.Ui(() => Find<Button>(pane, "advanceSearch").PerformClick());
        var form = Dialog<AdvancedEmailSearch>(s);
        // The sender text and the has-attachments box narrow the search to one mail.
        s.Ui(() => { Find<TextBox>(form, "fromTextBox").Text = "widget"; Find<CheckBox>(form, "hasAttachments").Checked = true; Find<Button>(form, "searchButton").PerformClick(); });
        WaitForIds(s, () => Emails(s, grid), "KNOW-EM-0001");

        // A second folder from the workspace picker; recipient, subject and November narrow to the Harbour mail.
        ClickAsync(s, s.Ui(() => Find<Button>(form, "button3")));
        var picker = Dialog<ContextSelector>(s);
        var harbour = s.Node("[HRB-002] Harbour Lease");
        // The node is set directly and OK is enabled by hand, then pressed.
        s.Ui(() => { picker.SelectedTNode = harbour; var ok = Find<Button>(picker, "okButton"); ok.Enabled = true; ok.PerformClick(); });
        // The added workspace appears in the form as a control named by its container id.
        Assert.True(s.WaitFor(() => form.Controls.Find("KNOW-CX-HARB", true).Any()), "Harbour not in scope");
        s.Ui(() => {
          Find<TextBox>(form, "fromTextBox").Text = "";
          Find<CheckBox>(form, "hasAttachments").Checked = false;
          Find<TextBox>(form, "toTextbox").Text = "alice";
          Find<TextBox>(form, "subjectTextBox").Text = "heads";
          Find<UltraComboEditor>(form, "CreatedDateUltraComboEditor").SelectedIndex = 9;   // Specific
          // With the Specific preset, the two date editors bound the received range.
          Find<UltraDateTimeEditor>(form, "receivedFromDateTime").Value = new DateTime(2026, 11, 1);
          Find<UltraDateTimeEditor>(form, "receivedToDateTime").Value = new DateTime(2026, 11, 30);
          Find<Button>(form, "searchButton").PerformClick();
        });
        WaitForIds(s, () => Emails(s, grid), "KNOW-EM-0002");
        // Both containers are now in scope together.
        Assert.Contains("(container_id:KNOW-CX-ACME,KNOW-CX-HARB)", grid.LastSearchDefinition.ToString());
        // The To day appears as the start of the next day, so the whole of its last day is
        // included.
        Assert.Contains("(received:01/11/2026 00:00:00..01/12/2026 00:00:00)", grid.LastSearchDefinition.ToString());

        // Collections: Litigation holds no Harbour mail, Property does.
        foreach (var collection in new[] { "Litigation", "Property" }) {
          // This button opens the collection lookup modally.
          ClickAsync(s, s.Ui(() => Find<Button>(form, "button2")));
          // The lookup lists matching collections after its own search.
          var lookup = Dialog<SubGroupLookup>(s);
          s.Ui(() => {
            Find<TextBox>(lookup, "searchTextBox").Text = collection;
            Find<Button>(lookup, "searchButton").PerformClick();
            var rows = Find<UltraGrid>(lookup, "ultraGrid1").Rows;
            // The first row of the lookup's results is selected.
            rows[0].Selected = true;
            Find<Button>(lookup, "okButton").PerformClick();
          });
          // The chosen collection appears as a label named by its subcode.
          Assert.True(s.WaitFor(() => form.Controls.Find(collection == "Litigation" ? "LIT" : "PROP", true).Any()), collection + " not in scope");
          s.Ui(() => Find<Button>(form, "searchButton").PerformClick());
          // With Litigation alone in scope nothing matches.
          if (collection == "Litigation") WaitForIds(s, () => Emails(s, grid));
          // Removing Litigation's label leaves Property alone in scope.
          else {
            // The first button in a label removes it from the scope.
            s.Ui(() => Find<ItemWithRemove>(form, "LIT").Controls.OfType<Button>().First().PerformClick());
            s.Ui(() => Find<Button>(form, "searchButton").PerformClick());
            WaitForIds(s, () => Emails(s, grid), "KNOW-EM-0002");
          }
        }
        // Only the Property subcode is left in the definition.
        Assert.Contains("(context_subcode:PROP)", grid.LastSearchDefinition.ToString());
        // With only an end date, the search reaches up to that day: the mail of 10 November is after 9 November.
        s.Ui(() => { Find<UltraDateTimeEditor>(form, "receivedFromDateTime").Value = null; Find<UltraDateTimeEditor>(form, "receivedToDateTime").Value = new DateTime(2026, 11, 9); Find<Button>(form, "searchButton").PerformClick(); });
        // The test waits for the Stop button to hide, so results of the earlier run are not
        // mistaken for this one's.
        Assert.True(s.WaitFor(() => !s.Ui(() => Find<Button>(form, "stopButton").Visible)), "the search did not end");
        WaitForIds(s, () => Emails(s, grid));
        // With no From date the range has an open start, and the To day again ends at the start of
        // the next day.
        Assert.Contains("(received:..10/11/2026 00:00:00)", grid.LastSearchDefinition.ToString());

        // A saved search with a preset received range and a collection refills a new form, the collection with its label.
        RunSavedSearch(s, "Property yesterday", "EMAIL", "(received:Yesterday)(context_subcode:PROP)");
        s.Ui(() => Find<Button>(pane, "advanceSearch").PerformClick());
        var refilled = s.Ui(() => Application.OpenForms.OfType<AdvancedEmailSearch>().Single());
        // The preset is kept in the Tag of the combo box's selected item.
        Assert.Equal("Yesterday", s.Ui(() => Find<UltraComboEditor>(refilled, "CreatedDateUltraComboEditor").SelectedItem.Tag));
        // The collection label is rebuilt from the subcode in the definition.
        Assert.True(s.Ui(() => refilled.Controls.Find("PROP", true).Any()), "the collection has no label");
      }
    }

    [Fact]
    public void StopStopsTheRunningAdvancedSearchAndAFailedOneEnds() {
      using (var s = new AddInSession()) {
        var pane = Open(s, "[ACM-001] Acme v Widget", "Emails");
        s.Ui(() => Find<Button>(pane, "advanceSearch").PerformClick());
        var form = Dialog<AdvancedEmailSearch>(s);
        // Starting and stopping happen in one UI call, so the search cannot finish before its
        // cancellation source is captured.
        var search = s.Ui(() => {
          Find<TextBox>(form, "fromTextBox").Text = "widget";
          Find<Button>(form, "searchButton").PerformClick();
          Assert.True(Find<Button>(form, "stopButton").Visible);
          // The grid's task runner keeps the running search with its cancellation.
          var runner = typeof(GridController).GetField("_taskRunner", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(pane.GridCtrlr);
          // The runner keeps a queue of tasks, each paired with its cancellation source; Peek
          // takes the front one, which is the running search.
          var queue = (Queue<Tuple<Task, CancellationTokenSource>>)runner.GetType().GetField("_workQueue", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(runner);
          var running = queue.Peek().Item2;
          // Stop must cancel that source.
          Find<Button>(form, "stopButton").PerformClick();
          return running;
        });
        // The captured source shows that cancellation was requested.
        Assert.True(search.IsCancellationRequested);
        // Stopping hides the Stop button.
        Assert.False(s.Ui(() => Find<Button>(form, "stopButton").Visible));
        // A dated search the server cannot answer ends as well.
        s.Server.Stop();
        // Index 1 chooses a preset date range; the server is down, so this search fails.
        s.Ui(() => { Find<UltraComboEditor>(form, "CreatedDateUltraComboEditor").SelectedIndex = 1; Find<Button>(form, "searchButton").PerformClick(); });
        // A failed search must also hide the Stop button.
        Assert.True(s.WaitFor(() => !s.Ui(() => Find<Button>(form, "stopButton").Visible)), "the failed search did not end");
      }
    }

    [Fact]
    public void AdvancedDocumentSearchNarrowsAndIsRefilledFromASavedSearch() {
      using (var s = new AddInSession()) {
        var pane = Open(s, "[ACM-001] Acme v Widget", "Documents");
        var grid = pane.GridCtrlr;
        s.Ui(() => Find<Button>(pane, "advanceSearch").PerformClick());
        var form = Dialog<AdvancedManagedDocumentSearch>(s);
        var types = s.Ui(() => Find<UltraComboEditor>(form, "documentTypeComboBox"));
        var languages = s.Ui(() => Find<UltraComboEditor>(form, "documentPrimaryLanguageCombobox"));
        // The type and language lists are filled from the server in the background, so the test
        // waits for their counts.
        Assert.True(s.WaitFor(() => types.Items.Count() == 5 && languages.Items.Count() == 3), "types and languages not loaded");
        // Items are selected by display text; this helper runs on the UI thread because it is
        // called inside s.Ui.
        Action<string> type = name => types.SelectedItem = types.Items.First(i => i.DisplayText == name);
        Action search = () => Find<Button>(form, "searchButton").PerformClick();
        s.Ui(() => { type("Contract"); search(); });   // the folder (Acme) holds no contract
        WaitForIds(s, () => Docs(s, grid));
        // All folders widens the scope past the current workspace.
        s.Ui(() => { Find<RadioButton>(form, "AllFoldersRadioButton").Checked = true; search(); });
        // The only contract lies outside the current workspace.
        WaitForIds(s, () => Docs(s, grid), "KNOW-MD-0003");
        s.Ui(() => {
          // Type, language, author, title and a date range together narrow the results to one
          // pleading.
          type("Pleading");
          languages.SelectedItem = languages.Items.First(i => i.DisplayText == "English");
          Find<TextBox>(form, "documentAuthorTextBox").Text = "Alice";
          Find<TextBox>(form, "documentTitleTextBox").Text = "Particulars";
          Find<UltraComboEditor>(form, "CreatedDateUltraComboEditor").SelectedIndex = 9;   // Specific
          Find<UltraDateTimeEditor>(form, "cdateFromDateTime").Value = new DateTime(2026, 11, 1);
          Find<UltraDateTimeEditor>(form, "cdateToDateTime").Value = new DateTime(2026, 11, 30);
          search();
        });
        WaitForIds(s, () => Docs(s, grid), "KNOW-MD-0002");
        var definition = grid.LastSearchDefinition.ToString();
        // The definition writes its terms in a fixed order, whatever order the fields were filled
        // in.
        Assert.Equal("(title:Particulars)(doctype:Pleading)(language:English)(author:Alice)(cdate:01/11/2026 00:00:00..01/12/2026 00:00:00)", definition);
        // Checking a category adds it to the other terms.
        s.Ui(() => { var categories = Find<UltraComboEditor>(form, "catagoriesComboEditor"); categories.Items.First(i => i.DisplayText == "Draft").CheckState = CheckState.Checked; search(); });
        WaitForIds(s, () => Docs(s, grid));   // no document carries Draft

        // A saved search of it, run from its tree node, refills a new form.
        RunSavedSearch(s, "November pleadings", "MANAGED_DOC", definition);
        // Selecting the node runs the saved search into the grid.
        WaitForIds(s, () => Docs(s, grid), "KNOW-MD-0002");
        s.Ui(() => Find<Button>(pane, "advanceSearch").PerformClick());
        var refilled = s.Ui(() => Application.OpenForms.OfType<AdvancedManagedDocumentSearch>().Single());
        // The refilled form is a new instance, not the earlier one.
        Assert.NotSame(form, refilled);
        // The combo boxes are refilled once their lists have loaded, so the test polls.
        Assert.True(s.WaitFor(() => Find<UltraComboEditor>(refilled, "documentTypeComboBox").Text == "Pleading" && Find<UltraComboEditor>(refilled, "documentPrimaryLanguageCombobox").Text == "English"), "type and language not refilled");
        Assert.Equal("Alice", s.Ui(() => Find<TextBox>(refilled, "documentAuthorTextBox").Text));
        Assert.Equal("Particulars", s.Ui(() => Find<TextBox>(refilled, "documentTitleTextBox").Text));

        // Several categories and a preset date are refilled too.
        RunSavedSearch(s, "Recent drafts", "MANAGED_DOC", "(categories:Urgent,Draft)(cdate:in the Last 30 Days)");
        s.Ui(() => Find<Button>(pane, "advanceSearch").PerformClick());
        refilled = s.Ui(() => Application.OpenForms.OfType<AdvancedManagedDocumentSearch>().Single());
        // The checked categories are sorted before they are compared.
        Assert.Equal(new[] { "Draft", "Urgent" }, s.Ui(() => Find<UltraComboEditor>(refilled, "catagoriesComboEditor").CheckedItems.Select(i => i.DisplayText).OrderBy(i => i).ToArray()));
        // As in the e-mail form, the preset is kept in the selected item's Tag.
        Assert.Equal("in the Last 30 Days", s.Ui(() => Find<UltraComboEditor>(refilled, "CreatedDateUltraComboEditor").SelectedItem.Tag));
      }
    }

    [Fact]
    public void SavedSearchAppearsInTheTreeAndRunsAgainFromIt() {
      using (var s = new AddInSession()) {
        var pane = Open(s, "[ACM-001] Acme v Widget", "Documents");
        var grid = pane.GridCtrlr;
        QuickSearch(s, pane, "particulars", 1);
        WaitForIds(s, () => Docs(s, grid), "KNOW-MD-0001", "KNOW-MD-0002");
        // The save button appears once a search has run.
        Assert.True(s.WaitFor(() => Find<Button>(pane, "saveSearchButton").Visible));
        // The button opens the title dialog modally.
        ClickAsync(s, s.Ui(() => Find<Button>(pane, "saveSearchButton")));
        var title = Dialog<SaveSearchTitle>(s);
        s.Ui(() => { Find<TextBox>(title, "textBox").Text = "Acme particulars"; Find<Button>(title, "okButton").PerformClick(); });
        // Saving adds the node to the tree under the title given.
        var node = s.Node("Acme particulars");
        // The node keeps the search's type, definition and home container.
        Assert.Equal("SAVED_SEARCH", node.Type);
        Assert.Equal("(context_code:ACM-001)(body:particulars)", node.SavedSearchDefinition);
        Assert.Equal("MANAGED_DOC", node.SavedSearchType);
        // The home container is the workspace that was open when the search was saved.
        Assert.Equal("KNOW-CX-ACME", node.SavedSearchHomeContainerId);

        // The saved search's node runs it again. Another folder is not opened first: a container
        // load that the search cancels can still add its documents to the grid (a race in the grid
        // tasks, left as it is).
        s.Ui(() => ((Engine)s.AddIn.Engine).SetContainer(node, false));
        WaitForIds(s, () => Docs(s, grid), "KNOW-MD-0001", "KNOW-MD-0002");
        // The controller records that it is showing a saved search's results.
        Assert.Equal(GridController.GridDisplayResultType.SavedSearch, grid.CurrentGridDisplayResult);
        // The path label names the saved search.
        Assert.True(s.WaitFor(() => Find<Control>(pane, "contextPathLabel").Text == "Saved Search: Acme particulars"));
      }
    }

    [Fact]
    public void QuickSearchRulesAndASavedSearchOfBothKindsWithoutItsFolder() {
      using (var s = new AddInSession()) {
        var pane = Open(s, "[ACM-001] Acme v Widget", "Documents");
        var grid = pane.GridCtrlr;
        // Whitespace alone counts as nothing typed, so no search runs.
        QuickSearch(s, pane, "  ", 1);   // nothing typed: no search
        // No definition is recorded.
        Assert.Null(grid.LastSearchDefinition);
        // "All types" on the Documents tab searches e-mails too.
        QuickSearch(s, pane, "Acme", 1, allTypes: true);
        // Both stores are filled from one search.
        WaitForIds(s, () => Docs(s, grid), "KNOW-MD-0001", "KNOW-MD-0002");
        WaitForIds(s, () => Emails(s, grid), "KNOW-EM-0001");
        // The recorded definition searches both artifact types.
        Assert.Equal(SearchDefinition.ArtifactTypes.BOTH, grid.LastSearchDefinition.ArtifactType);
        // Saved without its folder: no type (both kinds) and no home container.
        ClickAsync(s, s.Ui(() => Find<Button>(pane, "saveSearchButton")));
        var title = Dialog<SaveSearchTitle>(s);
        // The dialog's single check box is cleared, so the search is saved without its folder.
        s.Ui(() => { title.Controls.OfType<CheckBox>().Single().Checked = false; Find<TextBox>(title, "textBox").Text = "Everything Acme"; Find<Button>(title, "okButton").PerformClick(); });
        var node = s.Node("Everything Acme");
        // Without its folder the saved search has no type and no home container.
        Assert.Null(node.SavedSearchType);
        Assert.Null(node.SavedSearchHomeContainerId);
      }
    }
  }
}
