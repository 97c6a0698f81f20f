// Stand-in for the Infragistics controls: UltraGrid, a virtual-mode DataGridView showing the rows of an UltraDataSource.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinDataSource;

namespace Infragistics.Win.UltraWinGrid
{
    public class UltraGrid : DataGridView
    {
        readonly object viewLock = new object();
        UltraDataSource source;
        object dataSource;
        internal List<UltraGridRow> AllRows = new List<UltraGridRow>();
        List<UltraGridRow> view = new List<UltraGridRow>();        // filtered and sorted, as last computed
        List<UltraGridRow> shown = new List<UltraGridRow>();       // what the DataGridView displays
        Dictionary<UltraGridRow, int> shownIndex = new Dictionary<UltraGridRow, int>();
        bool dirty, applyPending, dropSelection;
        int quiet, syncing;
        UltraGridRow lastActive;
        Point? dragStart;
        int dragRow = -1;
        bool deferredClick;

        public UltraGrid()
        {
            // Cells here are always read-only and users can't add or delete rows. The Infragistics
            // grid, by contrast, lets cells be edited by default.
            VirtualMode = true; ReadOnly = true; AutoGenerateColumns = false;
            AllowUserToAddRows = false; AllowUserToDeleteRows = false; AllowUserToResizeRows = false; AllowUserToOrderColumns = true;
            SelectionMode = DataGridViewSelectionMode.FullRowSelect; MultiSelect = true; RowHeadersVisible = false;
            BackgroundColor = SystemColors.Window;
            DisplayLayout = new UltraGridLayout(this);
            Rows = new RowsCollection(this);
            Selected = new Selected(this);
            ActiveRowScrollRegion = new RowScrollRegion(this);
        }

        public UltraGridLayout DisplayLayout { get; }
        public new RowsCollection Rows { get; }
        public Selected Selected { get; }
        public RowScrollRegion ActiveRowScrollRegion { get; }

        public event InitializeLayoutEventHandler InitializeLayout;
        public event EventHandler AfterRowActivate;
        public event AfterSelectChangeEventHandler AfterSelectChange;
        public event BandEventHandler AfterSortChange;
        public event AfterColPosChangedEventHandler AfterColPosChanged;
        public event DoubleClickRowEventHandler DoubleClickRow;
        public event CancelEventHandler SelectionDrag;
        internal event EventHandler ColumnLayoutChanged;

        UltraGridBand Band => DisplayLayout.Bands[0];

        /// An UltraDataSource; its columns become the band's columns and its rows the grid's rows.
        public new object DataSource
        {
            get => dataSource;
            set
            {
                if (ReferenceEquals(value, dataSource)) { OnSourceReset(this, EventArgs.Empty); return; }
                if (source != null) source.Reset -= OnSourceReset;
                dataSource = value;
                source = value as UltraDataSource;
                // Only an UltraDataSource is accepted in this stub, and any other non-null value
                // throws NotSupportedException. The Infragistics grid also binds to sources such
                // as a DataTable, a DataSet or a list.
                if (value != null && source == null) throw new NotSupportedException("This grid binds to an UltraDataSource only.");
                Rebind();
                if (source != null) source.Reset += OnSourceReset;
            }
        }

        void Rebind()
        {
            syncing++;
            base.Rows.Clear();
            Columns.Clear();
            Band.Columns.List.Clear();
            Band.SortedColumns.List.Clear();
            Band.Key = source?.Band.Key ?? "";
            if (source != null)
                foreach (var dc in source.Band.Columns)
                {
                    var c = new UltraGridColumn(Band, dc, Band.Columns.Count);
                    Band.Columns.List.Add(c);
                    Columns.Add(c.GridColumn);
                }
            syncing--;
            RebuildRows();
            InitializeLayout?.Invoke(this, new InitializeLayoutEventArgs(DisplayLayout));
            ApplyColumnLayout();
            dirty = true;
            EnsureView();
        }

        void OnSourceReset(object sender, EventArgs e)
        {
            if (InvokeRequired) { if (IsHandleCreated) BeginInvoke((EventHandler)OnSourceReset, sender, e); return; }
            if (source != null && source.Band.Columns.Count != Band.Columns.Count) { Rebind(); return; }
            RebuildRows();
            dirty = true;
            EnsureView();
        }

        void RebuildRows()
        {
            int n = source?.Rows.Count ?? 0;
            lock (viewLock)
            {
                var rows = new List<UltraGridRow>(n);
                for (int i = 0; i < n; i++) rows.Add(new UltraGridRow(Band, i));
                AllRows = rows;
                dropSelection = true;
            }
        }

