/*
 * Creates a workspace or, in Update mode, edits an existing one. Load fills the type list, and in
 * Update mode it reads the node's workspace into the fields and _context. The OK handler takes the
 * trimmed name plus the code and type from the virtual NewCode and NewType hooks, and runs
 * CheckContext before saving through the main service. The context tree is reloaded only after a
 * successful save, and a new workspace is first added to the favourites.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Garnero.Client.Common.Controls;
using Garnero.Services.ContextStore;
using ValvaLin.Properties;
using TreeNode = Garnero.Services.ContextStore.TreeNode;

namespace ValvaLin.Forms
{
    /// <summary>
    /// Creates a workspace (context) with a name, code, type and description, or in Update mode
    /// edits the workspace of TreeNode. A new workspace is added to the favourites, so it shows
    /// in the tree, which is then reloaded.
    /// </summary>
    public partial class CreateContext : BaseForm
    {
        public enum CreateContextFormMode
        {
            Create,
            Update
        }

        /// <summary>
        /// Anchored, so the whole code must be one or more letters, digits, '.', '_', '/' or '-';
        /// "AB-12" passes, while "AB 12" fails on the space.
        /// </summary>
        private static readonly Regex CodeRegex = new Regex(@"^[A-Za-z0-9._/-]+$");
        /// <summary>
        /// Fixed at construction. It sets the window title and chooses between the update and
        /// create branches in okButton_Click.
        /// </summary>
        private readonly CreateContextFormMode _mode;
        /// <summary>
        /// In Update mode Load reads this from the service and OK edits it in place. After either
        /// save it holds the service's result.
        /// </summary>
        private Context _context;

        /// <summary>
        /// The parameterless form always opens in Create mode.
        /// </summary>
        public CreateContext() : this(CreateContextFormMode.Create)
        {
        }

        public CreateContext(CreateContextFormMode mode)
        {
            _mode = mode;
            // Must run before the styling call, because the buttons are created here.
            InitializeComponent();
            FlatButtonStyler.Apply2013Style(okButton, cancelButton);
            Text = mode == CreateContextFormMode.Update ? "Edit Workspace" : "Create Workspace";
        }

        /// <summary>The workspace node to edit in Update mode.</summary>
        public TreeNode TreeNode { get; set; }

        /// <summary>The workspace created or updated, after OK.</summary>
        public Context Context
        {
            get { return _context; }
        }

        /// <summary>Null when the values can be saved, otherwise the reason.</summary>
        internal static string CheckContext(string name, string code, string type)
        {
            // Checks run in order and the first failure wins: a blank name with a blank code
            // reports only the name. Callers pass trimmed text.
            if (string.IsNullOrWhiteSpace(name)) return "Please enter a name.";
            if (name.Any(char.IsControl)) return "A name cannot contain control characters.";
            if (string.IsNullOrWhiteSpace(code)) return "Please enter a code.";
            if (!CodeRegex.IsMatch(code)) return "A code may only contain letters, digits and . _ / -";
            // The type is only checked for being blank, not against the loaded type list.
            if (string.IsNullOrWhiteSpace(type)) return "Please choose a type.";
            return null;
        }

        /// <summary>Hides the code and type fields, for kinds of workspace that set them itself.</summary>
        protected void HideCodeAndType()
        {
            // Load fills the type list only while typeComboBox reports itself visible.
            codeLabel.Visible = codeTextBox.Visible = typeLabel.Visible = typeComboBox.Visible = false;
        }

        /// <summary>
        /// The base ignores name and returns the trimmed code box text. The OK handler passes the
        /// already trimmed name.
        /// </summary>
        protected virtual string NewCode(string name)
        {
            return codeTextBox.Text.Trim();
        }

        /// <summary>
        /// Returns whatever the combo shows, typed or picked, trimmed.
        /// </summary>
        protected virtual string NewType()
        {
            return typeComboBox.Text.Trim();
        }

        private void CreateContext_Load(object sender, EventArgs e)
        {
            var mainService = ThisAddIn.LorviniaSession.MainService;
            if (typeComboBox.Visible)
            {
                try
                {
                    // Items are the type names boxed as objects. A failing call is logged and the
                    // form still opens with an empty list.
                    typeComboBox.Items.AddRange(mainService.GetContextTypes().Select(t => (object)t.Name).ToArray());
                }
                catch (Exception ex)
                {
                    Logging.Log.Error("Could not read the workspace types", ex);
                }
                // Preselects the first type so the type check passes without user action.
                if (typeComboBox.Items.Count > 0) typeComboBox.SelectedIndex = 0;
            }
            if (_mode == CreateContextFormMode.Update && TreeNode != null)
            {
                // Uses the node's ContextContainerId when set, otherwise its ContainerId.
                _context = mainService.GetContext(TreeNode.ContextContainerId ?? TreeNode.ContainerId);
                nameTextBox.Text = _context.Name;
                codeTextBox.Text = _context.Code;
                // The update branch never writes Code, so the code is shown but locked.
                codeTextBox.ReadOnly = true;
                // Setting Text shows the stored type even if it is not among the loaded items.
                typeComboBox.Text = _context.ContextType;
                descriptionTextBox.Text = _context.Description;
            }
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            var name = nameTextBox.Text.Trim();
            // Code and type come through the virtual hooks, so subclasses that hide those fields
            // can still supply values.
            var code = NewCode(name);
            var type = NewType();
            var problem = CheckContext(name, code, type);
            if (problem != null)
            {
                // A failed check only warns and the dialog stays open with the input intact.
                MessageBox.Show(this, problem, Resources.VelviZoName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            try
            {
                // The finally block restores the cursor on every exit from the try, including the
                // early return and exceptions.
                Cursor = Cursors.WaitCursor;
                var mainService = ThisAddIn.LorviniaSession.MainService;
                if (_mode == CreateContextFormMode.Update)
                {
                    // Without a loaded workspace nothing is saved, and the dialog neither closes
                    // nor sets a result.
                    if (_context == null) return;
                    _context.Name = name;
                    _context.ContextType = type;
                    _context.Description = descriptionTextBox.Text.Trim();
                    // A null reply from the service keeps the locally edited object.
                    _context = mainService.UpdateContext(_context) ?? _context;
                }
                else
                {
                    _context = mainService.CreateContext(new Context
                    {
                        Name = name,
                        Code = code,
                        ContextType = type,
                        ContainerType = "CONTEXT",
                        Description = descriptionTextBox.Text.Trim()
                    }, VelviZoConfig.DmsIdentifier);
                    // The new workspace's Id is added to the favourites before the reload, so the
                    // reloaded tree includes it.
                    ThisAddIn.ContextTreeModel.AddFavourite(_context.Id);
                }
                // Runs for both modes so the tree shows the new or changed workspace.
                ThisAddIn.ContextTreeModel.LoadAllNodes();
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                // Logged and shown, and the dialog stays open so the user can retry.
                Logging.Log.Error("Saving the workspace failed", ex);
                MessageBox.Show(this, ex.Message, Resources.VelviZoName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }
    }
}
