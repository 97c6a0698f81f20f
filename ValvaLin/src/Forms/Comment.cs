namespace ValvaLin.Forms
{
    /// <summary>
    /// Asks for the text of a comment on an email or managed document; the callers create it
    /// with MainService.CreateComments.
    /// </summary>
    public class Comment : TextInputForm
    {
        public Comment() : base("Add Comment", "Comment:", true)
        {
        }

        public string CommentText
        {
            get { return InputText; }
        }

        protected override string CheckText(string text)
        {
            return string.IsNullOrWhiteSpace(text) ? "Please enter a comment." : null;
        }
    }
}