        internal object GetValue(UltraGridRow row, UltraGridColumn column) => source?.GetValue(row.Index, column.DataColumn);

        internal List<UltraGridRow> View { get { EnsureView(); return view; } }

        /// Marks the rows to be filtered and sorted again, at the latest when the UI is idle.
        internal void InvalidateView()
        {
            dirty = true;
            if (!IsHandleCreated || applyPending) return;
            applyPending = true;
            BeginInvoke((Action)(() => { applyPending = false; EnsureView(); }));
        }

        internal void EnsureView()
        {
            lock (viewLock)
            {
                if (!dirty) return;
                dirty = false;
                view = ComputeView();
            }
            if (!InvokeRequired) ApplyView();
            else if (IsHandleCreated) BeginInvoke((Action)ApplyView);
        }

        List<UltraGridRow> ComputeView()
        {
            var rows = AllRows.Where(r => Band.ColumnFilters.Matches(r)).ToList();
            var sorts = Band.SortedColumns.List.ToArray();
            if (sorts.Length == 0 || rows.Count < 2) return rows;
            var keys = rows.ToDictionary(r => r, r => sorts.Select(c => c.SortComparer == null ? r.Cells[c].Value : null).ToArray());
            rows.Sort((a, b) =>
            {
                for (int i = 0; i < sorts.Length; i++)
                {
                    var c = sorts[i];
                    int d = c.SortComparer != null ? c.SortComparer.Compare(a.Cells[c], b.Cells[c]) : CompareValues(keys[a][i], keys[b][i]);
                    if (d != 0) return c.SortIndicator == SortIndicator.Descending ? -d : d;
                }
                return a.Index.CompareTo(b.Index);
            });
            return rows;
        }

        static int CompareValues(object x, object y)
        {
            if (x == null || x is DBNull) return y == null || y is DBNull ? 0 : -1;
            if (y == null || y is DBNull) return 1;
            if (x.GetType() == y.GetType() && x is IComparable cx) return cx.CompareTo(y);
            return string.Compare(FilterCondition.Text(x), FilterCondition.Text(y), StringComparison.CurrentCulture);
        }

        /// Shows the computed rows, keeping the selected and active rows unless the data was reset.
        void ApplyView()
        {
            List<UltraGridRow> next;
            bool drop;
            lock (viewLock) { next = view; drop = dropSelection; dropSelection = false; }
            if (ReferenceEquals(next, shown) && !drop) return;
            var selected = drop ? new List<UltraGridRow>() : SelectedRowObjects();
            var active = drop ? null : ActiveRow;
            quiet++;
            try
            {
                shown = next;
                shownIndex = new Dictionary<UltraGridRow, int>();
                for (int i = 0; i < shown.Count; i++) shownIndex[shown[i]] = i;
                base.Rows.Clear();
                if (Columns.Count > 0) RowCount = shown.Count;
                if (active != null && shownIndex.ContainsKey(active)) ActiveRow = active;
                else CurrentCell = null;
                ClearSelection();
                foreach (var r in selected) SelectRow(r, true);
                foreach (var c in Band.Columns)
                    c.GridColumn.HeaderCell.SortGlyphDirection = c.SortIndicator == SortIndicator.Ascending ? SortOrder.Ascending
                        : c.SortIndicator == SortIndicator.Descending ? SortOrder.Descending : SortOrder.None;
            }
            finally { quiet--; }
            Invalidate();
            CheckActiveRowChanged();
        }

        protected override void OnCellValueNeeded(DataGridViewCellValueEventArgs e)
        {
            if (e.RowIndex >= 0 && e.RowIndex < shown.Count && Columns[e.ColumnIndex].Tag is UltraGridColumn c)
                e.Value = GetValue(shown[e.RowIndex], c) ?? (Columns[e.ColumnIndex] is DataGridViewImageColumn ? Blank : null);
            base.OnCellValueNeeded(e);
        }

