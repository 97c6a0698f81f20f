using System;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;

namespace ValvaLin.UserControls
{
    /// <summary>
    /// Type-ahead for a grid: letters typed within a second of each other form a prefix, and the
    /// first data row whose key cell starts with it (ignoring case) is selected and scrolled into
    /// view. The key column is the first sorted column, or else the first visible one.
    /// </summary>
    public class WinGridKeyboardSearchHelper
    {
        private readonly UltraGrid _grid;
        private string _typed = "";
        private DateTime _lastKey = DateTime.MinValue;

        public WinGridKeyboardSearchHelper(UltraGrid grid)
        {
            _grid = grid;
            _grid.KeyPress += OnKeyPress;
        }

        private void OnKeyPress(object sender, KeyPressEventArgs e)
        {
            if (char.IsControl(e.KeyChar)) return;
            var now = DateTime.UtcNow;
            _typed = (now - _lastKey).TotalSeconds > 1 ? e.KeyChar.ToString() : _typed + e.KeyChar;
            _lastKey = now;
            if (_grid.Rows.Count == 0) return;
            var key = KeyColumn();
            if (key == null) return;
            var row = _grid.Rows.GetAllNonGroupByRows().FirstOrDefault(r =>
                Convert.ToString(r.Cells[key].Value).StartsWith(_typed, StringComparison.CurrentCultureIgnoreCase));
            if (row == null) return;
            _grid.Selected.Rows.Clear();
            _grid.ActiveRow = row;
            _grid.Selected.Rows.Add(row);
            _grid.ActiveRowScrollRegion.ScrollRowIntoView(row);
            e.Handled = true;
        }

        private string KeyColumn()
        {
            var band = _grid.DisplayLayout.Bands[0];
            foreach (UltraGridColumn column in band.SortedColumns)
                if (!column.Hidden) return column.Key;
            return band.Columns.Cast<UltraGridColumn>().Where(c => !c.Hidden)
                .OrderBy(c => c.Header.VisiblePosition).Select(c => c.Key).FirstOrDefault();
        }
    }
}
