/*
 * Tests NavPanel through a nested subclass that reaches its tab button and splitter fields.
 * Clicking the tab once must collapse the panel to the tab plus splitter height and raise
 * NavCollapseEvent, and clicking again must restore the earlier height of 150 and raise
 * NavExpandEvent. SetColourScheme must pick a background per scheme number, with Silver for an
 * unknown one such as 42.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using OutlookExtender;
using ValvaLin.Tests.Jobs;
using Xunit;

namespace ValvaLin.Tests.Controls {
  public class NavPanelTests {
    class Panel : NavPanel {
      public void ClickTab() {
        typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(btnOLTab, new object[] { EventArgs.Empty });
      }
      /// <summary>
      /// Expected collapsed height, e.g. a 25-pixel tab and a 5-pixel splitter give 25 + 5 + 2 =
      /// 32.
      /// </summary>
      public int CollapsedHeight { get { return btnOLTab.Height + pbxSplitter.Height + 2; } }
    }

    [Fact]
    public void TabCollapsesAndExpandsToTheRememberedHeight() {
      UiThread.Run(() => {
        var panel = new Panel { Height = 150 };
        int collapsed = 0, expanded = 0;
        panel.NavCollapseEvent += () => collapsed++;
        panel.NavExpandEvent += () => expanded++;

        panel.ClickTab();
        Assert.Equal(panel.CollapsedHeight, panel.Height);
        Assert.Equal(1, collapsed);

        panel.ClickTab();
        Assert.Equal(150, panel.Height);
        Assert.Equal(1, expanded);
      });
    }

    [Fact]
    public void ColourSchemePicksTheLookOfEachScheme() {
      UiThread.Run(() => {
        var panel = new Panel();
        panel.SetColourScheme(1);
        Assert.Equal(Color.FromArgb(255, 96, 139, 196), panel.BackColor);
        panel.SetColourScheme(3);
        Assert.Equal(Color.FromArgb(255, 192, 192, 192), panel.BackColor);
        panel.SetColourScheme(5);
        Assert.Equal(Color.FromArgb(255, 0, 84, 227), panel.BackColor);
        panel.SetColourScheme(42);
        Assert.Equal(Color.Silver, panel.BackColor);
      });
    }
  }
}
