/*
 * Selecting the "Pleadings" folder should fill the region's right pane. The all-items source
 * should get two rows, the managed-doc store two and the email store none, and one UltraGrid named
 * ultraGrid1 should show two rows. Row counts are polled with WaitFor because they fill after the
 * selection. Other reads go through Ui so that they run on the window's thread.
 */
using System.Linq;
using Infragistics.Win.UltraWinGrid;
using ValvaLin.Regions;
using Xunit;

namespace ValvaLin.Tests.Jobs {
  [Collection("AddIn")]
  public class BrowseTests {
    [Fact]
    public void SelectingAFolderFillsItsTabs() {
      using (var s = new AddInSession()) {
        var region = s.AddIn.FormRegions.OfType<NewVelvizoRegion>().Single();
        s.Select("Pleadings");
        var grid = region.RightPaneView.GridCtrlr;
        Assert.True(s.WaitFor(() => grid.AllItemsDataSource.Rows.Count == 2));
        Assert.Equal(2, s.Ui(() => grid.ManagedDocsDataSource.BackingStore.BackingManagedDocs.Count));
        Assert.Equal(0, s.Ui(() => grid.EmailDataSource.BackingStore.BackingEmails.Count));
        var grids = s.Ui(() => region.RightPaneView.Controls.Find("ultraGrid1", true).OfType<UltraGrid>().ToList());
        Assert.True(s.WaitFor(() => grids.Any(g => g.Rows.Count == 2)));
      }
    }
  }
}
