/*
 * Orders Infragistics grid cells by values read from other cells in the same row, so a column can
 * sort by row data rather than its own text. Document types sort by extension ignoring case;
 * version labels group by series ordinally, then by previous-version count.
 */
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
            // Either argument that is not an UltraGridCell throws InvalidCastException here.
            var firstItem = (UltraGridCell)x;
            var secondItem = (UltraGridCell)y;
            // A non-string value becomes null, and string.Compare ranks null below any string.
            var secondExtension = secondItem.Row.Cells["Extension"].Value as string;
            var firstExtension = firstItem.Row.Cells["Extension"].Value as string;

            // Orders x against y ascending, ignoring case.
            return string.Compare(firstExtension, secondExtension, true, CultureInfo.CurrentCulture);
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
            // The unboxing cast throws if the cell holds null, DBNull or a non-int.
            var secondVersions = (int)secondItem.Row.Cells["NumOfPreviousVersions"].Value;
            var firstVersions = (int)firstItem.Row.Cells["NumOfPreviousVersions"].Value;
            var secondSeries = secondItem.Row.Cells["SeriesId"].Value as string;
            var firstSeries = firstItem.Row.Cells["SeriesId"].Value as string;

            // Strings compare by value, so rows in one series fall through; counts 2 and 5 then
            // give a negative result, putting fewer previous versions first.
            if (secondSeries != firstSeries)
            {
                return string.Compare(firstSeries, secondSeries, StringComparison.Ordinal);
            }
            return firstVersions.CompareTo(secondVersions);
        }
    }
}
