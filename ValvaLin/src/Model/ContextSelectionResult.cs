/*
 * Immutable outcome of a context selection: whether it was canceled or saved, the chosen tree
 * node, and a do-not-file flag.
 */
using Garnero.Services.ContextStore;

namespace ValvaLin.Model
{
    public class ContextSelectionResult
    {
        public bool Saved { get; private set; }

        public bool IsCanceled { get; private set; }

        public TreeNode TreeNodeEx { get; private set; }

        public bool DoNotFiled { get; private set; }

        /// <summary>
        /// DoNotFiled stays false with this overload; the four-argument constructor is the one that
        /// sets it.
        /// </summary>
        public ContextSelectionResult(bool isCanceled, bool saved, TreeNode treeNodeEx)
        {
            IsCanceled = isCanceled;
            TreeNodeEx = treeNodeEx;
            Saved = saved;
        }

        public ContextSelectionResult(bool isCanceled, bool saved, TreeNode treeNodeEx, bool doNotFiled)
        {
            IsCanceled = isCanceled;
            TreeNodeEx = treeNodeEx;
            Saved = saved;
            DoNotFiled = doNotFiled;
        }
    }
}
