/*
 * Declares the contract for a UI engine that reports changes through four events: height locking,
 * content pane visibility, a navigation bar click with its point, and container selection with a
 * flag. Callers can set the current container by path and name or by tree node. They can also
 * start up with a caption, shut down, minimise or maximise, and toggle or query the height lock
 * and the content pane.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Infragistics.Win.Misc;

using ContextStore = Garnero.Services.ContextStore.ContextStore;
using Garnero.Services.ContextStore;
using TreeNode = Garnero.Services.ContextStore.TreeNode;
using Microsoft.Office.Interop.Outlook;
using Outlook = Microsoft.Office.Interop.Outlook;
using log4net;
using Exception = System.Exception;

namespace ValvaLin
{
    /// <summary>
    /// Manages UI elements and allows calling threads to call methods on the main thread
    /// </summary>
    public interface IEngine
    {
        event System.Action<object, bool> LockedToMaximumHeightChanged;

        event System.Action<object, bool> ContentPaneVisibilityChanged;

        event System.Action<object, Point> NavBarLButtonClicked;

        event System.Action<TreeNode, bool> ContainerSelected;

        void SetContainer(string path, string name);
        void SetContainer(TreeNode kmNode, bool forceRefresh);

        void Minimise();
        bool IsNavClosed();

        void Maximise();

        void ReloadUser();

        void Startup(string caption);

        void Shutdown();

        void SetToMinimumHeight();

        /// <summary>
        /// The @ prefix lets the C# keyword lock be used as a parameter name; calling with no
        /// argument locks, and false unlocks.
        /// </summary>
        void LockToMaximumHeight(bool @lock = true);

        bool IsLockedToMaximumHeight();

        void ShowContentPane(bool show = true);

        bool IsContentPanelShown();
    }
}
