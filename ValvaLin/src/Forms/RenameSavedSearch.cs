namespace ValvaLin.Forms
{
    /// <summary>
    /// Asks for the new name of a saved search (CLC "Rename" on a saved search node).
    /// </summary>
    public class RenameSavedSearch : TextInputForm
    {
        public RenameSavedSearch() : base("Rename Saved Search", "New name:")
        {
        }

        public string CurrentName
        {
            get { return InputText; }
            set { InputText = value; }
        }

        public string NewName
        {
            get { return InputText; }
        }

        protected override string CheckText(string text)
        {
            return string.IsNullOrWhiteSpace(text) ? "Please enter a name." : null;
        }
    }
}
