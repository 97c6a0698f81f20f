// Stand-in for the Infragistics controls: the UltraGrid layout model (bands, columns, rows, cells, sorting, filters, events).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;

namespace Infragistics.Win.UltraWinGrid
{
    public enum AllowMultiCellOperation { Default, None, Copy, All }
    public enum AutoFitStyle { Default, None, ResizeAllColumns, ExtendLastColumn }
    public enum CellClickAction { Default, Edit, RowSelect, CellSelect, EditAndSelectText }
    public enum CellDisplayStyle { Default, PlainText, FormattedText, FullEditorDisplay }
    public enum ColumnChooserStyle { Default, AllColumnsWithCheckBoxes, HiddenColumnsOnly }
    public enum ExcludeFromColumnChooser { Default, True, False }
    /// <summary>
    /// This stub has only three filter operators. The Infragistics enum has many more, such as
    /// less-than and greater-than comparisons and starts-with or pattern matches.
    /// </summary>
    public enum FilterComparisionOperator { Equals, NotEquals, Contains }
    public enum FilterLogicalOperator { And, Or }
    public enum GroupByMode { Default, Value, Text, Date, OutlookDate }
    public enum GroupByRowExpansionStyle { Default, DoubleClick, ExpansionIndicator, ExpansionIndicatorAndDoubleClick, Disabled }
    public enum GroupByRowInitialExpansionState { Default, Collapsed, Expanded }
    public enum HeaderClickAction { Default, Select, SortSingle, SortMulti }
    public enum LoadStyle { PreloadRows, LoadOnDemand }
    public enum MultipleBandSupport { Default, SingleBandOnly, MultipleBands }
    [Flags] public enum PropertyCategories { General = 1, SortedColumns = 2, Groups = 4, All = 0xFF }
    public enum Scrollbars { Default, None, Horizontal, Vertical, Both, Automatic }
    public enum ScrollBounds { ScrollToLastItem, ScrollToFill }
    public enum ScrollStyle { Default, Deferred, Immediate }
    public enum SelectType { Default, None, Single, Extended, SingleAutoDrag, ExtendedAutoDrag }
    public enum SortComparisonType { Default, CaseSensitive, CaseInsensitive }
    public enum SortIndicator { Default, None, Ascending, Descending, Disabled }
    public enum TipStyle { Default, Show, Hide }
    public enum ViewStyle { SingleBand, MultiBand }
    public enum ViewStyleBand { Vertical, Horizontal, OutlookGroupBy }

    public delegate void InitializeLayoutEventHandler(object sender, InitializeLayoutEventArgs e);
    public delegate void DoubleClickRowEventHandler(object sender, DoubleClickRowEventArgs e);
    public delegate void AfterColPosChangedEventHandler(object sender, AfterColPosChangedEventArgs e);
    public delegate void BandEventHandler(object sender, BandEventArgs e);
    public delegate void AfterSelectChangeEventHandler(object sender, AfterSelectChangeEventArgs e);

    public class InitializeLayoutEventArgs : EventArgs
    {
        public InitializeLayoutEventArgs(UltraGridLayout layout) { Layout = layout; }
        public UltraGridLayout Layout { get; }
    }
    public class DoubleClickRowEventArgs : EventArgs
    {
        public DoubleClickRowEventArgs(UltraGridRow row) { Row = row; }
        public UltraGridRow Row { get; }
    }
    public class AfterColPosChangedEventArgs : EventArgs
    {
        public AfterColPosChangedEventArgs(ColumnHeader[] headers) { ColumnHeaders = headers; }
        public ColumnHeader[] ColumnHeaders { get; }
    }
    public class BandEventArgs : EventArgs
    {
        public BandEventArgs(UltraGridBand band) { Band = band; }
        public UltraGridBand Band { get; }
    }
    public class AfterSelectChangeEventArgs : EventArgs
    {
        public AfterSelectChangeEventArgs(Type type) { Type = type; }
        public Type Type { get; }
    }

    public class GroupByBox
    {
        public Appearance Appearance { get; set; } = new Appearance();
        public Appearance BandLabelAppearance { get; set; } = new Appearance();
        public Appearance PromptAppearance { get; set; } = new Appearance();
        public UIElementBorderStyle BorderStyle { get; set; }
        public bool Hidden { get; set; }
    }

