namespace ValvaLin.Forms
{
    /// <summary>
    /// Asks for the new name of a folder or workspace (CLC "Rename"). The folder name rules of
    /// NewFolder apply; an unchanged name closes the dialog as Cancel.
    /// </summary>
    public class RenameContainer : TextInputForm
    {
        private string _currentName;

        public RenameContainer() : base("Rename", "New name:")
        {
        }

        public string CurrentName
        {
            get { return _currentName; }
            set { _currentName = value; InputText = value; }
        }

        public string NewName
        {
            get { return InputText; }
        }

        protected override string CheckText(string text)
        {
            return NewFolder.CheckFolderName(text);
        }

        protected override void OnFormClosing(System.Windows.Forms.FormClosingEventArgs e)
        {
            if (DialogResult == System.Windows.Forms.DialogResult.OK && NewName == _currentName)
                DialogResult = System.Windows.Forms.DialogResult.Cancel;
            base.OnFormClosing(e);
        }
    }
}
