// Stand-in for the Infragistics controls: the editors (text with buttons, combo with value-list and checked items, date).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors
{
    public delegate void EditorButtonEventHandler(object sender, EditorButtonEventArgs e);

    public class EditorButtonEventArgs : EventArgs
    {
        public EditorButtonEventArgs(EditorButtonBase button) { Button = button; }
        public EditorButtonBase Button { get; }
    }

    public abstract class EditorButtonBase : Shared.SubObjectBase
    {
        public Appearance Appearance { get; set; } = new Appearance();
        internal abstract void PerformClick(Control owner);
    }

    public class EditorButton : EditorButtonBase
    {
        public event EditorButtonEventHandler Click;
        internal override void PerformClick(Control owner) => Click?.Invoke(owner, new EditorButtonEventArgs(this));
    }

    /// Shows its Control in a drop-down below the editor.
    public class DropDownEditorButton : EditorButtonBase, IDisposable
    {
        ToolStripDropDown dropDown;
        public Control Control { get; set; }
        internal override void PerformClick(Control owner)
        {
            if (Control == null) return;
            if (dropDown == null)
            {
                dropDown = new ToolStripDropDown { Padding = Padding.Empty };
                dropDown.Items.Add(new ToolStripControlHost(Control) { Padding = Padding.Empty, AutoSize = false, Size = Control.Size });
            }
            dropDown.Show(owner, new Point(0, owner.Height));
        }
        public void Dispose() { dropDown?.Dispose(); dropDown = null; }
    }

    public class EditorButtonsCollection : IEnumerable<EditorButtonBase>
    {
        readonly List<EditorButtonBase> list = new List<EditorButtonBase>();
        readonly UltraTextEditor owner;
        internal EditorButtonsCollection(UltraTextEditor owner) { this.owner = owner; }
        public int Count => list.Count;
        public EditorButtonBase this[int index] => list[index];
        public int Add(EditorButtonBase button) { list.Add(button); owner.AddButton(button); return list.Count - 1; }
        public IEnumerator<EditorButtonBase> GetEnumerator() => list.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// A TextBox with right-hand buttons that raise their Click (or open their drop-down).
    public class UltraTextEditor : EditorHostBase
    {
        readonly TextBox box = new TextBox { Dock = DockStyle.Fill, BorderStyle = BorderStyle.FixedSingle };
        public UltraTextEditor()
        {
            box.TextChanged += (s, e) => OnTextChanged(e);
            Host(box);
            ButtonsRight = new EditorButtonsCollection(this);
        }
        /// <summary>
        /// Only right-hand buttons exist in this stub; the Infragistics text editor also has a
        /// ButtonsLeft collection.
        /// </summary>
        public EditorButtonsCollection ButtonsRight { get; }
        public override string Text { get => box.Text; set => box.Text = value; }
        public int SelectionStart { get => box.SelectionStart; set => box.SelectionStart = value; }
        public int SelectionLength { get => box.SelectionLength; set => box.SelectionLength = value; }
        public int TextLength => box.TextLength;
        public void Clear() => box.Clear();
        protected override void OnFontChanged(EventArgs e) { base.OnFontChanged(e); box.Font = Font; }

        internal void AddButton(EditorButtonBase b)
        {
            var btn = new Button { Dock = DockStyle.Right, Width = 22, FlatStyle = FlatStyle.Flat, TabStop = false };
            btn.FlatAppearance.BorderSize = 0;
            void Show() { btn.Image = b.Appearance.Image as Image; btn.Text = btn.Image == null ? (b is DropDownEditorButton ? "▾" : "…") : ""; }
            Show();
            b.Appearance.Changed += Show;
            btn.Click += (s, e) => b.PerformClick(this);
            Controls.Add(btn);
            btn.BringToFront();
            box.BringToFront();
        }
    }

    public class CheckedListSettings
    {
        internal Action Changed;
        CheckStyle style;
        public CheckStyle CheckBoxStyle { get => style; set { style = value; Changed?.Invoke(); } }
        /// <summary>
        /// Stored but never read in this stub: here Text follows the checked items whenever
        /// CheckBoxStyle is CheckBox, whereas the Infragistics combo uses this setting to choose
        /// whether its value comes from the checked items or from the selected item.
        /// </summary>
        public EditorWithComboValueSource EditorValueSource { get; set; }
        public string ListSeparator { get; set; } = ", ";
    }

    public class ValueListItemsCollection : IEnumerable<ValueListItem>
    {
        readonly List<ValueListItem> list = new List<ValueListItem>();
        readonly UltraComboEditor owner;
        internal ValueListItemsCollection(UltraComboEditor owner) { this.owner = owner; }
        public int Count => list.Count;
        public ValueListItem this[int index] => list[index];
        public ValueListItem Add(ValueListItem item) { list.Add(item); owner.ItemsChanged(); return item; }
        public void AddRange(ValueListItem[] items) { list.AddRange(items); owner.ItemsChanged(); }
        public void Clear() { list.Clear(); owner.ItemsChanged(); }
        public IEnumerator<ValueListItem> GetEnumerator() => list.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// A ComboBox over ValueListItems (own items or built from DataSource/DisplayMember);
    /// with CheckBoxStyle CheckBox it shows a checked list and its text joins the checked items.
    public class UltraComboEditor : EditorHostBase
    {
        readonly ComboBox combo = new ComboBox { Dock = DockStyle.Fill, DropDownStyle = ComboBoxStyle.DropDown };
        readonly TextBox checkedText = new TextBox { Dock = DockStyle.Fill, ReadOnly = true, Visible = false, BackColor = SystemColors.Window };
        readonly Button checkedButton = new Button { Dock = DockStyle.Right, Width = 20, Text = "▾", Visible = false, FlatStyle = FlatStyle.Flat, Padding = Padding.Empty };
        object dataSource;
        string displayMember;
        DropDownStyle dropDownStyle;
        ToolStripDropDown checkedDrop;
        ToolStripControlHost checkedHost;
        CheckedListBox checkedList;
        bool filling;

        public UltraComboEditor()
        {
            Items = new ValueListItemsCollection(this);
            CheckedListSettings = new CheckedListSettings { Changed = ApplyMode };
            combo.SelectedIndexChanged += (s, e) => OnValueChanged(EventArgs.Empty);
            combo.TextUpdate += (s, e) => OnValueChanged(EventArgs.Empty);
            checkedButton.FlatAppearance.BorderSize = 0;
            checkedButton.Click += (s, e) => ShowCheckedList();
            checkedText.Click += (s, e) => ShowCheckedList();
            Host(combo);
            Host(checkedText);
            Controls.Add(checkedButton);
            Height = combo.Height;
        }

        public ValueListItemsCollection Items { get; }
        public CheckedListSettings CheckedListSettings { get; }
        public event EventHandler ValueChanged;
        protected virtual void OnValueChanged(EventArgs e) => ValueChanged?.Invoke(this, e);

        public DropDownStyle DropDownStyle
        {
            get => dropDownStyle;
            set { dropDownStyle = value; combo.DropDownStyle = value == DropDownStyle.DropDownList ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown; }
        }
        public object DataSource { get => dataSource; set { dataSource = value; Rebind(); } }
        public string DisplayMember { get => displayMember; set { displayMember = value; Rebind(); } }

        void Rebind()
        {
            // Only a plain IEnumerable is read, so a DataTable, which is an IListSource and not
            // IEnumerable, leaves the items unchanged in this stub, while the Infragistics combo
            // binds to the table's rows.
            if (!(dataSource is IEnumerable list)) return;
            var items = new List<ValueListItem>();
            foreach (var o in list)
            {
                var text = Member(o, displayMember);
                // Each item's data value is its display text, since this stub has no ValueMember
                // to take it from.
                items.Add(new ValueListItem(text, text as string ?? text?.ToString()) { ListObject = o });
            }
            Items.Clear();
            Items.AddRange(items.ToArray());
        }

        static object Member(object o, string name)
        {
            if (o == null || string.IsNullOrEmpty(name)) return o?.ToString();
            return TypeDescriptor.GetProperties(o).Find(name, true)?.GetValue(o);
        }

        internal void ItemsChanged()
        {
            combo.BeginUpdate();
            combo.Items.Clear();
            combo.Items.AddRange(Items.Cast<object>().ToArray());
            combo.EndUpdate();
            UpdateCheckedText();
        }

        public int SelectedIndex { get => combo.SelectedIndex; set { if (value < combo.Items.Count) combo.SelectedIndex = value; } }
        public ValueListItem SelectedItem { get => combo.SelectedItem as ValueListItem; set => combo.SelectedItem = value; }
        public IEnumerable<ValueListItem> CheckedItems => Items.Where(i => i.CheckState == CheckState.Checked).ToList();
        public override string Text
        {
            get => CheckedListSettings.CheckBoxStyle == CheckStyle.CheckBox ? string.Join(CheckedListSettings.ListSeparator, CheckedItems.Select(i => i.DisplayText)) : combo.Text;
            // As in the Infragistics editor, the selection follows the text: none when no item shows it.
            set { if (checkedText.Visible) checkedText.Text = value; else { combo.Text = value; combo.SelectedIndex = combo.FindStringExact(value ?? ""); } }
        }
        public void Clear()
        {
            combo.SelectedIndex = -1;
            combo.Text = "";
            foreach (var i in Items) i.CheckState = CheckState.Unchecked;
            UpdateCheckedText();
        }

        void ApplyMode()
        {
            bool check = CheckedListSettings.CheckBoxStyle == CheckStyle.CheckBox;
            combo.Visible = !check; checkedText.Visible = check; checkedButton.Visible = check;
            checkedText.BringToFront();
            UpdateCheckedText();
        }

        void UpdateCheckedText() => checkedText.Text = string.Join(CheckedListSettings.ListSeparator, CheckedItems.Select(i => i.DisplayText));

        void ShowCheckedList()
        {
            if (checkedDrop == null)
            {
                checkedList = new CheckedListBox { CheckOnClick = true, IntegralHeight = false, Font = Font };
                checkedList.ItemCheck += (s, e) =>
                {
                    if (filling) return;
                    ((ValueListItem)checkedList.Items[e.Index]).CheckState = e.NewValue;
                    BeginInvoke((Action)UpdateCheckedText);
                    OnValueChanged(EventArgs.Empty);
                };
                checkedDrop = new ToolStripDropDown { Padding = Padding.Empty };
                checkedDrop.Items.Add(checkedHost = new ToolStripControlHost(checkedList) { Padding = Padding.Empty, AutoSize = false });
            }
            filling = true;
            checkedList.Items.Clear();
            foreach (var i in Items) checkedList.Items.Add(i, i.CheckState == CheckState.Checked);
            filling = false;
            UpdateCheckedText();
            checkedHost.Size = checkedList.Size = new Size(Math.Max(Width, 120), Math.Min(200, checkedList.ItemHeight * Math.Max(Items.Count, 1) + 6));
            checkedDrop.Show(this, new Point(0, Height));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) checkedDrop?.Dispose();
            base.Dispose(disposing);
        }
    }

    /// A DateTimePicker whose check box stands for a value; unchecked means no value (null).
    public class UltraDateTimeEditor : EditorHostBase
    {
        /// <summary>
        /// This stub shows a null value by clearing the picker's check box, whereas the
        /// Infragistics date editor shows null as empty text.
        /// </summary>
        readonly DateTimePicker picker = new DateTimePicker { Dock = DockStyle.Fill, ShowCheckBox = true, Format = DateTimePickerFormat.Short };
        public UltraDateTimeEditor()
        {
            Host(picker);
            Height = picker.Height;
        }
        public object Value
        {
            get => picker.Checked ? (object)picker.Value : null;
            set
            {
                if (value is DateTime d) { picker.Value = d; picker.Checked = true; }
                else if (value != null && DateTime.TryParse(value.ToString(), out var p)) { picker.Value = p; picker.Checked = true; }
                else picker.Checked = false;
            }
        }
        public DateTime DateTime { get => picker.Value; set => Value = value; }
        /// <summary>
        /// This stub only reports whether the check box is set, so a cleared (null) value gives
        /// false; the Infragistics editor judges whether the current text forms a valid date.
        /// </summary>
        public bool IsDateValid => picker.Checked;
    }
}