    public class UltraGridOverride
    {
        readonly UltraGrid grid;
        SelectType selectTypeRow;
        DefaultableBoolean rowSelectors;
        internal UltraGridOverride(UltraGrid grid) { this.grid = grid; }
        public SelectType SelectTypeRow
        {
            get => selectTypeRow;
            set { selectTypeRow = value; grid.MultiSelect = value != SelectType.Single && value != SelectType.SingleAutoDrag && value != SelectType.None; }
        }
        public DefaultableBoolean RowSelectors { get => rowSelectors; set { rowSelectors = value; grid.RowHeadersVisible = value == DefaultableBoolean.True; } }
        public HeaderClickAction HeaderClickAction { get; set; }
        /// <summary>
        /// These Appearance objects are only stored here; nothing in this grid paints with them.
        /// The Infragistics grid renders the active row, cells, headers and rows with these
        /// settings.
        /// </summary>
        public Appearance ActiveCellAppearance { get; set; } = new Appearance();
        public Appearance ActiveRowAppearance { get; set; } = new Appearance();
        public Appearance CardAreaAppearance { get; set; } = new Appearance();
        public Appearance CellAppearance { get; set; } = new Appearance();
        public Appearance GroupByRowAppearance { get; set; } = new Appearance();
        public Appearance HeaderAppearance { get; set; } = new Appearance();
        public Appearance RowAppearance { get; set; } = new Appearance();
        public Appearance TemplateAddRowAppearance { get; set; } = new Appearance();
        public AllowMultiCellOperation AllowMultiCellOperations { get; set; }
        public UIElementBorderStyle BorderStyleCell { get; set; }
        public UIElementBorderStyle BorderStyleRow { get; set; }
        public CellClickAction CellClickAction { get; set; }
        public int CellPadding { get; set; }
        public GroupByRowExpansionStyle GroupByRowExpansionStyle { get; set; }
        public GroupByRowInitialExpansionState GroupByRowInitialExpansionState { get; set; }
        public HeaderStyle HeaderStyle { get; set; }
        public TipStyle TipStyleScroll { get; set; }
    }

    public class UltraGridLayout
    {
        readonly UltraGrid grid;
        AutoFitStyle autoFit;
        Scrollbars scrollbars;
        internal UltraGridLayout(UltraGrid grid)
        {
            this.grid = grid;
            Override = new UltraGridOverride(grid);
            Bands = new BandsCollection(new UltraGridBand(grid));
            UIElement = new UIElement(null, Rectangle.Empty) { HitTest = grid.HitTestElement };
        }
        public UltraGridOverride Override { get; }
        public GroupByBox GroupByBox { get; } = new GroupByBox();
        public BandsCollection Bands { get; }
        public UIElement UIElement { get; }
        public AutoFitStyle AutoFitStyle { get => autoFit; set { autoFit = value; grid.ApplyColumnLayout(); } }
        public Scrollbars Scrollbars
        {
            get => scrollbars;
            set
            {
                scrollbars = value;
                grid.ScrollBars = value == Scrollbars.None ? ScrollBars.None : value == Scrollbars.Horizontal ? ScrollBars.Horizontal
                    : value == Scrollbars.Vertical ? ScrollBars.Vertical : ScrollBars.Both;
            }
        }
        public Appearance Appearance { get; set; } = new Appearance();
        public UIElementBorderStyle BorderStyle { get; set; }
        public DefaultableBoolean CaptionVisible { get; set; }
        public LoadStyle LoadStyle { get; set; }
        public int MaxColScrollRegions { get; set; }
        public int MaxRowScrollRegions { get; set; }
        public ScrollBounds ScrollBounds { get; set; }
        public ScrollStyle ScrollStyle { get; set; }
        /// <summary>
        /// ViewStyle and ViewStyleBand are only stored here, so no multi-band or OutlookGroupBy
        /// view ever appears. In the Infragistics grid, these settings change how bands and
        /// group-by rows are shown.
        /// </summary>
        public ViewStyle ViewStyle { get; set; }
        public ViewStyleBand ViewStyleBand { get; set; }

