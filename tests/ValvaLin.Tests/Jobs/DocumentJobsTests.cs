using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Garnero.Services.ContextStore;
using ValvaLin.Model.Decorator;
using ValvaLin.Model.Grid;
using ValvaLin.UserControls;
using Xunit;

namespace ValvaLin.Tests.Jobs {
  /// <summary>On a working copy: opening it under AutoLockOnOpen, and Check-in of its edited download.</summary>
  [Collection("AddIn")]
  public class DocumentJobsTests {
    [Fact]
    public void CheckInUploadsTheEditedDownloadOfTheWorkingCopy() {
      using (var s = new AddInSession()) {
        var doc = s.Read(data => data.Docs.Single(d => d.Id == "KNOW-MD-0002"));
        doc.LockedBy = s.Server.S.D.Users.First(u => u.User.LogonId == "alice").User;   // Check-in is the lock holder's
        var grid = Items<AllItemsGrid>("Show", s, "Pleadings", AllItem.KMType.MANAGED_DOC, doc.Id);
        var decorator = new ManagedDocArtifactDecorator(grid.SelectedManagedDocArtifact, ThisAddIn.LorviniaSession);
        decorator.DownloadArtifact();
        File.WriteAllText(decorator.DownloadPathRealFileName, "checked-in particulars");
        Items<object>("Do", s, grid, "overwriteChangesWithLocalCopyToolStripMenuItem_Click", new[] { Box(DialogResult.Yes), Box(DialogResult.OK) });
        Assert.Equal("checked-in particulars", Encoding.UTF8.GetString(s.Read(data => data.Contents.Single(b => b.Id == doc.Id)).Data));
      }
    }

    [Fact]
    public void OpeningAnUnlockedWorkingCopyLocksItWithAutoLockOnOpen() {
      using (var s = new AddInSession()) {
        var grid = Items<AllItemsGrid>("Show", s, "Pleadings", AllItem.KMType.MANAGED_DOC, "KNOW-MD-0002");
        ValvaLin.Properties.Settings.Default.AutoLockOnOpen = true;
        try {
          Items<object>("Do", s, grid, "openToolStripMenuItem_Click", new Func<Form, bool>[0]);
        } catch (System.ComponentModel.Win32Exception) {
          // Mono's shell execute refuses to hand the downloaded file to a program here.
        } finally { ValvaLin.Properties.Settings.Default.AutoLockOnOpen = false; }
        Assert.Equal("KNOW-US-ALICE", s.Read(data => data.Docs.Single(d => d.Id == "KNOW-MD-0002")).LockedBy?.Id);
      }
    }

    /// <summary>The item job tests' helpers: Show selects a grid row, Do runs a menu handler answering its dialogs.</summary>
    static T Items<T>(string helper, params object[] args) {
      try { return (T)typeof(ItemJobsTests).GetMethod(helper, BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, args); }
      catch (TargetInvocationException e) { throw e.GetBaseException(); }
    }
    static Func<Form, bool> Box(DialogResult result) { return Items<Func<Form, bool>>("Box", result); }
  }
}
