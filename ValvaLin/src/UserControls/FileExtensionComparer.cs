/*
 * Orders grid cells by the "FileExtension" value in each cell's row, not by the cells' own values.
 */
using System;
using System.Collections;

namespace ValvaLin.UserControls
{
    public class FileExtensionComparer : IComparer
    {

        public FileExtensionComparer() { }

        // the IComparer function
        public int Compare(Object x, Object y)
        {
            // Arguments that are not grid cells throw InvalidCastException.
            Infragistics.Win.UltraWinGrid.UltraGridCell cellX = (Infragistics.Win.UltraWinGrid.UltraGridCell)x;
            Infragistics.Win.UltraWinGrid.UltraGridCell cellY = (Infragistics.Win.UltraWinGrid.UltraGridCell)y;
            // The comparison is culture-sensitive, and a null extension sorts before any string.
            return String.Compare((String)(cellX.Row.Cells["FileExtension"].Value), (String)(cellY.Row.Cells["FileExtension"].Value));
        }
    }
}