        /// Saves column order, visibility and widths (General) and the sorted columns (SortedColumns).
        public void SaveAsXml(string fileName, PropertyCategories categories) { using (var s = File.Create(fileName)) SaveAsXml(s, categories); }
        /// <summary>
        /// This stub writes only each column's key, hidden state, position and width, plus the sort
        /// list, in its own element layout. The Infragistics layout XML holds far more properties
        /// in a different format, so neither can read the other's files.
        /// </summary>
        public void SaveAsXml(Stream stream, PropertyCategories categories)
        {
            var band = Bands[0];
            var root = new XElement("Layout");
            if ((categories & PropertyCategories.General) != 0)
                foreach (var c in band.Columns)
                    root.Add(new XElement("Column", new XAttribute("Key", c.Key), new XAttribute("Hidden", c.Hidden),
                        new XAttribute("Position", c.Header.VisiblePosition), new XAttribute("Width", c.Width)));
            if ((categories & PropertyCategories.SortedColumns) != 0)
                foreach (var c in band.SortedColumns)
                    root.Add(new XElement("Sort", new XAttribute("Key", c.Key), new XAttribute("Descending", c.SortIndicator == SortIndicator.Descending),
                        new XAttribute("GroupBy", c.IsGroupByColumn)));
            root.Save(stream);
        }
        public void LoadFromXml(string fileName, PropertyCategories categories) { using (var s = File.OpenRead(fileName)) LoadFromXml(s, categories); }
        public void LoadFromXml(Stream stream, PropertyCategories categories)
        {
            var band = Bands[0];
            var root = XElement.Load(stream);
            if ((categories & PropertyCategories.General) != 0)
                foreach (var x in root.Elements("Column").OrderBy(x => (int)x.Attribute("Position")))
                {
                    var c = band.Columns[(string)x.Attribute("Key")];
                    if (c == null) continue;
                    c.Hidden = (bool)x.Attribute("Hidden");
                    c.Width = (int)x.Attribute("Width");
                    c.Header.VisiblePosition = (int)x.Attribute("Position");
                }
            if ((categories & PropertyCategories.SortedColumns) != 0)
            {
                band.SortedColumns.Clear();
                foreach (var x in root.Elements("Sort"))
                {
                    var c = band.Columns[(string)x.Attribute("Key")];
                    if (c != null) band.SortedColumns.Add(c, (bool)x.Attribute("Descending"), (bool)x.Attribute("GroupBy"));
                }
            }
            grid.ApplyColumnLayout();
        }
    }

    public class BandsCollection
    {
        readonly UltraGridBand band;
        internal BandsCollection(UltraGridBand band) { this.band = band; }
        /// <summary>
        /// There is always exactly one band in this stub, and any index other than 0 throws. The
        /// Infragistics grid can hold several bands for hierarchical data.
        /// </summary>
        public int Count => 1;
        public UltraGridBand this[int index] => index == 0 ? band : throw new ArgumentOutOfRangeException(nameof(index));
    }

    public class UltraGridBand
    {
        internal readonly UltraGrid Grid;
        internal UltraGridBand(UltraGrid grid)
        {
            Grid = grid;
            Columns = new ColumnsCollection();
            SortedColumns = new SortedColumnsCollection(this);
            ColumnFilters = new ColumnFiltersCollection(this);
        }
        public string Key { get; internal set; } = "";
        public int Index => 0;
        public ColumnsCollection Columns { get; }
        public SortedColumnsCollection SortedColumns { get; }
        public ColumnFiltersCollection ColumnFilters { get; }
        public int IndentationGroupByRow { get; set; }
    }

    public class ColumnsCollection : IEnumerable<UltraGridColumn>
    {
        internal readonly List<UltraGridColumn> List = new List<UltraGridColumn>();
        public int Count => List.Count;
        public UltraGridColumn this[int index] => List[index];
        public UltraGridColumn this[string key] => List.Find(c => c.Key == key);
        public IEnumerator<UltraGridColumn> GetEnumerator() => List.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// Group-by columns first, then the sort columns in the order they were added.
    public class SortedColumnsCollection : IEnumerable<UltraGridColumn>
    {
        readonly UltraGridBand band;
        internal readonly List<UltraGridColumn> List = new List<UltraGridColumn>();
        internal SortedColumnsCollection(UltraGridBand band) { this.band = band; }
        public int Count => List.Count;
        public UltraGridColumn this[int index] => List[index];
        public void Add(string key, bool descending, bool groupBy) => Add(band.Columns[key], descending, groupBy);
        public void Add(UltraGridColumn column, bool descending, bool groupBy)
        {
            List.Remove(column);
            column.IsGroupByColumn = groupBy;
            List.Insert(groupBy ? List.Count(c => c.IsGroupByColumn) : List.Count, column);
            column.SortIndicator = descending ? SortIndicator.Descending : SortIndicator.Ascending;
        }
        public void Clear() { foreach (var c in List.ToArray()) c.SortIndicator = SortIndicator.None; }
        internal void Changed() => band.Grid.InvalidateView();
        public IEnumerator<UltraGridColumn> GetEnumerator() => List.ToList().GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class ColumnHeader
    {
        internal int position;
        internal ColumnHeader(UltraGridColumn column) { Column = column; position = column.Index; }
        public UltraGridColumn Column { get; }
        public string Caption { get => Column.GridColumn.HeaderText; set => Column.GridColumn.HeaderText = value; }
        public int VisiblePosition { get => position; set => Column.Band.Grid.MoveColumn(Column, value); }
        public Appearance Appearance { get; set; } = new Appearance();
    }

