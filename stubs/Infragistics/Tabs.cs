// Stand-in for the Infragistics controls: UltraTabControl (a painted tab strip over page controls) and its tabs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTabControl;

namespace Infragistics.Win.UltraWinTabs
{
    public class TabItemUIElement : UIElement
    {
        public TabItemUIElement(UIElement parent, Rectangle rect, object tabItem) : base(parent, rect, tabItem) { TabItem = tabItem; }
        public object TabItem { get; }
    }
}

namespace Infragistics.Win.UltraWinTabControl
{
    public enum UltraTabControlStyle { Default, Flat, PropertyPage, Excel, VisualStudio, VisualStudio2005, VisualStudio2010, Office2007Ribbon, ButtonSoftHot, ButtonSoft }
    public delegate void SelectedTabChangedEventHandler(object sender, SelectedTabChangedEventArgs e);

    public class TabEventArgs : EventArgs
    {
        public TabEventArgs(UltraTab tab) { Tab = tab; }
        public UltraTab Tab { get; }
    }

    public class SelectedTabChangedEventArgs : TabEventArgs
    {
        public SelectedTabChangedEventArgs(UltraTab previous, UltraTab tab) : base(tab) { PreviousSelectedTab = previous; }
        public UltraTab PreviousSelectedTab { get; }
    }

    public class UltraTab : Shared.SubObjectBase
    {
        string text;
        bool visible = true;
        UltraTabPageControl page;
        internal UltraTabControl Owner;
        public int Index => Owner?.Tabs.IndexOf(this) ?? -1;
        public string Text { get => text; set { text = value; Owner?.TabsChanged(); } }
        public bool Visible { get => visible; set { visible = value; Owner?.TabsChanged(); } }
        public UltraTabPageControl TabPage { get => page; set { page = value; if (value != null) value.Tab = this; Owner?.TabsChanged(); } }
        public override string ToString() => text ?? Key;
    }

    public class UltraTabsCollection : IEnumerable<UltraTab>
    {
        readonly List<UltraTab> list = new List<UltraTab>();
        readonly UltraTabControl owner;
        internal UltraTabsCollection(UltraTabControl owner) { this.owner = owner; }
        public int Count => list.Count;
        public UltraTab this[int index] => list[index];
        public UltraTab this[string key] => list.Find(t => t.Key == key);
        public int IndexOf(UltraTab tab) => list.IndexOf(tab);
        public void AddRange(UltraTab[] tabs)
        {
            foreach (var t in tabs) { t.Owner = owner; list.Add(t); }
            owner.TabsChanged();
        }
        public IEnumerator<UltraTab> GetEnumerator() => list.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class UltraTabPageControl : Panel
    {
        public UltraTab Tab { get; internal set; }
    }

    public class UltraTabSharedControlsPage : Panel
    {
        public UltraTabSharedControlsPage() { Visible = false; }
    }

    /// Paints a strip of the visible tabs on top; the selected tab's page fills the rest.
    public class UltraTabControl : Control, ISupportInitialize
    {
        UltraTab selected;
        int initializing;
        public UltraTabControl()
        {
            Tabs = new UltraTabsCollection(this);
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
            UIElement = new UIElement(null, Rectangle.Empty) { HitTest = HitTestTab };
        }
        public UltraTabsCollection Tabs { get; }
        public UIElement UIElement { get; }
        public UltraTabSharedControlsPage SharedControlsPage { get; set; }
        /// <summary>
        /// Style, StyleLibraryName and TabButtonStyle are stored but never read in this stub, so
        /// the strip is painted the same way whatever they hold; in Infragistics these settings
        /// change how the tabs are drawn.
        /// </summary>
        public UltraTabControlStyle Style { get; set; }
        public string StyleLibraryName { get; set; }
        public UIElementButtonStyle TabButtonStyle { get; set; }
        public event SelectedTabChangedEventHandler SelectedTabChanged;
        public void BeginInit() => initializing++;
        public void EndInit() { if (initializing > 0) initializing--; TabsChanged(); }

        int StripHeight => Font.Height + 10;

        public UltraTab SelectedTab
        {
            get => selected;
            set
            {
                if (value == selected) return;
                var previous = selected;
                selected = value;
                PerformLayout(); Invalidate();
                if (initializing == 0) SelectedTabChanged?.Invoke(this, new SelectedTabChangedEventArgs(previous, value));
            }
        }

        internal void TabsChanged()
        {
            if (selected == null || !selected.Visible || selected.Owner != this)
            {
                var first = Tabs.FirstOrDefault(t => t.Visible);
                if (selected == null) selected = first; else SelectedTab = first;
            }
            PerformLayout(); Invalidate();
        }

        List<KeyValuePair<UltraTab, Rectangle>> TabRects()
        {
            var result = new List<KeyValuePair<UltraTab, Rectangle>>();
            int x = 2;
            foreach (var t in Tabs.Where(t => t.Visible))
            {
                int w = TextRenderer.MeasureText(t.Text ?? "", Font).Width + 16;
                result.Add(new KeyValuePair<UltraTab, Rectangle>(t, new Rectangle(x, 2, w, StripHeight - 2)));
                x += w + 1;
            }
            return result;
        }

        UIElement HitTestTab(Point p)
        {
            UIElement.Rect = ClientRectangle;
            foreach (var r in TabRects())
                if (r.Value.Contains(p)) return new UltraWinTabs.TabItemUIElement(UIElement, r.Value, r.Key);
            return UIElement;
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            var content = new Rectangle(0, StripHeight, Width, Math.Max(0, Height - StripHeight));
            foreach (var t in Tabs)
                if (t.TabPage != null)
                {
                    t.TabPage.Bounds = content;
                    t.TabPage.Visible = t == selected;
                }
            if (SharedControlsPage != null) SharedControlsPage.Visible = false;
            base.OnLayout(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            var g = e.Graphics;
            g.Clear(SystemColors.Control);
            foreach (var r in TabRects())
            {
                bool sel = r.Key == selected;
                var rect = sel ? new Rectangle(r.Value.X, r.Value.Y - 1, r.Value.Width, r.Value.Height + 1) : r.Value;
                using (var b = new SolidBrush(sel ? SystemColors.Window : SystemColors.ControlLight)) g.FillRectangle(b, rect);
                g.DrawRectangle(SystemPens.ControlDark, rect.X, rect.Y, rect.Width - 1, rect.Height - 1);
                TextRenderer.DrawText(g, r.Key.Text ?? "", Font, rect, ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            }
            g.DrawLine(SystemPens.ControlDark, 0, StripHeight - 1, Width, StripHeight - 1);
            base.OnPaint(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && UIElement.ElementFromPoint(e.Location) is UltraWinTabs.TabItemUIElement t) SelectedTab = (UltraTab)t.TabItem;
            base.OnMouseDown(e);
        }
    }
}
