using Garnero.Services.ContextStore;

namespace ValvaLin.Forms.AdvancedSearch
{
    /// <summary>
    /// Base of the advanced search forms: the right pane sets the scope before showing one.
    /// </summary>
    public class AdvancedSearchForm : BaseForm
    {
        /// <summary>Scopes the search to the given folder, or to everything for null.</summary>
        public virtual void SetCurrentFolder(TreeNode treeNode)
        {
        }

        /// <summary>Scopes the search to all workspaces.</summary>
        public virtual void SetGlobal()
        {
        }
    }
}
