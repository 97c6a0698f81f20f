/*
 * Hooks a status bar so that a stored string overrides whatever its owner writes. While the string
 * is non-null, every SB_SETTEXTA or SB_SETTEXTW message has its text pointer swapped for an
 * unmanaged copy of it. SetStatus and ClearStatus store the string and then send SB_SETTEXTW,
 * which goes through the same WndProc.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
namespace OutlookExtender
{
    class StatusTextSubclasser : NativeWindow
    {
        const int SB_SETTEXTW = 0x040b;
        const int SB_SETTEXTA = 0x0401;
        [DllImport("User32.dll")]
        private static extern bool SetWindowText(IntPtr hWnd, String lpString);
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        static extern IntPtr SendMessage(IntPtr hWnd, UInt32 Msg, IntPtr wParam, string lParam);

        private string statusText = null;
        public void SetStatus(string msg)
        {
            statusText = msg;
            
            // A wParam of 0 targets the first part of the status bar.
            SendMessage(this.Handle, SB_SETTEXTW, (IntPtr)0, statusText);
        }
        public void ClearStatus()
        {
            statusText = null;
            
            // With statusText null, the hook stops substituting, so this message and later ones
            // from the owner keep their own text.
            SendMessage(this.Handle, SB_SETTEXTW, (IntPtr)0, statusText);

        }
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            try
            {
                switch(m.Msg)
                {
                    case SB_SETTEXTA:
                    case SB_SETTEXTW:
                        {
                            IntPtr textPtr = IntPtr.Zero;
                            try
                            {
                                // The ANSI message gets an ANSI copy and the wide message an Auto
                                // copy, so the text matches the message's character width.
                                if((statusText != null))
                                {
                                    // replace the param with our text
                                    textPtr = (m.Msg == SB_SETTEXTA) ? Marshal.StringToHGlobalAnsi(statusText) : Marshal.StringToHGlobalAuto(statusText);
                                    m.LParam = textPtr;
                                }
                                base.WndProc(ref m);
                            }
                            finally
                            {
                                // Runs after base.WndProc has handled the message, and in a
                                // finally, so the copy is freed even if handling throws.
                                if(textPtr != IntPtr.Zero) Marshal.FreeHGlobal(textPtr);
                            }
                        }; break;
                    default:
                        base.WndProc(ref m); break;
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine("SPWP: "+ex.Message);
            }
        }
    }
}
