/*
 * Windows Forms tree-view helpers: native double buffering, Explorer styling, and traversal of
 * node collections. GetItems walks any nested collection lazily using a stack. The
 * GetDescendantNodes, FindNode and FindNodes overloads recurse depth-first, visiting a parent
 * before its children. Each public overload forwards the Nodes collection of a TreeView or
 * TreeNode to a shared private worker. The generic workers cast every visited node to T, so all
 * nodes in the searched tree must be of that type.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace ValvaLin.Extensions
{
    public static class TreeViewExtensions
    {
        public static void SetDoubleBuffering(this TreeView treeView)
        {
            // Passing the flag as both the mask and the value turns on double buffering only and
            // leaves the other extended styles as they were.
            NativeMethods.SendMessage(treeView.Handle, NativeMethods.TVM_SETEXTENDEDSTYLE,
                (IntPtr)NativeMethods.TVS_EX_DOUBLEBUFFER,
                (IntPtr)NativeMethods.TVS_EX_DOUBLEBUFFER);
        }

        public static void SetExplorerTheme(this TreeView treeView)
        {
            NativeMethods.SetWindowTheme(treeView.Handle, "explorer", null);
        }

        /// <summary>
        /// Yields lazily. The items of one collection come out in order, but each child collection
        /// is visited only after its siblings, last pushed first. Roots A and B, with children a1
        /// under A and b1 under B, come out as A, B, b1, a1.
        /// </summary>
        public static IEnumerable<T> GetItems<T>(this IEnumerable collection, Func<T, IEnumerable> selector)
        {
            var stack = new Stack<IEnumerable<T>>();
            stack.Push(collection.OfType<T>());

            while (stack.Count > 0)
            {
                IEnumerable<T> items = stack.Pop();

                foreach (var item in items)
                {
                    yield return item;

                    // Children that are not of type T are dropped, and their own children are
                    // never visited. The selector must not return null, because OfType throws on a
                    // null source.
                    IEnumerable<T> children = selector(item).OfType<T>();
                    stack.Push(children);
                }
            }
        }
        public static List<TreeNode> GetDescendantNodes(this TreeNode treeNode)
        {
            return GetDescendantNodes<TreeNode>(treeNode.Nodes);
        }

        public static List<T> GetDescendantNodes<T>(this TreeNode treeNode) where T : TreeNode
        {
            return GetDescendantNodes<T>(treeNode.Nodes);
        }

        public static List<TreeNode> GetDescendantNodes(this TreeView treeView)
        {
            return GetDescendantNodes<TreeNode>(treeView.Nodes);
        }

        public static List<T> GetDescendantNodes<T>(this TreeView treeView) where T : TreeNode
        {
            return GetDescendantNodes<T>(treeView.Nodes);
        }

        /// <summary>
        /// The result never includes the starting node itself. A node with children c1 (holding
        /// c1a) and c2 yields c1, c1a, c2.
        /// </summary>
        private static List<T> GetDescendantNodes<T>(TreeNodeCollection treeNodes) where T : TreeNode
        {
            var foundNodes = new List<T>();
            GetDescendantNodes(treeNodes, foundNodes);
            return foundNodes;
        }

        private static void GetDescendantNodes<T>(TreeNodeCollection treeNodes, ICollection<T> foundNodes)
            where T : TreeNode
        {
            for (int i = 0; i < treeNodes.Count; i++)
            {
                // The cast throws InvalidCastException if any node in the tree is not of type T.
                var node = (T)treeNodes[i];

                foundNodes.Add(node);

                if (node.Nodes.Count > 0)
                    GetDescendantNodes(node.Nodes, foundNodes);
            }
        }

        public static T FindNode<T>(this TreeView treeView, Predicate<T> condition) where T : TreeNode
        {
            return FindNode(treeView.Nodes, condition);
        }

        public static TreeNode FindNode(this TreeView treeView, Predicate<TreeNode> condition)
        {
            return FindNode<TreeNode>(treeView, condition);
        }

        public static List<T> FindNodes<T>(this TreeView treeView, Predicate<T> condition) where T : TreeNode
        {
            var foundNodes = new List<T>();
            FindNodes(treeView.Nodes, condition, foundNodes);
            return foundNodes;
        }

        public static List<TreeNode> FindNodes(this TreeView treeView, Predicate<TreeNode> condition)
        {
            return FindNodes<TreeNode>(treeView, condition);
        }

        public static T FindNode<T>(this TreeNode treeNode, Predicate<T> condition) where T : TreeNode
        {
            return FindNode(treeNode.Nodes, condition);
        }

        public static TreeNode FindNode(this TreeNode treeNode, Predicate<TreeNode> condition)
        {
            return FindNode<TreeNode>(treeNode, condition);
        }

        public static List<T> FindNodes<T>(this TreeNode treeNode, Predicate<T> condition) where T : TreeNode
        {
            var foundNodes = new List<T>();
            FindNodes(treeNode.Nodes, condition, foundNodes);
            return foundNodes;
        }

        public static List<TreeNode> FindNodes(this TreeNode treeNode, Predicate<TreeNode> condition)
        {
            return FindNodes<TreeNode>(treeNode, condition);
        }

        /// <summary>
        /// Returns the first match, checking each node before its whole subtree and that subtree
        /// before the next sibling. Returns null when nothing matches or the collection is empty.
        /// </summary>
        private static T FindNode<T>(TreeNodeCollection nodes, Predicate<T> condition) where T : TreeNode
        {
            T foundNode = null;

            for (int i = 0; i < nodes.Count; i++)
            {
                var node = (T)nodes[i];

                // A matching node ends the loop at once. Otherwise the node's subtree is searched,
                // and a non-null result from it also ends the loop.
                foundNode = condition(node) ? node : FindNode(node.Nodes, condition);

                if (foundNode != null)
                    break;
            }

            return foundNode;
        }

        /// <summary>
        /// Collects every match in the same depth-first order. It descends into each node's
        /// children even when the parent does not match.
        /// </summary>
        private static void FindNodes<T>(TreeNodeCollection nodes, Predicate<T> condition, List<T> foundNodes)
            where T : TreeNode
        {
            for (int i = 0; i < nodes.Count; i++)
            {
                var node = (T)nodes[i];

                if (condition(node))
                    foundNodes.Add(node);

                FindNodes(node.Nodes, condition, foundNodes);
            }
        }
    }
}
