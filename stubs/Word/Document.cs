// Stand-in for Word's Document (Microsoft.Office.Interop.Word): the text of a .docx (the paragraphs of
// word/document.xml) or of any other file read as plain text, saved as a PDF written by PdfPig.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Xml.Linq;
using UglyToad.PdfPig.Content;
using UglyToad.PdfPig.Core;
using UglyToad.PdfPig.Fonts.Standard14Fonts;
using UglyToad.PdfPig.Writer;

namespace Microsoft.Office.Interop.Word {
  public class Document {
    static readonly XNamespace W = "http://schemas.openxmlformats.org/wordprocessingml/2006/main";
    readonly Application application;

    internal Document(Application application, string name, List<string> lines) { this.application = application; Name = name; Lines = lines; }
    internal Document(Application application, string path) : this(application, Path.GetFileName(path), Read(path)) { }

    internal string Name { get; }
    internal List<string> Lines { get; }

    static List<string> Read(string path) {
      if (!Path.GetExtension(path).Equals(".docx", StringComparison.OrdinalIgnoreCase))
        return File.ReadAllText(path).TrimEnd('\r', '\n').Replace("\t", "    ").Split(new[] { "\r\n", "\n" }, StringSplitOptions.None).ToList();
      using (var zip = new ZipArchive(File.OpenRead(path)))
      using (var xml = zip.GetEntry("word/document.xml").Open())
        return XDocument.Load(xml).Descendants(W + "p").Select(p => string.Concat(p.Descendants(W + "t").Select(t => t.Value))).ToList();
    }

    /// <summary>Writes the text as PDF, ten-point Helvetica on A4 pages, long lines wrapped at a space.</summary>
    public void SaveAs2(object FileName, object FileFormat = null) {
      // Only PDF is written in this stub, and any other format throws NotSupportedException,
      // unlike Word, whose SaveAs2 writes its other formats too.
      if (!Equals(FileFormat, WdSaveFormat.wdFormatPDF)) throw new NotSupportedException("Only PDF is saved: " + FileFormat);
      var builder = new PdfDocumentBuilder();
      var font = builder.AddStandard14Font(Standard14Font.Helvetica);
      var page = builder.AddPage(PageSize.A4);
      double y = 790;
      foreach (var line in Lines.SelectMany(Wrap)) {
        if (y < 50) { page = builder.AddPage(PageSize.A4); y = 790; }
        if (line.Length > 0) page.AddText(line, 10, new PdfPoint(50, y), font);
        y -= 13;
      }
      File.WriteAllBytes((string)FileName, builder.Build());
    }

    static IEnumerable<string> Wrap(string line) {
      while (line.Length > 85) {
        int cut = line.LastIndexOf(' ', 85);
        if (cut <= 0) cut = 85;
        yield return line.Substring(0, cut);
        line = line.Substring(cut).TrimStart();
      }
      yield return line;
    }

    /// <summary>
    /// SaveChanges is ignored in this stub and nothing is saved, unlike Word, which can save the
    /// document on close.
    /// </summary>
    public void Close(object SaveChanges = null) { application.Documents.Remove(this); }
  }
}
