/*
 * Hooks a window and raises WunderFocusEvent each time it receives WM_SETFOCUS. Other messages
 * pass straight through, and exceptions, including those from event handlers, are traced and
 * swallowed.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
namespace OutlookExtender
{
    class SubWunderbarSubclasser : NativeWindow
    {
        const int WM_SETFOCUS = 0x07;
        public delegate void dlgWunderFocus();
        public event dlgWunderFocus WunderFocusEvent;
        

        protected override void WndProc(ref Message m)
        {
            try
            {
                switch(m.Msg)
                {
                    case WM_SETFOCUS:
                        {
                            Debug.WriteLine("WUNDERBAR WM_SETFOCUS");
                            base.WndProc(ref m);
                            // Raised after base.WndProc, so handlers run once the default focus
                            // handling is done.
                            if(WunderFocusEvent != null) WunderFocusEvent();
                        }break;
                    default:
                        base.WndProc(ref m);break;
                }
            }
            catch(Exception ex)
            {
                System.Diagnostics.Trace.WriteLine("SubWunderbarSubclasser.WndProc "+ex.Message);
            }
        }
    }

}
