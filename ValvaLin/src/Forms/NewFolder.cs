namespace ValvaLin.Forms
{
    /// <summary>
    /// Asks for the name of a new context folder (CLC "Create Folder...").
    /// </summary>
    public class NewFolder : TextInputForm
    {
        /// <summary>Characters Windows refuses in a folder name; folders are exported to disk and
        /// their path uses "\" as separator, so they are refused here too.</summary>
        internal static readonly char[] InvalidNameCharacters = { '\\', '/', ':', '*', '?', '"', '<', '>', '|' };

        public NewFolder() : base("Create Folder", "Folder name:")
        {
        }

        public string NewFolderName
        {
            get { return InputText; }
        }

        protected override string CheckText(string text)
        {
            return CheckFolderName(text);
        }

        /// <summary>Null when the name is acceptable for a folder, otherwise the reason.</summary>
        internal static string CheckFolderName(string name)
        {
            if (string.IsNullOrWhiteSpace(name))
                return "Please enter a name.";
            if (name.IndexOfAny(InvalidNameCharacters) >= 0)
                return "A name cannot contain any of the following characters: \\ / : * ? \" < > |";
            foreach (var c in name)
                if (char.IsControl(c))
                    return "A name cannot contain control characters.";
            if (name.EndsWith("."))
                return "A name cannot end with a period.";
            return null;
        }
    }
}
