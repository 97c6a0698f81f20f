/*
 * Builds a navigation panel holding the tree lookup control, adds it and a status panel to Outlook
 * under the given caption, and passes the panel's and tree's events on through this class's own
 * events. A node picked in the tree, or found by id or name, becomes the add-in's selected node
 * and is pushed into the right pane of each NewVelvizoRegion before ContainerSelected fires.
 * Startup must run before Minimise, Maximise or LockToMaximumHeight, which use the panel without a
 * null check.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using OutlookExtender;
using ValvaLin.Regions;
using ValvaLin.UserControls;
using TreeNode = Garnero.Services.ContextStore.TreeNode;

namespace ValvaLin
{
    /// <summary>
    /// Docks the workspace tree (ContextLookUpControl in a NavPanel) into Outlook's navigation pane
    /// and joins a selected node to the right pane of the explorer form region.
    /// </summary>
    public class Engine : IEngine
    {
        private NavPanel _navPanel;
        private ContextLookUpControl _lookUp;
        private bool _lockedToMaximumHeight;
        /// <summary>
        /// Starting height of the nav panel; the lookup control gets this minus 40, so 400 gives a
        /// control 360 tall placed 8 pixels down.
        /// </summary>
        private int _maximumHeight = 400;

        public event Action<object, bool> LockedToMaximumHeightChanged;
        public event Action<object, bool> ContentPaneVisibilityChanged;
        public event Action<object, Point> NavBarLButtonClicked;
        public event Action<TreeNode, bool> ContainerSelected;

        public ContextLookUpControl LookUpControl { get { return _lookUp; } }

        /// <summary>The add-in's text in Outlook's status bar (nothing in the add-in sets one yet).</summary>
        public StatusPanel StatusPanel { get; private set; }

        public void Startup(string caption)
        {
            _navPanel = new NavPanel { Name = "NavPanel", Height = _maximumHeight };
            // The size comes from the panel at creation time, and anchoring on all four sides
            // keeps the control stretched as the panel resizes.
            _lookUp = new ContextLookUpControl
            {
                Location = new Point(0, 8),
                Size = new Size(_navPanel.Width, _navPanel.Height - 40),
                Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right
            };
            _navPanel.Controls.Add(_lookUp);
            // Tree selections go through SetContainer, so they update the regions and raise
            // ContainerSelected just as a selection made in code does.
            _lookUp.NodeSelected += (node, force) => SetContainer(node, force);
            // Only left clicks are passed on, with the location relative to the lookup control.
            _lookUp.MouseClick += (s, e) => { if (e.Button == MouseButtons.Left && NavBarLButtonClicked != null) NavBarLButtonClicked(this, e.Location); };
            _navPanel.NavCollapseEvent += () => { if (ContentPaneVisibilityChanged != null) ContentPaneVisibilityChanged(this, false); };
            _navPanel.NavExpandEvent += () => { if (ContentPaneVisibilityChanged != null) ContentPaneVisibilityChanged(this, true); };
            _navPanel.Add2Outlook(caption);
            StatusPanel = new StatusPanel();
            StatusPanel.Add2Outlook(caption);
        }

        public void Shutdown()
        {
            // The null check lets Shutdown run twice or before Startup, and clearing the field
            // makes IsNavClosed report the panel as closed afterwards.
            if (_navPanel == null) return;
            _navPanel.Dispose();
            _navPanel = null;
        }

        public void SetContainer(string path, string name)
        {
            // A node matches on either its container id or its name, and the first one in GetNodes
            // order wins; if none matches, nothing changes.
            var node = ThisAddIn.ContextTreeModel.GetNodes().FirstOrDefault(n => n.ContainerId == path || n.Name == name);
            if (node != null) SetContainer(node, true);
        }

        /// <summary>Shows the node's items in the right pane of every explorer form region.</summary>
        public void SetContainer(TreeNode kmNode, bool forceRefresh)
        {
            if (kmNode == null) return;
            // The selected node is stored on the add-in before any region is told about it.
            ThisAddIn.SelectedTreeNode = kmNode;
            foreach (NewVelvizoRegion region in Globals.ThisAddIn.FormRegions.OfType<NewVelvizoRegion>())
                region.RightPaneView.SetContainer(kmNode, forceRefresh);
            // Fires only after every region has been updated, with the same refresh flag.
            if (ContainerSelected != null) ContainerSelected(kmNode, forceRefresh);
        }

        public void Minimise() { _navPanel.Minimise(); _navPanel.Redraw(); }

        public void Maximise() { _navPanel.Maximise(); _navPanel.Redraw(); }

        public bool IsNavClosed() { return _navPanel == null || !_navPanel.Visible; }

        public void ReloadUser() { ThisAddIn.ContextTreeModel.LoadAllNodes(); }

        public void SetToMinimumHeight() { Minimise(); }

        public void LockToMaximumHeight(bool @lock = true)
        {
            // Unlocking only clears the flag and notifies listeners; it does not minimise the
            // panel.
            _lockedToMaximumHeight = @lock;
            if (@lock) Maximise();
            if (LockedToMaximumHeightChanged != null) LockedToMaximumHeightChanged(this, @lock);
        }

        public bool IsLockedToMaximumHeight() { return _lockedToMaximumHeight; }

        public void ShowContentPane(bool show = true)
        {
            // Unlike SetContainer, this loop covers every form region, not only NewVelvizoRegion
            // ones.
            foreach (Control region in Globals.ThisAddIn.FormRegions) region.Visible = show;
            if (ContentPaneVisibilityChanged != null) ContentPaneVisibilityChanged(this, show);
        }

        public bool IsContentPanelShown()
        {
            // Counts as shown if at least one region is visible, so with no form regions this
            // returns false.
            return Globals.ThisAddIn.FormRegions.OfType<Control>().Any(r => r.Visible);
        }
    }
}
