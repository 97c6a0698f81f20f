/*
 * GetHwndByClass first finds Outlook's main window through GetOutlookHandle, then walks its
 * descendant windows and compares their class names. GetColorScheme first reads the Office theme
 * from the registry and falls back to the Windows visual-style colour name when no Office value is
 * found. The class holds no state between calls.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using Microsoft.Win32;

namespace OutlookExtender
{
    /// <summary>
    /// Finds Outlook's windows by caption and class name, and the colour scheme NavPanel paints with.
    /// </summary>
    public static class Support
    {
        /// <summary>
        /// EnumChildWindows calls this once per child window; returning false stops the
        /// enumeration.
        /// </summary>
        private delegate bool EnumWindowsProc(IntPtr hWnd, IntPtr lParam);

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern IntPtr FindWindow(
            string lpClassName,
            string lpWindowName
        );

        [DllImport("user32.dll")]
        private static extern bool EnumChildWindows(
            IntPtr hWndParent,
            EnumWindowsProc lpEnumFunc,
            IntPtr lParam
        );

        /// <summary>
        /// Writes at most nMaxCount characters, including the terminating null, into the buffer.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern int GetClassName(
            IntPtr hWnd,
            StringBuilder lpClassName,
            int nMaxCount
        );

        /// <summary>
        /// Returns 0 (S_OK) on success and fills the three buffers; the counts are in characters.
        /// </summary>
        [DllImport("uxtheme.dll", CharSet = CharSet.Unicode)]
        private static extern int GetCurrentThemeName(
            StringBuilder pszThemeFileName, int dwMaxNameChars,
            StringBuilder pszColorBuff, int cchMaxColorChars,
            StringBuilder pszSizeBuff, int cchMaxSizeChars
        );

        /// -------------------------------------------------------------------
        /// The Outlook main window (class rctrl_renwnd32) with this caption
        /// -------------------------------------------------------------------
        public static IntPtr GetOutlookHandle(string OutlookCaption)
        {
            return FindWindow("rctrl_renwnd32", OutlookCaption);
        }

        /// -------------------------------------------------------------------
        /// The first descendant of the Outlook window whose class is className
        /// -------------------------------------------------------------------
        public static IntPtr GetHwndByClass(string className, string OutlookCaption)
        {
            IntPtr hWndOutlook = GetOutlookHandle(OutlookCaption);
            IntPtr found = IntPtr.Zero;
            // With no Outlook window of that caption, IntPtr.Zero is returned without enumerating.
            if (hWndOutlook == IntPtr.Zero) return found;

            // EnumChildWindows also visits grandchildren and deeper descendants, and the delegate
            // writes the match into the captured local variable found.
            EnumChildWindows(hWndOutlook, delegate (IntPtr hWnd, IntPtr lParam)
            {
                StringBuilder name = new StringBuilder(256);
                // Class names longer than 255 characters are cut off, and the comparison below is
                // exact and case-sensitive.
                GetClassName(hWnd, name, name.Capacity);
                if (name.ToString() != className) return true;
                found = hWnd;
                // Returning false ends the walk, so the first matching window in enumeration order
                // wins.
                return false;
            }, IntPtr.Zero);
            return found;
        }

        /// -------------------------------------------------------------------
        /// The scheme ids of NavPanel.SetColourScheme: 1 blue, 2 silver and
        /// 3 black for Office 2007; 4 blue, 5 olive and 6 silver for the
        /// Windows XP themes of Office 2003; 0 for anything else.
        /// -------------------------------------------------------------------
        public static int GetColorScheme()
        {
            // A missing key gives null, so theme stays null and the code falls through to the
            // visual-style check.
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Office\12.0\Common"))
            {
                object theme = key == null ? null : key.GetValue("Theme");
                // Only an integer value from 1 to 3 is accepted; for example 2 returns 2, while 0,
                // 7 or a string value fall through.
                if (theme is int && (int)theme >= 1 && (int)theme <= 3) return (int)theme;
            }

            try
            {
                StringBuilder file = new StringBuilder(260), colour = new StringBuilder(260), size = new StringBuilder(260);
                // Any failing result, for example when visual styles are off, gives 0.
                if (GetCurrentThemeName(file, file.Capacity, colour, colour.Capacity, size, size.Capacity) != 0) return 0;
                // Any other colour name leaves the switch and ends at the final return of 0.
                switch (colour.ToString())
                {
                    case "NormalColor": return 4;
                    case "HomeStead": return 5;
                    case "Metallic": return 6;
                }
            }
            catch (DllNotFoundException)
            {
                // No visual styles library: the default look.
            }
            catch (EntryPointNotFoundException)
            {
            }
            return 0;
        }
    }
}
