using System.Collections.Specialized;
using System.Linq;
using System.Windows.Forms;
using Garnero.Services.ContextStore;
using TreeNode = Garnero.Services.ContextStore.TreeNode;

namespace ValvaLin.Model.Decorator
{
    /// <summary>
    /// The container actions shared by the list decorators: move, copy and remove artifacts
    /// between tree nodes on the server, and put files or links on the clipboard. It works on the
    /// add-in's session.
    /// </summary>
    public class ArtifactListDecoratorBase
    {
        protected static ILorviniaSession Session
        {
            get { return ThisAddIn.LorviniaSession; }
        }

        /// <summary>Moves the artifacts out of the current node's container into the destination's.</summary>
        public void Move(TreeNode currentTreeNode, TreeNode destinationTreeNode, ArtifactList artifactList)
        {
            if (!artifactList.Any()) return;
            Session.MainService.MoveArtifactsToContainer(currentTreeNode.ContainerId, destinationTreeNode.ContainerId, artifactList);
        }

        /// <summary>Adds the artifacts to the destination's container; they stay where they are too.</summary>
        public void Copy(TreeNode currentTreeNode, TreeNode destinationTreeNode, ArtifactList artifactList)
        {
            if (!artifactList.Any()) return;
            Session.MainService.AddArtifactsToContainerNEW(currentTreeNode.ContainerId, destinationTreeNode.ContainerId, artifactList);
        }

        public void Copy(TreeNode destinationTreeNode, ArtifactList artifactList)
        {
            if (!artifactList.Any()) return;
            Session.MainService.AddArtifactsToContainer(destinationTreeNode.ContainerId, artifactList);
        }

        /// <summary>Removes the artifacts from the current node's container.</summary>
        public void Delete(TreeNode currentTreeNode, ArtifactList artifactList)
        {
            if (!artifactList.Any()) return;
            Session.MainService.DeleteArtifactsFromContainer(currentTreeNode.ContainerId, artifactList);
        }

        protected static void CopyFileDropListToClipboard(StringCollection files)
        {
            var existing = new StringCollection();
            foreach (var file in files)
            {
                if (!string.IsNullOrEmpty(file)) existing.Add(file);
            }
            if (existing.Count > 0)
            {
                Clipboard.SetFileDropList(existing);
            }
        }

        protected static void CopyUrlLinksToClipboard(StringCollection links)
        {
            var text = string.Join("\r\n", links.Cast<string>().Where(l => !string.IsNullOrEmpty(l)));
            if (text.Length > 0)
            {
                Clipboard.SetText(text);
            }
        }
    }
}
