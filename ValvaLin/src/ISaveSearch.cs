/*
 * Runs a saved search definition against the current tree node, given x and y.
 */
using Garnero.Services.ContextStore;

namespace ValvaLin
{
  public interface ISaveSearch
  {
    void RunSaveSearch(int x, int y, SearchDefinition searchDefinition, TreeNode currentTreeNode);
  }

}