    public class UltraGridColumn
    {
        internal readonly DataGridViewColumn GridColumn;
        internal readonly UltraWinDataSource.UltraDataColumn DataColumn;
        SortIndicator sort = SortIndicator.None;
        bool hidden;
        internal UltraGridColumn(UltraGridBand band, UltraWinDataSource.UltraDataColumn dataColumn, int index)
        {
            Band = band; DataColumn = dataColumn; Index = index; Key = dataColumn.Key; DataType = dataColumn.DataType;
            GridColumn = typeof(Image).IsAssignableFrom(DataType) || DataType == typeof(Icon)
                ? new DataGridViewImageColumn { DefaultCellStyle = { NullValue = null } } : (DataGridViewColumn)new DataGridViewTextBoxColumn();
            GridColumn.Name = Key; GridColumn.HeaderText = Key; GridColumn.SortMode = DataGridViewColumnSortMode.Programmatic; GridColumn.Tag = this;
            Header = new ColumnHeader(this);
        }
        public UltraGridBand Band { get; }
        public string Key { get; }
        public int Index { get; }
        public Type DataType { get; }
        public ColumnHeader Header { get; }
        public bool Hidden { get => hidden; set { hidden = value; GridColumn.Visible = !value; Band.Grid.ApplyColumnLayout(); } }
        public int Width { get => GridColumn.Width; set => GridColumn.Width = Math.Max(value, GridColumn.MinimumWidth); }
        public int MinWidth { get => GridColumn.MinimumWidth; set => GridColumn.MinimumWidth = Math.Max(2, value); }
        /// <summary>
        /// MaxWidth is stored but never applied to the column here. The Infragistics grid caps the
        /// column's width with it.
        /// </summary>
        public int MaxWidth { get; set; }
        public bool LockedWidth { get => GridColumn.Resizable == DataGridViewTriState.False; set => GridColumn.Resizable = value ? DataGridViewTriState.False : DataGridViewTriState.True; }
        public string Format { get => GridColumn.DefaultCellStyle.Format; set => GridColumn.DefaultCellStyle.Format = value; }
        public Appearance CellAppearance { get; set; } = new Appearance();
        /// <summary>
        /// CellClickAction is only stored, since the grid here is always read-only. In the
        /// Infragistics grid, Edit puts the clicked cell into edit mode.
        /// </summary>
        public CellClickAction CellClickAction { get; set; }
        public CellDisplayStyle CellDisplayStyle { get; set; }
        public ExcludeFromColumnChooser ExcludeFromColumnChooser { get; set; }
        public GroupByMode GroupByMode { get; set; }
        public DefaultableBoolean HiddenWhenGroupBy { get; set; }
        public IComparer SortComparer { get; set; }
        /// <summary>
        /// SortComparisonType is stored but not used by the sort here. In the Infragistics grid,
        /// CaseInsensitive makes text sorting ignore case.
        /// </summary>
        public SortComparisonType SortComparisonType { get; set; }
        public bool IsGroupByColumn { get; internal set; }
        /// Ascending or Descending puts the column among the band's sorted columns; None takes it out.
        public SortIndicator SortIndicator
        {
            get => sort;
            set
            {
                sort = value;
                var list = Band.SortedColumns.List;
                bool sorted = value == SortIndicator.Ascending || value == SortIndicator.Descending;
                if (sorted && !list.Contains(this)) list.Add(this);
                if (!sorted) { list.Remove(this); IsGroupByColumn = false; }
                Band.SortedColumns.Changed();
            }
        }
        public override string ToString() => string.IsNullOrEmpty(Header.Caption) ? Key : Header.Caption;
    }

