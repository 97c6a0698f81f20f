// Stand-in for the Infragistics controls: UltraListView (with in-place editing), UltraTree and UltraExplorerBar.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinListView
{
    public enum UltraListViewStyle { List, Icons, Details, Tiles, Thumbnails }
    public enum SelectionType { Default, None, Single, Extended }
    public enum LassoSelectMode { Default, None, ItemsIntersectingRectangle, ItemsInRectangle }

    public delegate void ItemEnteringEditModeEventHandler(object sender, ItemEnteringEditModeEventArgs e);
    public delegate void ItemEnteredEditModeEventHandler(object sender, ItemEnteredEditModeEventArgs e);
    public delegate void ItemExitingEditModeEventHandler(object sender, ItemExitingEditModeEventArgs e);

    public class ItemEnteringEditModeEventArgs : CancelEventArgs
    {
        public ItemEnteringEditModeEventArgs(UltraListViewItem item) { Item = item; }
        public UltraListViewItem Item { get; }
    }
    public class ItemEnteredEditModeEventArgs : EventArgs
    {
        public ItemEnteredEditModeEventArgs(UltraListViewItem item, EditorWithText editor) { Item = item; Editor = editor; }
        public UltraListViewItem Item { get; }
        public EditorWithText Editor { get; }
    }
    public class ItemExitingEditModeEventArgs : CancelEventArgs
    {
        public ItemExitingEditModeEventArgs(UltraListViewItem item, EditorWithText editor, bool cancelling) { Item = item; Editor = editor; ApplyChanges = !cancelling; }
        public UltraListViewItem Item { get; }
        public EditorWithText Editor { get; }
        public bool ApplyChanges { get; set; }
    }

    public class UltraListViewItemSettings
    {
        internal Action Changed;
        SelectionType selectionType;
        public DefaultableBoolean AllowEdit { get; set; }
        public LassoSelectMode LassoSelectMode { get; set; }
        public SelectionType SelectionType { get => selectionType; set { selectionType = value; Changed?.Invoke(); } }
    }

    public class UltraListViewListSettings
    {
        public int ColumnWidth { get; set; }
        public bool MultiColumn { get; set; } = true;
    }

    /// An item; Value is the shown text, Key its name.
    public class UltraListViewItem : ListViewItem
    {
        object value;
        internal EditorWithText Editor;
        public UltraListViewItem(string key) { Name = key; }
        public string Key { get => Name; set => Name = value; }
        public object Value { get => value; set { this.value = value; Text = value?.ToString() ?? ""; } }
        public Appearance Appearance { get; } = new Appearance();
        public bool IsInEditMode => Editor != null;
        public UIElement UIElement
        {
            get
            {
                var e = new UIElement(null, Bounds, this);
                if (Editor != null) e.Add(new EditorWithTextUIElement(e, Editor));
                return e;
            }
        }
        public new void BeginEdit() => (ListView as UltraListView)?.BeginEdit(this);
        public void EndEdit(bool cancel) => (ListView as UltraListView)?.EndEdit(this, cancel);
    }

    public class UltraListViewItemsCollection : IEnumerable<UltraListViewItem>
    {
        readonly UltraListView owner;
        internal UltraListViewItemsCollection(UltraListView owner) { this.owner = owner; }
        ListView.ListViewItemCollection Base => ((ListView)owner).Items;
        public int Count => Base.Count;
        public UltraListViewItem Add(UltraListViewItem item) { owner.SetImage(item); Base.Add(item); return item; }
        public void Remove(UltraListViewItem item) => Base.Remove(item);
        public IEnumerator<UltraListViewItem> GetEnumerator() => Base.Cast<UltraListViewItem>().ToList().GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class UltraListViewSelectedItemsCollection : IEnumerable<UltraListViewItem>
    {
        readonly UltraListView owner;
        internal UltraListViewSelectedItemsCollection(UltraListView owner) { this.owner = owner; }
        List<UltraListViewItem> Items => ((ListView)owner).SelectedItems.Cast<UltraListViewItem>().ToList();
        public int Count => ((ListView)owner).SelectedItems.Count;
        public UltraListViewItem this[int index] => Items[index];
        public void Add(UltraListViewItem item) => item.Selected = true;
        public IEnumerator<UltraListViewItem> GetEnumerator() => Items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// A ListView of UltraListViewItems; items are renamed in place through a TextBox, raising the edit-mode events.
    public class UltraListView : ListView, ISupportInitialize
    {
        UltraListViewStyle view;
        bool ending;
        public UltraListView()
        {
            Items = new UltraListViewItemsCollection(this);
            SelectedItems = new UltraListViewSelectedItemsCollection(this);
            // SelectionType.None still enables multi-select here, so items stay selectable, unlike
            // Infragistics, where None allows no selection.
            ItemSettings = new UltraListViewItemSettings { Changed = () => base.MultiSelect = ItemSettings.SelectionType != SelectionType.Single };
            SmallImageList = new ImageList { ImageSize = new Size(16, 16), ColorDepth = ColorDepth.Depth32Bit };
            LargeImageList = new ImageList { ImageSize = new Size(32, 32), ColorDepth = ColorDepth.Depth32Bit };
            View = UltraListViewStyle.List;
            HideSelection = false;
        }
        public new UltraListViewItemsCollection Items { get; }
        public new UltraListViewSelectedItemsCollection SelectedItems { get; }
        public UltraListViewItemSettings ItemSettings { get; }
        public UltraListViewListSettings ViewSettingsList { get; } = new UltraListViewListSettings();
        public new UltraListViewStyle View
        {
            get => view;
            // Tiles falls back to a plain list and Thumbnails to large icons in this stub, where
            // Infragistics has its own tile and thumbnail views.
            set { view = value; base.View = value == UltraListViewStyle.Icons || value == UltraListViewStyle.Thumbnails ? System.Windows.Forms.View.LargeIcon : value == UltraListViewStyle.Details ? System.Windows.Forms.View.Details : System.Windows.Forms.View.List; }
        }
        public event ItemEnteringEditModeEventHandler ItemEnteringEditMode;
        public event ItemEnteredEditModeEventHandler ItemEnteredEditMode;
        public event ItemExitingEditModeEventHandler ItemExitingEditMode;
        /// <summary>
        /// BeginInit and EndInit do nothing in this stub, while the Infragistics control defers its
        /// initialization between them.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { }

        /// <summary>
        /// selectableAreaOnly is ignored in this stub, so any point inside an item's bounds gives
        /// that item; the Infragistics version uses the flag to restrict the hit test.
        /// </summary>
        public UltraListViewItem ItemFromPoint(Point point, bool selectableAreaOnly) => GetItemAt(point.X, point.Y) as UltraListViewItem;

        internal void SetImage(UltraListViewItem item)
        {
            if (!(item.Appearance.Image is Image img)) return;
            var key = "img" + SmallImageList.Images.Count;
            SmallImageList.Images.Add(key, img);
            LargeImageList.Images.Add(key, img);
            item.ImageKey = key;
        }

        internal void BeginEdit(UltraListViewItem item)
        {
            if (item.IsInEditMode || item.ListView != this) return;
            var entering = new ItemEnteringEditModeEventArgs(item);
            ItemEnteringEditMode?.Invoke(this, entering);
            if (entering.Cancel) return;
            var r = item.GetBounds(ItemBoundsPortion.Label);
            var box = new TextBox { Text = item.Text, Bounds = new Rectangle(r.X, r.Y, Math.Max(r.Width, 120), r.Height + 4) };
            item.Editor = new EditorWithText(box);
            box.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Enter) { e.SuppressKeyPress = true; EndEdit(item, false); }
                else if (e.KeyCode == Keys.Escape) { e.SuppressKeyPress = true; EndEdit(item, true); }
            };
            box.LostFocus += (s, e) => EndEdit(item, false);
            Controls.Add(box);
            box.BringToFront();
            box.Focus();
            box.SelectAll();
            ItemEnteredEditMode?.Invoke(this, new ItemEnteredEditModeEventArgs(item, item.Editor));
        }

        internal void EndEdit(UltraListViewItem item, bool cancel)
        {
            var editor = item.Editor;
            if (editor == null || ending) return;
            ending = true;
            try
            {
                var exiting = new ItemExitingEditModeEventArgs(item, editor, cancel);
                ItemExitingEditMode?.Invoke(this, exiting);
                if (exiting.Cancel && !cancel) { editor.Box.Focus(); return; }
                if (exiting.ApplyChanges) item.Value = editor.CurrentEditText;
                item.Editor = null;
                Controls.Remove(editor.Box);
                editor.Box.Dispose();
                Focus();
            }
            finally { ending = false; }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.F2 && ItemSettings.AllowEdit != DefaultableBoolean.False && SelectedItems.Count > 0) SelectedItems[0].BeginEdit();
        }
    }
}

