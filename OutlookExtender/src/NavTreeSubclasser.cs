/*
 * Hooks a native window's messages so that each time the window is about to be resized, its
 * requested height is cut by NavPanel.ThisPanel's height. The panel is then moved into the freed
 * strip at the bottom and given the same width. Exceptions are traced, not rethrown.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;


namespace OutlookExtender
{
    class NavTreeSubclasser : NativeWindow
    {
        const int WM_SIZE = 0x0005;
        const int WM_WINDOWPOSCHANGED = 0x0047;
        const int WM_WINDOWPOSCHANGING = 0x0046;
        const uint SWP_NOSIZE = 0x0001;

        [StructLayout(LayoutKind.Sequential)]
        private struct WindowPos
        {
            public IntPtr hwnd;
            public IntPtr hwndInsertAfter;
            public int x;
            public int y;
            public int width;
            public int height;
            public uint flags;
        }
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            try
            {
                switch(m.Msg)
                {
                    case WM_WINDOWPOSCHANGING:
                        {
                            WindowPos wp = (WindowPos)m.GetLParam(typeof(WindowPos));
                            // With SWP_NOSIZE set, Windows ignores the width and height fields, so
                            // the message passes through unchanged.
                            if((wp.flags & SWP_NOSIZE) != 0) { base.WndProc(ref m); break; }
                            // Example: a requested height of 500 with a 120-pixel panel gives 380.
                            // The panel goes to y=380 and fills the bottom 120 pixels. A taller
                            // panel clamps the height to 0.
                            int newheight = wp.height - NavPanel.ThisPanel.Height;
                            if(newheight < 0) newheight = 0;
                            NavPanel.ThisPanel.Location = new Point(0,newheight);
                            NavPanel.ThisPanel.Width = wp.width;
                            wp.height = newheight;
                            // Writes the changed struct back into the message's buffer so the
                            // default handling applies the reduced height.
                            Marshal.StructureToPtr(wp,m.LParam,true);
                            base.WndProc(ref m);
                        };break;
                    default:
                        base.WndProc(ref m);break;
                }
            }
            catch(Exception ex)
            {
                System.Diagnostics.Trace.WriteLine("NavTreeSubclasser.Wndproc: "+ex.Message);
            }
        }
    }
}