    public class FilterCondition
    {
        public FilterCondition(FilterComparisionOperator op, object compareValue) { ComparisionOperator = op; CompareValue = compareValue; }
        public FilterComparisionOperator ComparisionOperator { get; }
        public object CompareValue { get; }
        internal static string Text(object v) => v == null || v is Image ? null : Convert.ToString(v, CultureInfo.CurrentCulture);
        internal bool Matches(object value)
        {
            switch (ComparisionOperator)
            {
                case FilterComparisionOperator.Contains:
                    var t = Text(value);
                    return t != null && t.IndexOf(Text(CompareValue) ?? "", StringComparison.CurrentCultureIgnoreCase) >= 0;
                default:
                    bool eq = Equals(value, CompareValue) || string.Equals(Text(value), Text(CompareValue), StringComparison.CurrentCultureIgnoreCase);
                    return ComparisionOperator == FilterComparisionOperator.Equals ? eq : !eq;
            }
        }
    }

    public class FilterConditionsCollection
    {
        readonly UltraGridBand band;
        internal readonly List<FilterCondition> List = new List<FilterCondition>();
        internal FilterConditionsCollection(UltraGridBand band) { this.band = band; }
        public int Count => List.Count;
        public FilterCondition Add(FilterComparisionOperator op, object compareValue)
        {
            var c = new FilterCondition(op, compareValue);
            List.Add(c);
            band.Grid.InvalidateView();
            return c;
        }
        public void Clear() { List.Clear(); band.Grid.InvalidateView(); }
    }

    public class ColumnFilter
    {
        internal ColumnFilter(UltraGridBand band, string key) { Band = band; Key = key; FilterConditions = new FilterConditionsCollection(band); }
        internal UltraGridBand Band { get; }
        internal string Key { get; }
        public UltraGridColumn Column => Band.Columns[Key];
        public FilterConditionsCollection FilterConditions { get; }
        public void ClearFilterConditions() => FilterConditions.Clear();
        internal bool Matches(UltraGridRow row)
        {
            var value = row.Cells[Column].Value;
            return FilterConditions.List.All(c => c.Matches(value));
        }
    }

    /// Per-column filters of a band, joined by LogicalOperator.
    public class ColumnFiltersCollection
    {
        readonly UltraGridBand band;
        readonly Dictionary<string, ColumnFilter> filters = new Dictionary<string, ColumnFilter>();
        FilterLogicalOperator op;
        internal ColumnFiltersCollection(UltraGridBand band) { this.band = band; }
        public FilterLogicalOperator LogicalOperator { get => op; set { op = value; band.Grid.InvalidateView(); } }
        public ColumnFilter this[string key]
        {
            get
            {
                if (!filters.TryGetValue(key, out var f)) filters[key] = f = new ColumnFilter(band, key);
                return f;
            }
        }
        public ColumnFilter this[int index] => this[band.Columns[index].Key];
        public void ClearAllFilters() { foreach (var f in filters.Values) f.FilterConditions.List.Clear(); band.Grid.InvalidateView(); }
        internal bool Matches(UltraGridRow row)
        {
            var active = filters.Values.Where(f => f.FilterConditions.Count > 0 && f.Column != null).ToList();
            if (active.Count == 0) return true;
            return op == FilterLogicalOperator.Or ? active.Any(f => f.Matches(row)) : active.All(f => f.Matches(row));
        }
    }

    public class UltraGridCell
    {
        internal UltraGridCell(UltraGridRow row, UltraGridColumn column) { Row = row; Column = column; }
        public UltraGridRow Row { get; }
        public UltraGridColumn Column { get; }
        public object Value => Row.Band.Grid.GetValue(Row, Column);
    }

    public class CellsCollection
    {
        readonly UltraGridRow row;
        internal CellsCollection(UltraGridRow row) { this.row = row; }
        public UltraGridCell this[UltraGridColumn column] => column == null ? throw new ArgumentException("No such column") : new UltraGridCell(row, column);
        public UltraGridCell this[string key] => this[row.Band.Columns[key]];
    }

    public class UltraGridRow
    {
        internal UltraGridRow(UltraGridBand band, int index) { Band = band; Index = index; Cells = new CellsCollection(this); }
        public UltraGridBand Band { get; }
        public int Index { get; }
        public CellsCollection Cells { get; }
        public bool IsDataRow => true;
        /// <summary>
        /// This stub never builds group-by rows, so this is always false, even for columns added
        /// with groupBy set. The Infragistics grid creates group-by rows when columns are grouped
        /// in the OutlookGroupBy view.
        /// </summary>
        public bool IsGroupByRow => false;
        public bool Activated => Band.Grid.ActiveRow == this;
        public void Activate() => Band.Grid.ActiveRow = this;
        public bool Selected { get => Band.Grid.IsRowSelected(this); set => Band.Grid.SelectRow(this, value); }
    }

