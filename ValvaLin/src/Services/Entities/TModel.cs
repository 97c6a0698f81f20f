/*
 * Keeps a client-side copy of the context tree fetched from the session's main service and reports
 * changes through three events. The Load* methods fetch the whole tree with GetTreeAsync. In every
 * foreground variant, the success callback replaces m_nodes, caches the recent-contexts label in
 * tRecent and raises TNode_LoadAll with a node to select; the background variant only swaps
 * m_nodes. Rename, favourite, folder and search operations call the server first, then either
 * reload the tree or edit m_nodes and raise TNode_Added or TNode_Removed. Most lookup helpers read
 * m_nodes, so they need a completed load first.
 */
using Garnero.Services.ContextStore;
using static ValvaLin.Logging;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace ValvaLin.Services.Entities
{
	public class TModel
	{
		public delegate void dlgAddTNode(TreeNode tn);

		public delegate void dlgRemoveTNode(TreeNode tn);

		public delegate void dlgLoadAll(List<TreeNode> nodes, TreeNode selectedTreeNode);

		/// <summary>
		/// Every online load entry point sets this to true when the session is active; nothing in
		/// this class sets it to false.
		/// </summary>
		public bool isOnline;

		private List<TreeNode> m_nodes;

		/// <summary>
		/// Set on each foreground load to the first RECENT_CONTEXTS_LABEL node; IsRecentNode
		/// compares a node's Pid against its Id.
		/// </summary>
		private TreeNode tRecent;

		/// <summary>
		/// A separate snapshot that only LoadTreeNodes fills, by a synchronous fetch;
		/// GetFavouriteNodes filters this list, not m_nodes.
		/// </summary>
		private List<TreeNode> fav_nodes;

		public event TModel.dlgAddTNode TNode_Added;

		public event TModel.dlgRemoveTNode TNode_Removed;

		/// <summary>
		/// Subscribers receive the full node list and the node to select, which is null when there
		/// is no selection or no match.
		/// </summary>
		public event TModel.dlgLoadAll TNode_LoadAll;
		
		/// <summary>
		/// Must run before GetFavouriteNodes, because this is the only place fav_nodes is assigned.
		/// </summary>
		public List<TreeNode> LoadTreeNodes()
		{
			fav_nodes = ThisAddIn.LorviniaSession.MainService.GetTree("TRUE", null);
			return fav_nodes;
		}

		public TreeNode GetGarbageNode()
		{
			TreeNode tRemoveTNode = m_nodes.FirstOrDefault((TreeNode n) => n.ContextType == "GARBAGE_AREA");
			return tRemoveTNode;
		}

		public TreeNode GetFavouriteNode()
		{
			TreeNode tRemoveTNode = m_nodes.FirstOrDefault((TreeNode n) => n.Type == "FAVOURITE_CONTEXTS_LABEL");
			return tRemoveTNode;
		}

		public List<TreeNode> GetFavouriteNodes()
		{
			// Keeps folder and context nodes whose Id starts with "FCF", except the one named
			// "Recycle Bin"; for example, a CONTEXT with Id "FCF-7" is kept, while a
			// CONTEXT_FOLDER with Id "RCF-7" is dropped.
			return (fav_nodes.Where((TreeNode n) => {
				if ((n.Type == "CONTEXT_FOLDER" || n.Type == "CONTEXT") && n.Id.StartsWith("FCF"))
				{
					return n.Name != "Recycle Bin";
				}
				return false;
			})).ToList<TreeNode>();
		}

		public List<TreeNode> GetFavouriteContexts()
		{
			// GetNodes is called for its side effect: when offline, it reloads m_nodes from the
			// cache before the filter below runs.
			List<TreeNode> nodes = GetNodes();
			List<TreeNode> tNodes = m_nodes.FindAll((TreeNode n) => n.Id.ElementAt(0).ToString() == "F" && n.Type == "CONTEXT");
			return tNodes;
		}

		/// <summary>
		/// Does nothing when the session is inactive; no event is raised in that case.
		/// </summary>
		public void LoadAllNodes(TreeNode selectNode)
		{
			if (ThisAddIn.LorviniaSession.IsActive)
			{
				isOnline = true;
				LoadFromRestAsync(selectNode);
			}
		}

		/// <summary>
		/// When the fetch completes, m_nodes is replaced without raising TNode_LoadAll, so the view
		/// keeps whatever AddRecent already pushed to it.
		/// </summary>
		public void LoadAllNodesBackground(TreeNode selectNode)
		{
			if (ThisAddIn.LorviniaSession.IsActive)
			{
				isOnline = true;
				LoadFromRestBackgroundAsync(selectNode);
			}
		}

		public TreeNode FindSavedSearch(string savedSearchId)
		{
			TreeNode tRemoveTNode = m_nodes.FirstOrDefault((TreeNode n) => n.SavedSearchId == savedSearchId);
			return tRemoveTNode;
		}

		/// <summary>
		/// The id is matched against ContextContainerId to choose the node selected after the
		/// reload.
		/// </summary>
		public void LoadAllNodes(string id)
		{
			if (ThisAddIn.LorviniaSession.IsActive)
			{
				isOnline = true;
				LoadFromRestAsync2(id);
			}
		}

		public void LoadAllNodesSavedSearch(string savedSearchId)
		{
			if (ThisAddIn.LorviniaSession.IsActive)
			{
				isOnline = true;
				LoadFromRestAsyncSavedSearch(savedSearchId);
			}
		}

		/// <summary>
		/// The callback runs only after a successful fetch, not on an inactive session or a fetch
		/// error.
		/// </summary>
		public void LoadAllNodes(Action callback)
		{
			Log.DebugFormat("LORVINIA IsActive: {0}", ThisAddIn.LorviniaSession.IsActive);
			if (ThisAddIn.LorviniaSession.IsActive)
			{
				isOnline = true;
				Log.DebugFormat("Loading Tree from the Server Async", new object[0]);
				LoadFromRestAsync(callback);
				return;
			}
		}

		public void LoadAllNodes()
		{
			// Offline mode takes precedence over session state; the cached nodes are raised to
			// subscribers, but m_nodes is not changed here.
			if (Globals.ThisAddIn.isOffline)
			{
				LoadOffline();
				return;
			}
			Log.DebugFormat("LORVINIA IsActive: {0}", ThisAddIn.LorviniaSession.IsActive);
			if (ThisAddIn.LorviniaSession.IsActive)
			{
				isOnline = true;
				Log.DebugFormat("Loading Tree from the Server Async", new object[0]);
				LoadFromRestAsync(() => {
					return;
				}
				);
				return;
			}
		}

		public void LoadOffline()
		{
			List<TreeNode> tNodes = Globals.ThisAddIn.CacheController.ReadLorviniaSession();
			TNode_LoadAll(tNodes, null);
		}

		public TreeNode FindMyAreaNode(string name)
		{
			TreeNode tRemoveTNode = m_nodes.FirstOrDefault((TreeNode n) => n.Name == name);
			return tRemoveTNode;
		}

		public TreeNode FindNode(string containerId)
		{
			TreeNode tRemoveTNode = m_nodes.FirstOrDefault((TreeNode n) => n.ContainerId == containerId);
			return tRemoveTNode;
		}

		public void RenameSearch(string savedSearchId, string newName)
		{
			// Only the server copy is renamed; m_nodes keeps the old name until the next load.
			SavedSearch savedSearch = ThisAddIn.LorviniaSession.MainService.GetSavedSearch(savedSearchId, null);
			savedSearch.Name = newName;
			ThisAddIn.LorviniaSession.MainService.ModifySavedSearch(savedSearch, null);
		}

		public void RenameFolder(string containerId, string newName)
		{
			ContextFolder contextFolder = ThisAddIn.LorviniaSession.MainService.GetContextFolder(containerId, null);
			contextFolder.Name = newName;
			ThisAddIn.LorviniaSession.MainService.UpdateContextFolder(contextFolder, null, null);
		}

		public void RenameContext(string containerId, string newName)
		{
			Context context = ThisAddIn.LorviniaSession.MainService.GetContext(containerId, null);
			context.Name = newName;
			ThisAddIn.LorviniaSession.MainService.UpdateContext(context, null);
		}

		public void AddFavourite(string contextContainerId)
		{
			// Server call only; AddToFavouriteCommand follows it with a reload.
			ThisAddIn.LorviniaSession.MainService.AddToFavouriteContexts(contextContainerId, null);
		}

		public void AddNode(TreeNode tn)
		{
			// Notifies listeners only and leaves m_nodes unchanged.
			if (TNode_Added != null)
			{
				TNode_Added(tn);
			}
		}

		public void RemoveFavourite(TreeNode tn)
		{
			// After the server removal, the whole tree is reloaded, and that reload reads the
			// cache when offline.
			ThisAddIn.LorviniaSession.MainService.RemoveFromFavouriteContexts(tn.ContextContainerId, null);
			LoadAllNodes();
		}

		public void RemoveFolder(TreeNode tn)
		{
			// Nodes of any other type are ignored without a message.
			if (tn.Type == "CONTEXT_FOLDER")
			{
				try
				{
					// Folders are deleted by ContainerId, while RemoveSearch deletes by
					// SavedSearchId.
					LorviniaObjectList lorviniaObjectLists = new LorviniaObjectList()
					{
						new LorviniaObject() { Id = tn.ContainerId }
					};
					ThisAddIn.LorviniaSession.MainService.DeleteLorviniaObjects(lorviniaObjectLists, null);
					// Local removal runs only after the server delete returns. On an exception it
					// is skipped and the node stays in the tree; the error is logged and not
					// rethrown.
					RemoveNode(tn, true);
				}
				catch (Garnero.Services.Rest.RestException restException)
				{
					Log.Error(restException);
				}
				catch (Exception exception)
				{
					Log.Error(exception);
				}
			}
		}

		internal void RemoveSearch(TreeNode tn)
		{
			if (tn.Type == "SAVED_SEARCH")
			{
				try
				{
					LorviniaObjectList lorviniaObjectLists = new LorviniaObjectList()
					{
						new LorviniaObject() { Id = tn.SavedSearchId }
					};
					ThisAddIn.LorviniaSession.MainService.DeleteLorviniaObjects(lorviniaObjectLists, null);
					RemoveNode(tn, true);
				}
				catch (Garnero.Services.Rest.RestException restException)
				{
					Log.Error(restException);
				}
				catch (Exception exception)
				{
					Log.Error(exception);
				}
			}
		}

		private void RemoveNode(TreeNode tn, bool tellWorld)
		{
			// The first node with both the same Id and the same Pid is removed, and TNode_Removed
			// receives the list's own instance. Every branch leaves the loop right after the
			// removal, so enumeration never continues over the modified list.
			foreach (TreeNode m_node in m_nodes)
			{
				if (!(m_node.Id == tn.Id) || !(m_node.Pid == tn.Pid))
				{
					continue;
				}
				m_nodes.Remove(m_node);
				if (!tellWorld || TNode_Removed == null)
				{
					break;
				}
				TNode_Removed(m_node);
				return;
			}
		}

		public void AddRecent(TreeNode newTNode)
		{
			// Personal contexts are not recorded as recent and raise no event.
			if (newTNode.ContextPersonal)
			{
				return;
			}
			ThisAddIn.LorviniaSession.MainService.AddToRecentContexts(newTNode.ContainerId, null);
			// Re-parents the node under the user's recent label; for user Id "42" and ContainerId
			// "C7", Pid becomes "R-42" and Id becomes "RCF-42-C7".
			newTNode.Pid = string.Concat("R-", ThisAddIn.CurrentUser.Id);
			newTNode.Id = string.Concat("RCF-", ThisAddIn.CurrentUser.Id, "-", newTNode.ContainerId);
			AddNode(newTNode);
			// The view is updated at once through AddNode, and the background refresh then
			// replaces m_nodes on a thread-pool thread.
			Task.Run(() => {
				LoadAllNodesBackground(newTNode);
				return;
			}
			);
		}

		public ContextFolder CreateFolder(TreeNode parentTreeNode, string newFolderName)
		{
			ContextFolder contextFolder = new ContextFolder()
			{
				Name = newFolderName
			};
			// An empty name returns null before any server call is made.
			if (contextFolder.Name == "")
			{
				return null;
			}
			contextFolder.Pid = parentTreeNode.ContainerId;
			contextFolder.ContainerType = "CONTEXT_FOLDER";
			contextFolder.Description = "";
			contextFolder.Id = "0";
			contextFolder.ContextContainerId = parentTreeNode.ContextContainerId;
			ContextFolder contextFolder1 = null;
			// Returns the folder as created by the server; failures are logged and rethrown to the
			// caller.
			try
			{
				contextFolder1 = ThisAddIn.LorviniaSession.MainService.CreateContextFolder(contextFolder, null, null);
			}
			catch (Exception exception)
			{
				Log.Error("Create Folder Error from Server ", exception);
				throw;
			}
			return contextFolder1;
		}

		public int Count()
		{
			// Returns 0 before the first load has assigned m_nodes.
			if (m_nodes == null)
			{
				return 0;
			}
			return m_nodes.Count<TreeNode>();
		}

		public List<TreeNode> GetNodes()
		{
			// When offline, every call replaces m_nodes with the cached list.
			if (Globals.ThisAddIn.isOffline)
			{
				m_nodes = Globals.ThisAddIn.CacheController.ReadLorviniaSession();
			}
			return m_nodes;
		}

		private void LoadFromRestAsyncSavedSearch(string id)
		{
			// On success, the whole list is replaced and the first node with a matching
			// SavedSearchId is selected. On error, the failure is only logged, m_nodes stays as it
			// was and no event is raised.
			ThisAddIn.LorviniaSession.MainService.GetTreeAsync("TRUE", delegate(TreeNodeList tNodes) {
				m_nodes = tNodes;
				tRecent = m_nodes.Find(RecentRoot);
				TreeNode treeNode = m_nodes.Find((TreeNode n) => n.SavedSearchId == id);
				if (TNode_LoadAll != null)
				{
					TNode_LoadAll(m_nodes, treeNode);
					return;
				}
				return;
			}
			, (Garnero.Services.Rest.RestException restExcep) => {
				Log.Error("Error Loading Tree from Server", restExcep);
				return;
			}
			, null);
		}

		private void LoadFromRestAsync2(string id)
		{
			ThisAddIn.LorviniaSession.MainService.GetTreeAsync("TRUE", delegate(TreeNodeList tNodes) {
				m_nodes = tNodes;
				tRecent = m_nodes.Find(RecentRoot);
				// The selection is the first node whose ContextContainerId equals id, or null if
				// none matches.
				TreeNode treeNode = m_nodes.Find((TreeNode n) => n.ContextContainerId == id);
				if (TNode_LoadAll != null)
				{
					TNode_LoadAll(m_nodes, treeNode);
					return;
				}
				return;
			}
			, (Garnero.Services.Rest.RestException restExcep) => {
				Log.Error("Error Loading Tree from Server", restExcep);
				return;
			}
			, null);
		}

		private void LoadFromRestAsync(Action callback)
		{
			ThisAddIn.LorviniaSession.MainService.GetTreeAsync("TRUE", delegate(TreeNodeList tNodes) {
				m_nodes = tNodes;
				tRecent = m_nodes.Find(RecentRoot);
				if (TNode_LoadAll != null)
				{
					TNode_LoadAll(m_nodes, null);
				}
				// Runs after the event and even when nobody subscribes to TNode_LoadAll.
				callback();
				return;
			}
			, (Garnero.Services.Rest.RestException restExcep) => {
				Log.Error("Error Loading Tree from Server", restExcep);
				return;
			}
			, null);
		}

		private void LoadFromRestAsync(TreeNode selectedNode)
		{
			ThisAddIn.LorviniaSession.MainService.GetTreeAsync("TRUE", delegate(TreeNodeList tNodes) {
				m_nodes = tNodes;
				tRecent = m_nodes.Find(RecentRoot);
				if (TNode_LoadAll != null)
				{
					TNode_LoadAll(m_nodes, selectedNode);
					return;
				}
				return;
			}
			, (Garnero.Services.Rest.RestException restExcep) => {
				Log.Error("Error Loading Tree from Server", restExcep);
				return;
			}
			, null);
		}

		private void LoadFromRestBackgroundAsync(TreeNode selectedNode)
		{
			// Only m_nodes is updated here; tRecent and the event are left untouched.
			ThisAddIn.LorviniaSession.MainService.GetTreeAsync("TRUE", (TreeNodeList tNodes) => {
				m_nodes = tNodes;
				return;
			}
			, (Garnero.Services.Rest.RestException restExcep) => {
				Log.Error("Error Loading Tree from Server", restExcep);
				return;
			}
			, null);
		}

		private bool IsRecentNode(TreeNode tnd)
		{
			// Compares against the label found by the latest foreground load.
			return tnd.Pid == tRecent.Id;
		}

		private bool RecentRoot(TreeNode tn)
		{
			return tn.Type == "RECENT_CONTEXTS_LABEL";
		}

		private bool FavRoot(TreeNode tn)
		{
			return tn.Type == "FAVOURITE_CONTEXTS_LABEL";
		}
	}
}
