/*
 * Command that makes a context a favourite only when the server's current favourite list lacks its
 * id, then registers it and reloads the shared tree model so that the new favourite is selected.
 */
using System.Linq;

using Garnero.Services.ContextStore;

namespace ValvaLin.Services.Commands
{
	public class AddToFavouriteCommand : ICommand
	{
		private readonly ILorviniaSession _session;

		private readonly string _contextId;

		public AddToFavouriteCommand(ILorviniaSession session, string contextId)
		{
			_session = session;
			_contextId = contextId;
		}

		public void Execute()
		{
			ContextList favouriteContexts = _session.MainService.GetFavouriteContexts(null);
			bool alreadyFavourite = (
				from fav in favouriteContexts
				where fav.Id == _contextId
				select fav).Any<Context>();
			// When the id is already a favourite, nothing is sent to the server and the tree is
			// not reloaded.
			if (!alreadyFavourite)
			{
				ThisAddIn.ContextTreeModel.AddFavourite(_contextId);
				// This node only carries ContextContainerId; the reload passes it on as the node
				// to select.
				TreeNode treeNode = new TreeNode()
				{
					ContextContainerId = _contextId
				};
				ThisAddIn.ContextTreeModel.LoadAllNodes(treeNode);
				return;
			}
		}
	}
}