    /// All rows of the band; the visible ones are those the filters keep, in sorted order.
    public class RowsCollection : IEnumerable<UltraGridRow>
    {
        readonly UltraGrid grid;
        internal RowsCollection(UltraGrid grid) { this.grid = grid; }
        public int Count => grid.AllRows.Count;
        public UltraGridRow this[int index] => grid.AllRows[index];
        public int FilteredInRowCount => grid.View.Count;
        public int VisibleRowCount => grid.View.Count;
        public ColumnFiltersCollection ColumnFilters => grid.DisplayLayout.Bands[0].ColumnFilters;
        public UltraGridRow[] GetAllNonGroupByRows() => grid.AllRows.ToArray();
        public UltraGridRow GetRowAtVisibleIndex(int index) { var v = grid.View; return index >= 0 && index < v.Count ? v[index] : null; }
        public IEnumerator<UltraGridRow> GetEnumerator() => grid.AllRows.ToList().GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class SelectedRowsCollection : IEnumerable<UltraGridRow>
    {
        readonly UltraGrid grid;
        internal SelectedRowsCollection(UltraGrid grid) { this.grid = grid; }
        List<UltraGridRow> Rows => grid.SelectedRowObjects();
        public int Count => grid.SelectedRows.Count;
        public UltraGridRow this[int index] => Rows[index];
        public void Add(UltraGridRow row) => grid.SelectRow(row, true);
        public void AddRange(UltraGridRow[] rows) { foreach (var r in rows) grid.SelectRow(r, true); }
        public void Clear() => grid.ClearSelection();
        public bool Contains(UltraGridRow row) => grid.IsRowSelected(row);
        public IEnumerator<UltraGridRow> GetEnumerator() => Rows.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class Selected
    {
        internal Selected(UltraGrid grid) { Rows = new SelectedRowsCollection(grid); }
        public SelectedRowsCollection Rows { get; }
    }

    public class RowScrollRegion
    {
        readonly UltraGrid grid;
        internal RowScrollRegion(UltraGrid grid) { this.grid = grid; }
        public void ScrollRowIntoView(UltraGridRow row) => grid.ScrollIntoView(row);
    }

    public class UltraGridColumnChooser : CheckedListBox
    {
        bool filling;
        public UltraGridColumnChooser() { CheckOnClick = true; IntegralHeight = false; }
        public UltraGrid SourceGrid { get; set; }
        public UltraGridBand CurrentBand { get; set; }
        public ColumnChooserStyle Style { get; set; }
        public MultipleBandSupport MultipleBandSupport { get; set; }
        internal void Populate()
        {
            var band = CurrentBand ?? SourceGrid?.DisplayLayout.Bands[0];
            if (band == null || IsDisposed) return;
            filling = true;
            Items.Clear();
            foreach (var c in band.Columns.OrderBy(c => c.Header.VisiblePosition))
                if (c.ExcludeFromColumnChooser != ExcludeFromColumnChooser.True && (Style != ColumnChooserStyle.HiddenColumnsOnly || c.Hidden))
                    Items.Add(c, !c.Hidden);
            filling = false;
        }
        protected override void OnItemCheck(ItemCheckEventArgs e)
        {
            base.OnItemCheck(e);
            if (filling) return;
            ((UltraGridColumn)Items[e.Index]).Hidden = e.NewValue != CheckState.Checked;
        }
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            Populate();
            if (SourceGrid != null) SourceGrid.ColumnLayoutChanged += OnLayoutChanged;
        }
        void OnLayoutChanged(object sender, EventArgs e) { if (!filling && IsHandleCreated) BeginInvoke((Action)Populate); }
        protected override void Dispose(bool disposing)
        {
            if (SourceGrid != null) SourceGrid.ColumnLayoutChanged -= OnLayoutChanged;
            base.Dispose(disposing);
        }
    }

    public class ColumnChooserDialog : Form
    {
        public ColumnChooserDialog()
        {
            Text = "Column Chooser";
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            ShowInTaskbar = false;
            Size = new Size(220, 300);
            Controls.Add(ColumnChooserControl = new UltraGridColumnChooser { Dock = DockStyle.Fill });
        }
        public UltraGridColumnChooser ColumnChooserControl { get; }
    }
}
