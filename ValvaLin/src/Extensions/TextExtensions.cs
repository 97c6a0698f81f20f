using System;
using System.Linq;

namespace ValvaLin.Extensions
{
    public static class TextExtensions
    {
        /// <summary>Case-insensitive Contains; false when either string is null.</summary>
        public static bool ContainsNoCase(this string text, string value)
        {
            return text != null && value != null && text.IndexOf(value, StringComparison.OrdinalIgnoreCase) >= 0;
        }

        /// <summary>
        /// Turns a menu label into a feature name for usage tracking: accelerator ampersands and
        /// every character other than letters and digits are dropped, so "&amp;Add to Favourites..."
        /// becomes "AddtoFavourites".
        /// </summary>
        public static string SanitizeLabelToFeatureName(this string label)
        {
            return label == null ? string.Empty : new string(label.Where(char.IsLetterOrDigit).ToArray());
        }
    }
}
