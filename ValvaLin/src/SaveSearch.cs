/*
 * Asks the user to name the current search in a dialog and, if they confirm with OK, saves it to
 * the server. The dialog's name becomes the saved search's name, and the definition's ToString
 * output becomes its definition. A type is set only for a single artifact kind, and a home
 * container is set only when the node chosen in the dialog has a container id. After the server
 * creates the search, the context tree reloads the nodes for the new id. A RestException is logged
 * at debug level, and nothing else happens.
 */
using System.Windows.Forms;
using ValvaLin.Forms;
using static ValvaLin.Logging;
using Garnero.Services.ContextStore;
using Garnero.Services.Rest;
using TreeNode = Garnero.Services.ContextStore.TreeNode;

namespace ValvaLin
{
    internal class SaveSearch : ISaveSearch
    {
        public void RunSaveSearch(int x,int y, SearchDefinition searchDefinition, TreeNode currentTreeNode)
        {
            var frmSaveSearch = new SaveSearchTitle(searchDefinition, currentTreeNode);
            // Subtracting the form width puts the dialog's right edge at x. For example, with
            // x=800 and a width of 300, the left edge lands at 500.
            frmSaveSearch.SetDesktopLocation(x - frmSaveSearch.Width, y);
            var dr = frmSaveSearch.ShowDialog();
            if (dr == DialogResult.OK)
            {
                var savedSearch = new SavedSearch
                {
                    Name = frmSaveSearch.NewName,
                    Definition = searchDefinition.ToString()
                };

                // With BOTH, Type stays unset, so the saved search is not limited to emails or
                // managed documents.
                if (searchDefinition.ArtifactType != SearchDefinition.ArtifactTypes.BOTH)
                {
                    savedSearch.Type = searchDefinition.ArtifactType.ToString();
                }

                if (!string.IsNullOrEmpty(frmSaveSearch.Node.ContainerId))
                {
                    savedSearch.HomeContainer = new Container
                    {
                        Id = frmSaveSearch.Node.ContainerId
                    };
                }

                try
                {
                    var createdSavedSearch = ThisAddIn.LorviniaSession.MainService.CreateSavedSearch(savedSearch);
                    // This runs only after the create call succeeds, because it needs the Id that
                    // the server returns.
                    ThisAddIn.ContextTreeModel.LoadAllNodesSavedSearch(createdSavedSearch.Id);
                }
                catch (RestException exception)
                {
                    Log.Debug("Error saving search", exception);
                }
            }
        }
    }
}
