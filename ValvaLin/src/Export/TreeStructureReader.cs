/*
 * Loads a container and its context tree from the main service and keeps only the nodes that
 * belong to the export. GetStructures must run first, since until then TreeNodes and
 * StartContainer return null. A node is kept if its container is the start container's parent or
 * its folder path lies in the start folder. With childFolders off, only the first kept node
 * remains.
 */
using System;
using System.Linq;
using Garnero.Services.ContextStore;

namespace ValvaLin.Export
{
  public class TreeStructureReader
  {
    private readonly IMainService _mainService;
    private readonly string _startContainerId;
    private readonly bool _childFolders;
    private Container _container;
    private TreeNodeList _treeNodes;

    public TreeStructureReader(IMainService mainService, string startContainerId, bool childFolders)
    {
      _mainService = mainService;
      _startContainerId = startContainerId;
      _childFolders = childFolders;
    }

    public TreeNodeList TreeNodes
    {
      get { return _treeNodes; }
    }

    public Container StartContainer
    {
      get { return _container; }
    }

    public void GetStructures()
    {
      _container = _mainService.GetContainer(_startContainerId, null);

      var treeNodes = _mainService.GetContextTree(_startContainerId, null);
      var nodes = new TreeNodeList();
      foreach (var n in treeNodes)
      {
        // Keeps the parent's node and any node whose folder path is the start folder path
        // or lies below it.
        if (n.ContextContainerId == _container.Pid || IsWithinFolder(n.ContainerFolderPath, _container.FolderPath))
        {
          nodes.Add(n);
        }
      }

      if (!_childFolders)
      {
        var selectedNode = new TreeNodeList();
        // Throws if no node was kept. The service's order decides which node is first.
        selectedNode.Add(nodes.First());
        _treeNodes = selectedNode;
      }
      else
        _treeNodes = nodes;
    }

    /// <summary>
    /// Checks that root is a whole-segment prefix of path. With root "/a/b", "/a/b" and "/a/b/c"
    /// give true, while "/a/bc" gives false because the next character is 'c'.
    /// </summary>
    private static bool IsWithinFolder(string path, string root)
    {
      if (!path.StartsWith(root, StringComparison.Ordinal))
        return false;
      if (path.Length == root.Length || root.EndsWith("/") || root.EndsWith("\\"))
        return true;
      var next = path[root.Length];
      return next == '/' || next == '\\';
    }
  }
}
