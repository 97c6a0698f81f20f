using System;
using System.Windows.Forms;

namespace ValvaLin
{
    /// <summary>
    /// Lets a native window handle, such as Outlook's main window, own a WinForms dialog.
    /// </summary>
    public class WindowWrapper : IWin32Window
    {
        public WindowWrapper(IntPtr handle)
        {
            Handle = handle;
        }

        public IntPtr Handle { get; }
    }
}