        /// Draws the header image (centred when there is no caption) and a column's CellAppearance image before the cell text.
        protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
        {
            base.OnCellPainting(e);
            if (e.Handled || e.ColumnIndex < 0 || !(Columns[e.ColumnIndex].Tag is UltraGridColumn c) || Columns[e.ColumnIndex] is DataGridViewImageColumn && e.RowIndex >= 0) return;
            if (!((e.RowIndex < 0 ? c.Header.Appearance.Image : c.CellAppearance.Image) is Image img)) return;
            var b = e.CellBounds;
            bool centre = e.RowIndex < 0 && string.IsNullOrEmpty(c.Header.Caption);
            bool sel = (e.State & DataGridViewElementStates.Selected) != 0;
            if (e.RowIndex < 0) e.PaintBackground(e.ClipBounds, false);
            else
            {
                using (var brush = new SolidBrush(sel ? e.CellStyle.SelectionBackColor : e.CellStyle.BackColor)) e.Graphics.FillRectangle(brush, b);
                e.Paint(e.ClipBounds, DataGridViewPaintParts.Border);
            }
            int w = Math.Min(img.Width, b.Height - 2), x = centre ? b.X + (b.Width - w) / 2 : b.X + 2;
            e.Graphics.DrawImage(img, x, b.Y + (b.Height - w) / 2, w, w);
            var text = e.FormattedValue as string;
            if (!centre && !string.IsNullOrEmpty(text))
                TextRenderer.DrawText(e.Graphics, text, e.CellStyle.Font, new Rectangle(x + w + 3, b.Y, b.Width - w - 5, b.Height),
                    sel ? e.CellStyle.SelectionForeColor : e.CellStyle.ForeColor,
                    TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
            e.Handled = true;
        }

        protected override void OnDataError(bool displayErrorDialogIfNoHandler, DataGridViewDataErrorEventArgs e) => e.ThrowException = false;

        static readonly Bitmap Blank = new Bitmap(1, 1);

        int IndexOf(UltraGridRow row) => row != null && shownIndex.TryGetValue(row, out var i) ? i : -1;

        public UltraGridRow ActiveRow
        {
            get { int i = CurrentCellAddress.Y; return i >= 0 && i < shown.Count ? shown[i] : null; }
            set
            {
                EnsureView();
                int i = IndexOf(value);
                var col = Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).FirstOrDefault();
                if (value == null || col == null) CurrentCell = null;
                else if (i >= 0) CurrentCell = base.Rows[i].Cells[col.Index];
                CheckActiveRowChanged();
            }
        }

        internal bool IsRowSelected(UltraGridRow row)
        {
            int i = IndexOf(row);
            return i >= 0 && (base.Rows.GetRowState(i) & DataGridViewElementStates.Selected) != 0;
        }

        internal void SelectRow(UltraGridRow row, bool selected)
        {
            EnsureView();
            int i = IndexOf(row);
            if (i >= 0) base.Rows[i].Selected = selected;
        }

        internal List<UltraGridRow> SelectedRowObjects() =>
            SelectedRows.Cast<DataGridViewRow>().Select(r => r.Index).Where(i => i >= 0 && i < shown.Count).OrderBy(i => i).Select(i => shown[i]).ToList();

        internal void ScrollIntoView(UltraGridRow row)
        {
            int i = IndexOf(row);
            if (i >= 0 && !base.Rows[i].Displayed) FirstDisplayedScrollingRowIndex = i;
        }

        void CheckActiveRowChanged()
        {
            var a = ActiveRow;
            if (quiet > 0 || a == lastActive) return;
            lastActive = a;
            if (a != null) AfterRowActivate?.Invoke(this, EventArgs.Empty);
        }

        protected override void OnCurrentCellChanged(EventArgs e) { base.OnCurrentCellChanged(e); CheckActiveRowChanged(); }

        protected override void OnSelectionChanged(EventArgs e)
        {
            base.OnSelectionChanged(e);
            if (quiet == 0) AfterSelectChange?.Invoke(this, new AfterSelectChangeEventArgs(typeof(UltraGridRow)));
        }

        protected override void OnCellDoubleClick(DataGridViewCellEventArgs e)
        {
            base.OnCellDoubleClick(e);
            if (e.RowIndex >= 0 && e.RowIndex < shown.Count) DoubleClickRow?.Invoke(this, new DoubleClickRowEventArgs(shown[e.RowIndex]));
        }

        /// Header click sorts by the column (toggling its direction); with SortMulti and Ctrl it adds to the sort.
        protected override void OnColumnHeaderMouseClick(DataGridViewCellMouseEventArgs e)
        {
            base.OnColumnHeaderMouseClick(e);
            if (e.Button != MouseButtons.Left || !(Columns[e.ColumnIndex].Tag is UltraGridColumn col)) return;
            if (DisplayLayout.Override.HeaderClickAction == HeaderClickAction.Select) return;
            var next = col.SortIndicator == SortIndicator.Ascending ? SortIndicator.Descending : SortIndicator.Ascending;
            bool multi = DisplayLayout.Override.HeaderClickAction == HeaderClickAction.SortMulti && (ModifierKeys & Keys.Control) != 0;
            if (!multi)
                foreach (var c in Band.SortedColumns.List.ToArray())
                    if (c != col && !c.IsGroupByColumn) c.SortIndicator = SortIndicator.None;
            col.SortIndicator = next;
            EnsureView();
            AfterSortChange?.Invoke(this, new BandEventArgs(Band));
        }

