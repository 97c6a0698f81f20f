/*
 * Declares the cache store's contract: starting and stopping it, saving and reading containers,
 * lookups, sessions and change sets, clearing it, and reading cached artifacts with stats one page
 * at a time.
 */
using System.Collections.Generic;
using Garnero.Services.ContextStore;

namespace ValvaLin.Cache
{
  public interface ICacheController
  {
    void StartRaven();
    void StartRaven(bool withManagementStudio);
    void StartRaven(string folderName, string projectName, bool withManagementStudio);
    void StopRaven();
    void SaveContainer(Container container);
    void SaveLookups(TreeNode treeNode, int treeNumber);
    void LookupsLimitCheck();
    Container ReadContainer(string containerId);
    TreeNodeList ReadRecentLookups();
    void SaveLorviniaSession(User session);
    void SaveTreeViewTemp(List<TreeNode> session);
    User ReadLorviniaSession(string userId);
    bool ReadIncludePublicWorkspace(string userId);
    void SaveIncludePublicWorkspace();
    /// <summary>
    /// Unlike the userId overload, this overload takes no argument and returns a list of tree nodes
    /// rather than a User.
    /// </summary>
    List<TreeNode> ReadLorviniaSession();
    void SaveContainerChangeSet(ContainerChangeSet changeSet);
    void ClearDatabase();
    /// <summary>
    /// The defaults of 0 and 128 are compiled into each caller, so changing them only takes effect
    /// once callers are rebuilt.
    /// </summary>
    CachedEmailArtifactsResults GetCachedConatinerEmailArtifactsWithStats(string containerId, int startIndex = 0, int pageSize = 128);
    FilteredManagedDocArtifactsResults GetCachedContainerManagedDocArtsWithStats(string containerId, int startIndex = 0, int pageSize = 128);
  }
}
