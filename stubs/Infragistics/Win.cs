// Stand-in for the Infragistics controls: Infragistics.Shared and Infragistics.Win basics (appearance, value lists, UI elements).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Shared
{
    public class SubObjectBase
    {
        public object Tag { get; set; }
        public string Key { get; set; }
    }
}

namespace Infragistics.Win
{
    public enum DefaultableBoolean { Default, True, False }
    public enum HAlign { Default, Left, Center, Right }
    public enum VAlign { Default, Top, Middle, Bottom }
    public enum UIElementBorderStyle { Default, None, Solid, Dotted, Dashed, Inset, Raised }
    public enum GradientStyle { Default, None, Horizontal, Vertical }
    public enum GradientAlignment { Default, Element, Client, Form }
    public enum Alpha { Default, Opaque, Transparent, UseAlphaLevel }
    public enum TextTrimming { Default, None, Character, Word, EllipsisCharacter, EllipsisWord, EllipsisPath }
    public enum HeaderStyle { Default, Standard, WindowsXPCommand }
    public enum DropDownStyle { Default, DropDown, DropDownList }
    public enum UIElementButtonStyle { Default, Button, Flat, FlatBorderless, Borderless }
    public enum EmbeddableElementDisplayStyle { Default, Standard, Office2007 }
    public enum EditorWithComboValueSource { Value, CheckedItems }
    public enum CheckStyle { None, CheckBox }

    public class FontData
    {
        public float SizeInPoints { get; set; }
    }

    /// Property bag; controls that show an image or alignment listen to Changed.
    public class Appearance
    {
        Color backColor, foreColor; object image; HAlign textHAlign; VAlign textVAlign; TextTrimming trimming;
        internal event Action Changed;
        void Set<T>(ref T f, T v) { f = v; Changed?.Invoke(); }
        public Color BackColor { get => backColor; set => Set(ref backColor, value); }
        public Color ForeColor { get => foreColor; set => Set(ref foreColor, value); }
        public object Image { get => image; set => Set(ref image, value); }
        public HAlign TextHAlign { get => textHAlign; set => Set(ref textHAlign, value); }
        public VAlign TextVAlign { get => textVAlign; set => Set(ref textVAlign, value); }
        public TextTrimming TextTrimming { get => trimming; set => Set(ref trimming, value); }
        public string TextHAlignAsString { get => textHAlign.ToString(); set => TextHAlign = (HAlign)Enum.Parse(typeof(HAlign), value, true); }
        public string TextVAlignAsString { get => textVAlign.ToString(); set => TextVAlign = (VAlign)Enum.Parse(typeof(VAlign), value, true); }
        public Color BackColor2 { get; set; }
        public Color BackColorDisabled { get; set; }
        public Color BackColorDisabled2 { get; set; }
        public Color BorderColor { get; set; }
        public GradientStyle BackGradientStyle { get; set; }
        public GradientAlignment BackGradientAlignment { get; set; }
        public Alpha BorderAlpha { get; set; }
        public HAlign ImageHAlign { get; set; }
        public VAlign ImageVAlign { get; set; }
        public FontData FontData { get; } = new FontData();

        internal static ContentAlignment Align(HAlign h, VAlign v)
        {
            int col = h == HAlign.Center ? 1 : h == HAlign.Right ? 2 : 0, row = v == VAlign.Top ? 0 : v == VAlign.Bottom ? 2 : 1;
            return (ContentAlignment)(1 << (row * 4 + col));
        }
        internal ContentAlignment TextAlign => Align(textHAlign, textVAlign);
    }

    public class ValueListItem : Shared.SubObjectBase
    {
        public ValueListItem() { }
        public ValueListItem(object dataValue, string displayText) { DataValue = dataValue; DisplayText = displayText; }
        public object DataValue { get; set; }
        string displayText;
        public string DisplayText { get => displayText ?? DataValue?.ToString(); set => displayText = value; }
        public object ListObject { get; set; }
        public CheckState CheckState { get; set; }
        public override string ToString() => DisplayText ?? "";
    }

    /// A hit-test result: rectangle, parent and the objects it stands for (row, cell, column, tab...).
    public class UIElement
    {
        readonly object[] contexts;
        readonly List<UIElement> children = new List<UIElement>();
        public UIElement(UIElement parent, Rectangle rect, params object[] contexts)
        {
            Parent = parent; Rect = rect; this.contexts = contexts ?? new object[0];
        }
        internal UIElement Add(UIElement child) { children.Add(child); return child; }
        public UIElement Parent { get; }
        public Rectangle Rect { get; set; }
        internal Func<Point, UIElement> HitTest;
        /// <summary>
        /// Without a HitTest delegate, this stub returns the element itself when the point lies
        /// inside Rect and never searches the children added through Add. The Infragistics
        /// UIElement looks through its child elements and returns the deepest one under the point.
        /// </summary>
        public UIElement ElementFromPoint(Point p) => HitTest?.Invoke(p) ?? (Rect.Contains(p) ? this : null);
        public object GetContext(Type type)
        {
            for (var e = this; e != null; e = e.Parent)
                foreach (var c in e.contexts) if (type.IsInstanceOfType(c)) return c;
            return null;
        }
        public UIElement GetAncestor(Type type)
        {
            for (var e = this; e != null; e = e.Parent) if (type.IsInstanceOfType(e)) return e;
            return null;
        }
        public UIElement GetDescendant(Type type)
        {
            foreach (var c in children)
            {
                if (type.IsInstanceOfType(c)) return c;
                var d = c.GetDescendant(type);
                if (d != null) return d;
            }
            return null;
        }
    }

    /// The text editor of an item in edit mode, over a TextBox.
    public class EditorWithText
    {
        internal readonly TextBox Box;
        internal EditorWithText(TextBox box) { Box = box; }
        public int SelectionStart { get => Box.SelectionStart; set => Box.SelectionStart = value; }
        public int SelectionLength { get => Box.SelectionLength; set => Box.SelectionLength = value; }
        public string CurrentEditText => Box.Text;
    }

    public class EditorWithTextUIElement : UIElement
    {
        public EditorWithTextUIElement(UIElement parent, EditorWithText editor) : base(parent, editor.Box.Bounds, editor) { Editor = editor; }
        public EditorWithText Editor { get; }
    }

    /// Base of the editor controls: hosts an inner WinForms control and passes its key and focus events on.
    public class EditorHostBase : Control, ISupportInitialize
    {
        public EditorHostBase() { Size = new Size(100, 21); }
        protected void Host(Control inner)
        {
            inner.KeyDown += (s, e) => OnKeyDown(e);
            inner.KeyUp += (s, e) => OnKeyUp(e);
            inner.KeyPress += (s, e) => OnKeyPress(e);
            inner.MouseUp += (s, e) => OnMouseUp(e);
            inner.Enter += (s, e) => OnEnter(e);
            inner.Leave += (s, e) => OnLeave(e);
            Controls.Add(inner);
        }
        protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); if (Controls.Count > 0) Controls[0].Focus(); }
        public Appearance Appearance { get; set; } = new Appearance();
        public DefaultableBoolean UseFlatMode { get; set; }
        public EmbeddableElementDisplayStyle DisplayStyle { get; set; }
        public string NullText { get; set; }
        public Appearance NullTextAppearance { get; set; } = new Appearance();
        public virtual void BeginInit() { }
        public virtual void EndInit() { }
    }
}
