using System.Linq;
using ValvaLin;
using ValvaLin.Regions;
using Xunit;

namespace ValvaLin.Tests.Jobs {
  [Collection("AddIn")]
  public class BrowseTests {
    [Fact]
    public void SelectingAFolderFillsItsTabs() {
      using (var s = new AddInSession()) {
        var region = s.AddIn.FormRegions.OfType<NewVelvizoRegion>().Single();
        var pleadings = s.Node("Pleadings");
        s.Ui(() => ((Engine)s.AddIn.Engine).SetContainer(pleadings, false));
        var grid = region.RightPaneView.GridCtrlr;
        Assert.True(s.WaitFor(() => grid.ManagedDocsDataSource.BackingStore.BackingManagedDocs.Count == 2), "documents: " + s.Ui(() => grid.ManagedDocsDataSource.BackingStore.BackingManagedDocs.Count));
        Assert.Equal(0, s.Ui(() => grid.EmailDataSource.BackingStore.BackingEmails.Count));
        Assert.True(s.WaitFor(() => grid.AllItemsDataSource.Rows.Count == 2), "all items rows: " + s.Ui(() => grid.AllItemsDataSource.Rows.Count));
        var docsGrid = s.Ui(() => (Infragistics.Win.UltraWinGrid.UltraGrid)region.RightPaneView.Controls.Find("ultraGrid1", true)[1]);
        Assert.True(s.WaitFor(() => docsGrid.Rows.Count == 2), "grid rows: " + s.Ui(() => docsGrid.Rows.Count + " filtered " + docsGrid.Rows.FilteredInRowCount));
      }
    }
  }
}
