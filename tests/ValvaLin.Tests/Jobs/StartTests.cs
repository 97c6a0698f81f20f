/*
 * Checks start-up. A good logon leaves the add-in online as the session's user with admin rights,
 * the workspace tree loaded, the NavPanel docked and visible in the host's navigation area, and
 * the ribbon offering File Emails. A wrong password still creates the add-in but leaves it
 * offline.
 */
using System.Linq;
using System.Windows.Forms;
using OutlookExtender;
using ValvaLin;
using Xunit;

namespace ValvaLin.Tests.Jobs {
  [Collection("AddIn")]
  public class StartTests {
    [Fact]
    public void StartLogsOnLoadsTheTreeAndDocksItInTheNavigationPane() {
      using (var s = new AddInSession()) {
        Assert.NotNull(s.AddIn);
        Assert.True(ThisAddIn.LorviniaOnline);
        Assert.Equal("alice", ThisAddIn.CurrentUser.LogonId);
        Assert.True(s.AddIn.IsAdmin);
        // Nodes load after start, so the tree is polled until it has at least one root.
        Assert.True(s.WaitFor(() => s.AddIn.treeView1.Nodes.Count > 0));
        // Flattens the root nodes, their children and grandchildren into one list of labels; nodes
        // nested deeper are not searched.
        var labels = s.Ui(() => s.AddIn.treeView1.Nodes.Cast<TreeNode>().SelectMany(n => new[] { n }.Concat(n.Nodes.Cast<TreeNode>().SelectMany(c => new[] { c }.Concat(c.Nodes.Cast<TreeNode>())))).Select(n => n.Text).ToList());
        Assert.Contains("Public Workspaces", labels);
        Assert.Contains("[BUD-003] Budget 2027", labels);
        var panel = s.Ui(() => s.Window.NavigationArea.Controls.OfType<NavPanel>().SingleOrDefault());
        Assert.NotNull(panel);
        Assert.True(s.Ui(() => panel.Visible));
        Assert.Contains("File Emails", s.Ui(() => s.Window.Ribbon.Items.Cast<ToolStripItem>().Select(i => i.Text).ToList()));
      }
    }

    [Fact]
    public void AWrongPasswordLeavesTheAddInOffline() {
      using (var s = new AddInSession(password: "wrong")) {
        Assert.NotNull(s.AddIn);
        // Both the static online flag and the add-in's own offline flag must show the failed
        // logon.
        Assert.False(ThisAddIn.LorviniaOnline);
        Assert.True(s.AddIn.isOffline);
      }
    }
  }
}
