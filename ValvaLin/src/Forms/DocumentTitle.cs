namespace ValvaLin.Forms
{
    /// <summary>
    /// Asks for the title of a document about to be saved as a managed document. The callers
    /// skip the upload when the title is left empty.
    /// </summary>
    public class DocumentTitle : TextInputForm
    {
        public DocumentTitle() : base("Document Title", "Title of the managed document:")
        {
        }

        public string Title
        {
            get { return InputText; }
            set { InputText = value; }
        }
    }
}
