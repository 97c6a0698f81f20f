/*
 * Turns a byte count into display text: it divides by 1024 until the value drops below 1024 or the
 * unit reaches TB, then formats it in the current culture.
 */
using System.Globalization;

namespace Garnero.Client.Common.Util
{
    public static class ByteFormatting
    {
        private static readonly string[] Units = { "bytes", "KB", "MB", "GB", "TB" };

        /// <summary>A size for display: 512 gives "512 bytes", 1536 gives "1.5 KB", 1048576 gives "1 MB".</summary>
        public static string FormatBytes(this long bytes)
        {
            double size = bytes;
            var unit = 0;
            // Negative counts skip the loop and print as bytes; 1126 gives 1.0996 KB, which shows
            // as 1.1.
            while (size >= 1024 && unit < Units.Length - 1)
            {
                size /= 1024;
                unit++;
            }
            return unit == 0
                ? string.Format(CultureInfo.CurrentCulture, "{0} {1}", bytes, Units[0])
                : string.Format(CultureInfo.CurrentCulture, "{0:0.#} {1}", size, Units[unit]);
        }
    }
}