namespace Infragistics.Win.UltraWinTree
{
    /// A TreeNode with a key and a check state.
    public class UltraTreeNode : TreeNode
    {
        public UltraTreeNode(string key, string text) : base(text) { Name = key; }
        public string Key { get => Name; set => Name = value; }
        /// <summary>
        /// Only checked and unchecked are kept here, so setting Indeterminate reads back as
        /// Unchecked, unlike Infragistics nodes, which keep the indeterminate state.
        /// </summary>
        public CheckState CheckedState { get => Checked ? CheckState.Checked : CheckState.Unchecked; set => Checked = value == CheckState.Checked; }
    }

    public class TreeNodesCollection : IEnumerable<UltraTreeNode>
    {
        readonly TreeView tree;
        internal TreeNodesCollection(TreeView tree) { this.tree = tree; }
        public void AddRange(UltraTreeNode[] nodes) => tree.Nodes.AddRange(nodes);
        public void Clear() => tree.Nodes.Clear();
        public IEnumerator<UltraTreeNode> GetEnumerator() => tree.Nodes.Cast<UltraTreeNode>().ToList().GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// A TreeView with check boxes holding UltraTreeNodes.
    public class UltraTree : TreeView, ISupportInitialize
    {
        /// <summary>
        /// Check boxes are always on in this stub, while a default Infragistics tree shows none
        /// until the node style asks for them.
        /// </summary>
        public UltraTree() { CheckBoxes = true; Nodes = new TreeNodesCollection(this); }
        public new TreeNodesCollection Nodes { get; }
        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace Infragistics.Win.UltraWinExplorerBar
{
    public enum UltraExplorerBarStyle { ExplorerBar, Listbar, OutlookNavigationPane, Toolbox, VisualStudio2005Toolbox }
    public enum GroupStyle { Default, LargeImagesWithText, SmallImagesWithText, ListView, ControlContainer }

    public class UltraExplorerBarContainerControl : Panel { }

    public class UltraExplorerBarGroupSettings
    {
        internal Action Changed;
        int height = 150;
        public int ContainerHeight { get => height; set { height = value; Changed?.Invoke(); } }
        public GroupStyle Style { get; set; }
    }

    public class UltraExplorerBarGroup : Shared.SubObjectBase
    {
        string text;
        bool expanded = true;
        UltraExplorerBarContainerControl container;
        internal UltraExplorerBar Owner;
        internal Button Header;
        public UltraExplorerBarGroup() { Settings = new UltraExplorerBarGroupSettings { Changed = () => Owner?.PerformLayout() }; }
        public string Text { get => text; set { text = value; if (Header != null) Header.Text = value; } }
        public bool Expanded { get => expanded; set { expanded = value; Owner?.PerformLayout(); } }
        public UltraExplorerBarContainerControl Container { get => container; set { container = value; Owner?.PerformLayout(); } }
        public UltraExplorerBarGroupSettings Settings { get; }
    }

    public class GroupsCollection : IEnumerable<UltraExplorerBarGroup>
    {
        readonly List<UltraExplorerBarGroup> list = new List<UltraExplorerBarGroup>();
        readonly UltraExplorerBar owner;
        internal GroupsCollection(UltraExplorerBar owner) { this.owner = owner; }
        public void AddRange(UltraExplorerBarGroup[] groups) { foreach (var g in groups) { list.Add(g); owner.Attach(g); } owner.PerformLayout(); }
        public IEnumerator<UltraExplorerBarGroup> GetEnumerator() => list.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// Stacks its groups: a header button per group (click to expand or collapse) above the group's container.
    public class UltraExplorerBar : Panel, ISupportInitialize
    {
        public UltraExplorerBar() { Groups = new GroupsCollection(this); AutoScroll = true; }
        public GroupsCollection Groups { get; }
        /// <summary>
        /// Layout never reads this bar-wide GroupSettings, only each group's own Settings, so a
        /// container height set here has no effect; in Infragistics these are defaults for every
        /// group.
        /// </summary>
        public UltraExplorerBarGroupSettings GroupSettings { get; } = new UltraExplorerBarGroupSettings();
        /// <summary>
        /// Style and UseOsThemes are stored but never change drawing in this stub, unlike the
        /// Infragistics bar, which draws according to them.
        /// </summary>
        public UltraExplorerBarStyle Style { get; set; }
        public string SettingsKey { get; set; }
        public DefaultableBoolean UseOsThemes { get; set; }
        public void BeginInit() { }
        public void EndInit() => PerformLayout();

        internal void Attach(UltraExplorerBarGroup g)
        {
            g.Owner = this;
            g.Header = new Button { Text = g.Text, FlatStyle = FlatStyle.Flat, TextAlign = ContentAlignment.MiddleLeft, Height = Font.Height + 10 };
            g.Header.Click += (s, e) => g.Expanded = !g.Expanded;
            Controls.Add(g.Header);
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            int y = AutoScrollPosition.Y, w = ClientSize.Width;
            foreach (var g in Groups)
            {
                g.Header.SetBounds(0, y, w, g.Header.Height);
                y += g.Header.Height;
                if (g.Container == null) continue;
                g.Container.Visible = g.Expanded;
                if (!g.Expanded) continue;
                g.Container.SetBounds(0, y, w, g.Settings.ContainerHeight);
                y += g.Settings.ContainerHeight;
            }
            base.OnLayout(e);
        }
    }
}
