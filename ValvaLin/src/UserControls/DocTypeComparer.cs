using System;
using System.Collections;
using System.Globalization;
using Infragistics.Win.UltraWinGrid;

namespace ValvaLin.UserControls
{
    /// <summary>
    ///     The method for sorting document type correctly.
    /// </summary>
    public class DocTypeComparer : IComparer
    {
        public int Compare(object x, object y)
        {
            var firstItem = (UltraGridCell)x;
            var secondItem = (UltraGridCell)y;
            // Reads the row's Extension cell, not the sorted cell's own value; a non-string value
            // becomes null and sorts before any text.
            var first = secondItem.Row.Cells["Extension"].Value as string;
            var second = firstItem.Row.Cells["Extension"].Value as string;

            // The swapped names cancel out, so this orders x against y ascending, ignoring case.
            return string.Compare(second, first, true, CultureInfo.CurrentCulture);
        }
    }

    /// <summary>
    ///     The method for sorting version label correctly.
    /// </summary>
    public class VersionLabelComparer : IComparer
    {
        public int Compare(object x, object y)
        {
            var firstItem = (UltraGridCell)x;
            var secondItem = (UltraGridCell)y;
            // Throws if the cell is null or not a boxed int.
            var num1 = (int)secondItem.Row.Cells["NumOfPreviousVersions"].Value;
            var num2 = (int)firstItem.Row.Cells["NumOfPreviousVersions"].Value;
            var str1 = secondItem.Row.Cells["SeriesId"].Value as string;
            var str2 = firstItem.Row.Cells["SeriesId"].Value as string;

            if (str1 != str2)
            {
                // Groups rows by SeriesId ordinally; within a series, fewer previous versions come
                // first.
                return string.Compare(str2, str1, StringComparison.Ordinal);
            }
            return num2.CompareTo(num1);
        }
    }
}
