using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;

namespace Garnero.Client.Common.Image
{
    /// <summary>
    /// The icon shown for a file or a file extension, small (16x16) or large (32x32). A file that
    /// exists gets its associated icon; an extension alone, or a failure, gets the generic
    /// document icon. Icons are cached by extension and size.
    /// </summary>
    public static class ShellIcon
    {
        private static readonly Dictionary<string, Icon> Cache = new Dictionary<string, Icon>(StringComparer.OrdinalIgnoreCase);

        public static Icon GetSmallIcon(string fileName)
        {
            return GetIcon(fileName, 16);
        }

        public static Icon GetLargeIcon(string fileName)
        {
            return GetIcon(fileName, 32);
        }

        private static Icon GetIcon(string fileName, int size)
        {
            var extension = string.IsNullOrEmpty(fileName) ? string.Empty
                : fileName.StartsWith(".") ? fileName : Path.GetExtension(fileName);
            var key = extension + "|" + size;
            lock (Cache)
            {
                if (Cache.TryGetValue(key, out var cached))
                {
                    return cached;
                }

                Icon icon = null;
                try
                {
                    if (!string.IsNullOrEmpty(fileName) && File.Exists(fileName))
                    {
                        icon = Icon.ExtractAssociatedIcon(fileName);
                    }
                }
                catch (Exception)
                {
                    icon = null;
                }

                using (var bitmap = new Bitmap((icon ?? SystemIcons.WinLogo).ToBitmap(), size, size))
                {
                    icon = Icon.FromHandle(bitmap.GetHicon());
                }
                Cache[key] = icon;
                return icon;
            }
        }
    }
}
