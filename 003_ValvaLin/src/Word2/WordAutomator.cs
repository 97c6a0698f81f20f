using System;

namespace ValvaLin.Word2
{
    /// <summary>
    /// Drives Microsoft Word late-bound through COM ("Word.Application") to turn a document into
    /// PDF or to compare two documents. Where Word is not installed, both throw
    /// InvalidOperationException.
    /// </summary>
    public class WordAutomator
    {
        private const int WdFormatPdf = 17;
        private readonly string _file;

        public WordAutomator(string file)
        {
            _file = file;
        }

        private static dynamic StartWord()
        {
            var type = Type.GetTypeFromProgID("Word.Application");
            if (type == null)
            {
                throw new InvalidOperationException("Microsoft Word is needed to convert or compare documents, and it is not installed.");
            }
            return Activator.CreateInstance(type);
        }

        public void SaveAsPdf(string pdfPath)
        {
            var word = StartWord();
            try
            {
                var document = word.Documents.Open(_file, false, true);
                document.SaveAs2(pdfPath, WdFormatPdf);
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
            var word = StartWord();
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
