/*
 * Win32 interop: tree-view style constants, P/Invoke declarations for SendMessage and
 * SetWindowTheme, and an extension that scrolls a control while the cursor is near its top or
 * bottom edge.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace ValvaLin.Extensions
{
    public static class NativeMethods
    {
        /// <summary>
        /// 0x1100 is the tree-view message base, so these two messages are that base plus 44 and
        /// plus 45.
        /// </summary>
        public const int TVM_SETEXTENDEDSTYLE = 0x1100 + 44;
        public const int TVM_GETEXTENDEDSTYLE = 0x1100 + 45;
        public const int TVS_EX_DOUBLEBUFFER = 0x0004;

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        internal static extern System.IntPtr SendMessage(
            System.IntPtr hWnd,
            uint Msg,
            System.IntPtr wParam,
            System.IntPtr lParam);

        [DllImport("uxtheme.dll", CharSet = CharSet.Unicode)]
        internal static extern int SetWindowTheme(
        IntPtr hWnd,
        string pszSubAppName,
        string pszSubIdList);

        public static void Scroll(this Control control)
        {
            //Scroll Up or Down in a treeview when dragging to above or bellow the window())
            Point pt = control.PointToClient(Cursor.Position);
            // Each call sends at most one message. For a control 200 pixels high, a Y above 180
            // scrolls down, a Y below 20 scrolls up, and anything in between sends nothing.
            if (pt.Y + 20 > control.Height)
                NativeMethods.SendMessage(control.Handle, 0x115, (IntPtr)1, (IntPtr)0); //Down
            else if (pt.Y < 20)
                NativeMethods.SendMessage(control.Handle, 0x115, (IntPtr)0, (IntPtr)0); //Up
        }
    }
}
