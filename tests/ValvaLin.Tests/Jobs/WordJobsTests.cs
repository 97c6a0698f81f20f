/*
 * Tests that drive the add-in's document grid through dialogs that hand the document to Word. Menu
 * selects the Pleadings folder and waits for a grid holding the document's row, then activates
 * that row. It queues a private AllItemsGrid click handler on the UI thread and returns at once,
 * so the test thread is still free while the handler shows modal dialogs. Each answer is polled
 * against the visible forms until it reports that it handled one, and then the test waits for the
 * handler to end. The two tests then check the saved PDF's header and first page, or the text of
 * the Compare window.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using ValvaLin.Regions;
using ValvaLin.UserControls;
using UglyToad.PdfPig;
using Xunit;

namespace ValvaLin.Tests.Jobs {
  /// <summary>The document grid's Save As PDF and Compare, which hand the document to Word.</summary>
  [Collection("AddIn")]
  public class WordJobsTests {
    [Fact]
    public void SaveADocumentAsPdf() {
      using (var s = new AddInSession()) {
        string pdf = Path.Combine(s.Folder, "particulars.pdf");
        // The first answer returns false until a form with a Save button is showing, so polling
        // retries it. It then types the target path into the combo box whose text ends in ".pdf"
        // and clicks Save. The second answer confirms the message box that follows.
        Menu(s, "KNOW-MD-0002", "saveAsPDFToolStripMenuItem_Click", f => {
          var save = Children(f).OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == "Save");
          if (save == null) return false;
          Children(f).OfType<ComboBox>().First(c => c.Text.EndsWith(".pdf")).Text = pdf;
          save.PerformClick();
          return true;
        }, f => { if (f.GetType().Name != "MessageBoxForm") return false; f.DialogResult = DialogResult.OK; return true; });
        // Every PDF file starts with the four characters %PDF.
        Assert.Equal("%PDF", File.ReadAllText(pdf).Substring(0, 4));
        using (var document = PdfDocument.Open(pdf)) Assert.Contains("Draft 2, with the revised damages claim.", document.GetPage(1).Text);
      }
    }

    [Fact]
    public void CompareADocumentWithItsPreviousVersion() {
      using (var s = new AddInSession()) {
        Menu(s, "KNOW-MD-0002", "previousVersionToolStripMenuItem_Click");
        var text = s.Ui(() => System.Windows.Forms.Application.OpenForms.Cast<Form>().Single(f => f.Text == "Compare Result 1 - Word").Controls.Find("documentText", true).Single().Text);
        Assert.Equal("Deleted: Draft 1.\r\nInserted: Draft 2, with the revised damages claim.", text);
      }
    }

    /// <summary>Activates the document's row in the Pleadings folder's grid and runs the menu item's handler, answering its dialogs in turn.</summary>
    static void Menu(AddInSession s, string id, string handler, params Func<Form, bool>[] answers) {
      var node = s.Node("Pleadings");
      s.Ui(() => ((Engine)s.AddIn.Engine).SetContainer(node, false));
      // Returns the row whose Id cell equals id, or null, so the same test serves both to filter
      // grids and to find the row.
      UltraGridRow Row(UltraGrid g) => g.Rows.FirstOrDefault(r => (string)r.Cells["Id"].Value == id);
      // A delegate rather than a value, because each poll must look again at grids that may still
      // be filling.
      Func<UltraGrid[]> grids = () => s.AddIn.FormRegions.OfType<NewVelvizoRegion>().Single().RightPaneView.Controls.Find("ultraGrid1", true).OfType<UltraGrid>().Where(g => Row(g) != null).ToArray();
      Assert.True(s.WaitFor(() => grids().Any()), "no row " + id);
      // The row activates in a grid whose kind filter shows it.
      var grid = s.Ui(() => (AllItemsGrid)grids().First(g => { Row(g).Activate(); return g.ActiveRow == Row(g); }).Parent);
      // BeginInvoke queues the handler on the UI thread without blocking, so the loop below can
      // answer its modal dialogs. The handler is private, so it is found by reflection and called
      // with a null sender.
      var done = s.Window.BeginInvoke((System.Action)(() => typeof(AllItemsGrid).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { null, EventArgs.Empty })));
      // Answers are tried in the given order, and each must match one visible form before the next
      // is tried.
      foreach (var answer in answers)
        Assert.True(s.WaitFor(() => System.Windows.Forms.Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList().Any(answer)), "no dialog to answer");
      Assert.True(done.AsyncWaitHandle.WaitOne(30000), handler + " did not finish");
      // EndInvoke rethrows any exception the handler raised, so the test fails on it.
      s.Window.EndInvoke(done);
    }

    /// <summary>
    /// Lists every descendant control depth-first, with each parent before its own children.
    /// </summary>
    static System.Collections.Generic.IEnumerable<Control> Children(Control c) {
      return c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(Children(x)));
    }
  }
}
