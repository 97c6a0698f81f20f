using System.Linq;
using Garnero.Services.ContextStore;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;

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

        /// <summary>
        /// Selects the date choice whose Tag is the preset a search definition names ("Today",
        /// "Last Week", ...); false when no choice has it.
        /// </summary>
        protected static bool SelectPreset(UltraComboEditor dateChoices, string preset)
        {
            var choice = dateChoices.Items.Cast<ValueListItem>().FirstOrDefault(i => Equals(i.Tag, preset));
            if (choice != null) dateChoices.SelectedItem = choice;
            return choice != null;
        }
    }
}
