// Stand-in for Word's Application and Documents (Microsoft.Office.Interop.Word): documents opened from
// files, compared line by line, and Word's window, which shows the open documents with their text.
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Microsoft.Office.Interop.Word {
  public enum WdSaveFormat { wdFormatPDF = 17 }

  public class Application {
    readonly Documents documents;
    Form window;
    TabControl tabs;
    int compares;

    public Application() { documents = new Documents(this); }
    public Documents Documents { get { return documents; } }
    public bool Visible { get { return window != null && !window.IsDisposed && window.Visible; } set { if (value) Show(); else window?.Hide(); } }
    public void Activate() { Show(); window.Activate(); }

    /// <summary>A new document holding the lines found only in the original, then those found only in the revised.</summary>
    public Document CompareDocuments(Document OriginalDocument, Document RevisedDocument) {
      // This stub lists lines as plain "Deleted:" and "Inserted:" text, unlike Word, which returns
      // a document marking the differences as tracked revisions.
      var lines = OriginalDocument.Lines.Where(l => !RevisedDocument.Lines.Contains(l)).Select(l => "Deleted: " + l)
        .Concat(RevisedDocument.Lines.Where(l => !OriginalDocument.Lines.Contains(l)).Select(l => "Inserted: " + l));
      return documents.Add(new Document(this, "Compare Result " + ++compares, lines.ToList()));
    }

    public void Quit(object SaveChanges = null) {
      foreach (var document in documents.List.ToList()) document.Close(SaveChanges);
      window?.Close();
    }

    void Show() {
      if (window == null || window.IsDisposed) {
        window = new Form { Size = new Size(700, 500) };
        tabs = new TabControl { Dock = DockStyle.Fill };
        window.Controls.Add(tabs);
      }
      Refresh();
      window.Show();
    }

    /// <summary>The window's tabs follow the open documents, the last opened in front.</summary>
    internal void Refresh() {
      if (window == null || window.IsDisposed) return;
      tabs.TabPages.Clear();
      foreach (var document in documents.List) {
        var page = new TabPage(document.Name);
        page.Controls.Add(new TextBox { Name = "documentText", Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, Dock = DockStyle.Fill, Text = string.Join("\r\n", document.Lines) });
        tabs.TabPages.Add(page);
      }
      tabs.SelectedIndex = tabs.TabCount - 1;
      window.Text = (tabs.TabCount > 0 ? tabs.SelectedTab.Text + " - " : "") + "Word";
    }
  }

  public class Documents {
    readonly Application application;
    internal readonly List<Document> List = new List<Document>();

    internal Documents(Application application) { this.application = application; }

    /// <summary>
    /// This stub ignores ConfirmConversions and ReadOnly, unlike Word, which opens the document
    /// read-only when ReadOnly is true.
    /// </summary>
    public Document Open(object FileName, object ConfirmConversions = null, object ReadOnly = null) {
      return Add(new Document(application, (string)FileName));
    }

    internal Document Add(Document document) { List.Add(document); application.Refresh(); return document; }
    internal void Remove(Document document) { List.Remove(document); application.Refresh(); }
  }
}
