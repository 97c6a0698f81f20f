using Microsoft.Office.Interop.Word;

namespace ValvaLin.Word2
{
    /// <summary>
    /// Drives Microsoft Word through its interop types to turn a document into PDF or to compare
    /// two documents.
    /// </summary>
    public class WordAutomator
    {
        private readonly string _file;

        public WordAutomator(string file)
        {
            _file = file;
        }

        public void SaveAsPdf(string pdfPath)
        {
            var word = new Application();
            try
            {
                var document = word.Documents.Open(_file, false, true);
                document.SaveAs2(pdfPath, WdSaveFormat.wdFormatPDF);
                document.Close(false);
            }
            finally
            {
                word.Quit(false);
            }
        }

        /// <summary>Opens Word showing the changes from this document (original) to the revised one.</summary>
        public void CompareWith(string revisedFile)
        {
            var word = new Application();
            var original = word.Documents.Open(_file, false, true);
            var revised = word.Documents.Open(revisedFile, false, true);
            word.CompareDocuments(original, revised);
            original.Close(false);
            revised.Close(false);
            word.Visible = true;
            word.Activate();
        }
    }
}
