// Stand-in for the Infragistics controls: UltraDataSource, a component whose rows are filled on demand through CellDataRequested.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

namespace Infragistics.Win.UltraWinDataSource
{
    public delegate void CellDataRequestedEventHandler(object sender, CellDataRequestedEventArgs e);

    public class CellDataRequestedEventArgs : EventArgs
    {
        internal CellDataRequestedEventArgs(UltraDataRow row, UltraDataColumn column) { Row = row; Column = column; }
        public UltraDataRow Row { get; }
        public UltraDataColumn Column { get; }
        public object Data { get; set; }
        public bool CacheData { get; set; } = true;
    }

    public class UltraDataColumn
    {
        internal UltraDataColumn(string key, Type type, int index) { Key = key; DataType = type; Index = index; }
        public string Key { get; }
        public Type DataType { get; set; }
        public int Index { get; }
    }

    public class UltraDataColumnsCollection : IEnumerable<UltraDataColumn>
    {
        readonly List<UltraDataColumn> list = new List<UltraDataColumn>();
        readonly UltraDataSource owner;
        internal UltraDataColumnsCollection(UltraDataSource owner) { this.owner = owner; }
        public UltraDataColumn Add(string key, Type dataType)
        {
            var c = new UltraDataColumn(key, dataType, list.Count);
            list.Add(c);
            owner.RaiseReset();
            return c;
        }
        public int Count => list.Count;
        public IEnumerator<UltraDataColumn> GetEnumerator() => list.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class UltraDataBand
    {
        internal UltraDataBand(UltraDataSource owner) { Columns = new UltraDataColumnsCollection(owner); }
        public string Key { get; set; } = "Band 0";
        public UltraDataColumnsCollection Columns { get; }
    }

    /// <summary>
    /// This stub row holds only its index, so every value comes through CellDataRequested, whereas
    /// an Infragistics UltraDataRow can also store its own cell values.
    /// </summary>
    public class UltraDataRow
    {
        internal UltraDataRow(int index) { Index = index; }
        public int Index { get; }
    }

    public class UltraDataRowsCollection
    {
        readonly List<UltraDataRow> list = new List<UltraDataRow>();
        readonly UltraDataSource owner;
        internal UltraDataRowsCollection(UltraDataSource owner) { this.owner = owner; }
        public void SetCount(int count)
        {
            if (list.Count > count) list.RemoveRange(count, list.Count - count);
            while (list.Count < count) list.Add(new UltraDataRow(list.Count));
            owner.RaiseReset();
        }
        public void Clear() => SetCount(0);
        public int Count => list.Count;
        public UltraDataRow this[int index] => list[index];
    }

    public class UltraDataSource : Component
    {
        readonly Dictionary<long, object> cache = new Dictionary<long, object>();
        int suspended;
        bool pending;

        public UltraDataSource() { Band = new UltraDataBand(this); Rows = new UltraDataRowsCollection(this); }

        public UltraDataBand Band { get; }
        public UltraDataRowsCollection Rows { get; }
        /// <summary>
        /// Only stored in this stub, which has no editing path, whereas the Infragistics data
        /// source uses it to refuse edits from bound controls.
        /// </summary>
        public bool ReadOnly { get; set; }
        public event CellDataRequestedEventHandler CellDataRequested;
        /// Raised (to bound grids) when rows or columns change.
        internal event EventHandler Reset;

        public void SuspendBindingNotifications() => suspended++;
        public void ResumeBindingNotifications()
        {
            if (suspended > 0 && --suspended == 0 && pending) RaiseReset();
        }

        internal void RaiseReset()
        {
            lock (cache) cache.Clear();
            if (suspended > 0) { pending = true; return; }
            pending = false;
            Reset?.Invoke(this, EventArgs.Empty);
        }

        /// The value of one cell, asked of the owner through CellDataRequested unless cached.
        internal object GetValue(int row, UltraDataColumn column)
        {
            if (row < 0 || row >= Rows.Count || column == null) return null;
            long key = (long)row * 4096 + column.Index;
            lock (cache) if (cache.TryGetValue(key, out var v)) return v;
            var e = new CellDataRequestedEventArgs(Rows[row], column);
            CellDataRequested?.Invoke(this, e);
            if (e.CacheData) lock (cache) cache[key] = e.Data;
            return e.Data;
        }

        protected override void Dispose(bool disposing)
        {
            Reset = null;
            base.Dispose(disposing);
        }
    }
}
