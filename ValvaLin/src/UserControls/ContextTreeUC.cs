using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Garnero.Services.ContextStore;
using KmTreeNode = Garnero.Services.ContextStore.TreeNode;
using TreeNode = System.Windows.Forms.TreeNode;

namespace ValvaLin.UserControls
{
    /// <summary>
    /// A tree of workspaces to pick from, as the pickers of ContextSearch2 show it. Nodes are
    /// nested by Pid; with ShowContextsOnly off, a workspace's folders are read
    /// (MainService.GetContextTree) when it is expanded. Ticked nodes, or else the selected node,
    /// are the selection; a double click picks one node.
    /// </summary>
    public partial class ContextTreeUC : UserControl
    {
        /// <summary>
        /// This dummy child gives an unread workspace an expand arrow. It never has a Tag, which is
        /// how BeforeExpand and AllNodes tell it apart from real nodes.
        /// </summary>
        private const string Placeholder = "loading";
        public event Action<KmTreeNode> DoubleClickNode;

        public ContextTreeUC()
        {
            InitializeComponent();
        }

        public bool ShowContextsOnly { get; set; }

        public TreeNodeList SelectedTreeNodes
        {
            get
            {
                var list = new TreeNodeList();
                list.AddRange(AllNodes(contextTreeView.Nodes).Where(n => n.Checked).Select(n => (KmTreeNode)n.Tag));
                // Ticked nodes take priority. The selected node counts only when nothing is
                // ticked.
                if (list.Count == 0 && contextTreeView.SelectedNode != null) list.Add((KmTreeNode)contextTreeView.SelectedNode.Tag);
                return list;
            }
        }

        protected void ShowNodes(IEnumerable<KmTreeNode> nodes)
        {
            contextTreeView.BeginUpdate();
            contextTreeView.Nodes.Clear();
            AddNodes(contextTreeView.Nodes, (nodes ?? new KmTreeNode[0]).Where(n => !ShowContextsOnly || n.Type == "CONTEXT").ToList(), null);
            contextTreeView.EndUpdate();
        }

        private void AddNodes(TreeNodeCollection target, List<KmTreeNode> nodes, string pid)
        {
            var ids = new HashSet<string>(nodes.Select(n => n.Id).Where(id => id != null));
            // At the top level, a node is a root when it has no Pid or its parent is not in the
            // list. This keeps nodes whose parent was filtered out.
            foreach (var node in nodes.Where(n => pid == null ? n.Pid == null || !ids.Contains(n.Pid) : n.Pid == pid))
            {
                var treeNode = target.Add(node.Id, string.IsNullOrEmpty(node.ContextCode) || node.Type != "CONTEXT" ? node.Name : node.ContextCode + " - " + node.Name);
                treeNode.Tag = node;
                // Nodes without an Id get no children, because recursing with a null pid would add
                // the roots again.
                if (node.Id != null) AddNodes(treeNode.Nodes, nodes, node.Id);
                if (!ShowContextsOnly && node.Type == "CONTEXT" && treeNode.Nodes.Count == 0) treeNode.Nodes.Add(Placeholder);
            }
        }

        private static IEnumerable<TreeNode> AllNodes(TreeNodeCollection nodes)
        {
            foreach (TreeNode node in nodes)
            {
                if (node.Tag == null) continue;
                yield return node;
                foreach (var child in AllNodes(node.Nodes)) yield return child;
            }
        }

        private void contextTreeView_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            // A read happens only when the sole child is the untagged placeholder. It is cleared
            // before the read, so a failed read leaves the node empty and it is not tried again.
            if (e.Node.Nodes.Count != 1 || e.Node.Nodes[0].Tag != null) return;
            var context = (KmTreeNode)e.Node.Tag;
            e.Node.Nodes.Clear();
            try
            {
                // The workspace's own container id is preferred, falling back to ContainerId.
                var tree = ThisAddIn.LorviniaSession.MainService.GetContextTree(context.ContextContainerId ?? context.ContainerId);
                var folders = (tree ?? new TreeNodeList()).Where(n => n.Id != context.Id && n.Type == "CONTEXT_FOLDER").ToList();
                AddNodes(e.Node.Nodes, folders, context.Id);
                // If no folder has this workspace as its Pid, the top-level folders of the tree
                // are listed instead.
                if (e.Node.Nodes.Count == 0) AddNodes(e.Node.Nodes, folders, null);
            }
            catch (Exception ex)
            {
                Logging.Log.Error("Reading the workspace folders failed", ex);
            }
        }

        private void contextTreeView_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Node.Tag is KmTreeNode node) DoubleClickNode?.Invoke(node);
        }
    }
}
