// Stand-in for the Infragistics controls: Infragistics.Win.Misc (UltraButton, UltraLabel, UltraPanel).
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.Misc
{
    /// A Button that shows its Appearance's image and alignment.
    public class UltraButton : Button
    {
        Appearance appearance;
        DefaultableBoolean flat;
        public UltraButton() { Appearance = new Appearance(); }
        public Appearance Appearance
        {
            get => appearance;
            set { if (appearance != null) appearance.Changed -= Apply; appearance = value ?? new Appearance(); appearance.Changed += Apply; Apply(); }
        }
        void Apply()
        {
            Image = appearance.Image as Image;
            TextAlign = appearance.TextHAlign == HAlign.Default ? ContentAlignment.MiddleCenter : appearance.TextAlign;
            ImageAlign = ContentAlignment.MiddleLeft;
            TextImageRelation = Image != null ? TextImageRelation.ImageBeforeText : TextImageRelation.Overlay;
        }
        public DefaultableBoolean UseFlatMode { get => flat; set { flat = value; FlatStyle = value == DefaultableBoolean.True ? FlatStyle.Flat : FlatStyle.Standard; } }
        public DefaultableBoolean UseOsThemes { get; set; }
        public Size ImageSize { get; set; }
        public string StyleLibraryName { get; set; }
        public DefaultableBoolean ShowFocusRect { get; set; }
    }

    /// A Label that takes colours, alignment and trimming from its Appearance.
    public class UltraLabel : Label
    {
        Appearance appearance;
        public UltraLabel() { Appearance = new Appearance(); }
        public Appearance Appearance
        {
            get => appearance;
            set { if (appearance != null) appearance.Changed -= Apply; appearance = value ?? new Appearance(); appearance.Changed += Apply; Apply(); }
        }
        void Apply()
        {
            if (!appearance.BackColor.IsEmpty) BackColor = appearance.BackColor;
            if (!appearance.ForeColor.IsEmpty) ForeColor = appearance.ForeColor;
            Image = appearance.Image as Image;
            TextAlign = appearance.TextAlign;
            if (appearance.TextTrimming == TextTrimming.EllipsisCharacter || appearance.TextTrimming == TextTrimming.EllipsisWord) AutoEllipsis = true;
        }
        public bool WrapText { get; set; } = true;
        public string StyleLibraryName { get; set; }
    }

    /// A Panel whose child controls live in ClientArea.
    public class UltraPanel : Panel
    {
        public UltraPanel() { Controls.Add(ClientArea = new ClientAreaPanel { Dock = DockStyle.Fill }); }
        public Panel ClientArea { get; }
        public Appearance Appearance { get; set; } = new Appearance();
        /// ClientArea takes the panel's size at once, even while layout is suspended, so the designer's
        /// right-anchored children keep their distance to the edge the designer gave them.
        protected override void OnSizeChanged(EventArgs e) { ClientArea.Size = ClientSize; base.OnSizeChanged(e); }
    }

    /// Mono lays out only the visible children of a panel, so a hidden right-anchored button (Save
    /// Search) would show up where the panel's right edge was when it was hidden; .NET lays out
    /// hidden anchored children too, so they are shown as visible to Mono's layout while it runs
    /// (is_visible is Mono's own flag of the control; Visible also asks the parents).
    class ClientAreaPanel : Panel
    {
        static readonly System.Reflection.FieldInfo OwnVisible = typeof(Control).GetField("is_visible", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
        protected override void OnLayout(LayoutEventArgs e)
        {
            var hidden = new System.Collections.Generic.List<Control>();
            if (OwnVisible != null)
                foreach (Control c in Controls)
                    if (!(bool)OwnVisible.GetValue(c) && c.Dock == DockStyle.None) { hidden.Add(c); OwnVisible.SetValue(c, true); }
            try { base.OnLayout(e); }
            finally { foreach (var c in hidden) OwnVisible.SetValue(c, false); }
        }
    }
}