        /// Moves a column to a visible position, shifting the others.
        internal void MoveColumn(UltraGridColumn column, int position)
        {
            var cols = Band.Columns.OrderBy(c => c.Header.position).ThenBy(c => c.Index).ToList();
            cols.Remove(column);
            cols.Insert(Math.Max(0, Math.Min(position, cols.Count)), column);
            for (int i = 0; i < cols.Count; i++) cols[i].Header.position = i;
            ApplyColumnLayout();
        }

        /// Orders columns by VisiblePosition (ties by index) and stretches the last one when ExtendLastColumn.
        internal void ApplyColumnLayout()
        {
            if (syncing > 0) return;
            syncing++;
            try
            {
                var cols = Band.Columns.OrderBy(c => c.Header.position).ThenBy(c => c.Index).ToList();
                for (int i = 0; i < cols.Count; i++) cols[i].GridColumn.DisplayIndex = i;
                if (cols.Where((c, i) => c.GridColumn.DisplayIndex != i).Any())     // Mono renumbers on each set: move each to the end in turn
                    foreach (var c in cols) c.GridColumn.DisplayIndex = cols.Count;
                var last = cols.LastOrDefault(c => !c.Hidden);
                foreach (var c in cols)
                    c.GridColumn.AutoSizeMode = c == last && DisplayLayout.AutoFitStyle == AutoFitStyle.ExtendLastColumn
                        ? DataGridViewAutoSizeColumnMode.Fill : DataGridViewAutoSizeColumnMode.NotSet;
            }
            finally { syncing--; }
            ColumnLayoutChanged?.Invoke(this, EventArgs.Empty);
        }

        protected override void OnColumnDisplayIndexChanged(DataGridViewColumnEventArgs e)
        {
            base.OnColumnDisplayIndexChanged(e);
            if (syncing > 0) return;
            foreach (var c in Band.Columns) c.Header.position = c.GridColumn.DisplayIndex;
            if (e.Column.Tag is UltraGridColumn col) AfterColPosChanged?.Invoke(this, new AfterColPosChangedEventArgs(new[] { col.Header }));
        }

        internal UIElement HitTestElement(Point p)
        {
            var root = DisplayLayout.UIElement;
            root.Rect = ClientRectangle;
            var h = HitTest(p.X, p.Y);
            if (h.ColumnIndex < 0 || !(Columns[h.ColumnIndex].Tag is UltraGridColumn col)) return root;
            if (h.Type == DataGridViewHitTestType.ColumnHeader)
                return new UIElement(root, GetCellDisplayRectangle(h.ColumnIndex, -1, false), col.Header, col);
            if (h.Type == DataGridViewHitTestType.Cell && h.RowIndex >= 0 && h.RowIndex < shown.Count)
            {
                var row = shown[h.RowIndex];
                return new UIElement(root, GetCellDisplayRectangle(h.ColumnIndex, h.RowIndex, false), row.Cells[col], row, col);
            }
            return root;
        }

        // Pressing on a selected row and moving raises SelectionDrag with the selection kept; a right press on it keeps the selection.
        protected override void OnMouseDown(MouseEventArgs e)
        {
            dragStart = null; deferredClick = false;
            var h = HitTest(e.X, e.Y);
            bool onSelected = h.Type == DataGridViewHitTestType.Cell && h.RowIndex >= 0 && IsRowSelected(shown[h.RowIndex]);
            if (e.Button == MouseButtons.Right && onSelected) { Focus(); return; }
            if (e.Button == MouseButtons.Left && onSelected)
            {
                dragStart = e.Location; dragRow = h.RowIndex;
                if (ModifierKeys == Keys.None && SelectedRows.Count > 1) { deferredClick = true; Focus(); return; }
            }
            base.OnMouseDown(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (dragStart is Point s && e.Button == MouseButtons.Left &&
                (Math.Abs(e.X - s.X) > SystemInformation.DragSize.Width / 2 || Math.Abs(e.Y - s.Y) > SystemInformation.DragSize.Height / 2))
            {
                dragStart = null; deferredClick = false;
                SelectionDrag?.Invoke(this, new CancelEventArgs());
                return;
            }
            base.OnMouseMove(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (deferredClick && dragRow < shown.Count)
            {
                var row = shown[dragRow];
                ActiveRow = row;
                ClearSelection();
                SelectRow(row, true);
            }
            deferredClick = false; dragStart = null;
            base.OnMouseUp(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && source != null) source.Reset -= OnSourceReset;
            base.Dispose(disposing);
        }
    }
}
