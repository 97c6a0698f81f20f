// Stand-in for the Windows window manager behind stubs/user32: the host's side of the native shim.
// libuser32.so calls these callbacks, and they act on the host's own WinForms controls: a window's
// class name is its control's Name (the host names its panes after Outlook's window classes).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace OutlookHost {
  public static class NativeShim {
    public const int WM_WINDOWPOSCHANGING = 0x0046;
    const uint SWP_NOSIZE = 0x0001, SWP_NOMOVE = 0x0002;

    [DllImport("user32.dll")] static extern void shim_register(int slot, IntPtr fn);

    delegate IntPtr FindWindowFn(IntPtr cls, IntPtr caption);
    delegate bool EnumChildWindowsFn(IntPtr parent, IntPtr proc, IntPtr lParam);
    delegate bool EnumWindowsProc(IntPtr hWnd, IntPtr lParam);
    delegate int GetClassNameFn(IntPtr hWnd, IntPtr buffer, int max);
    delegate IntPtr SetParentFn(IntPtr child, IntPtr parent);
    delegate bool SetWindowPosFn(IntPtr hWnd, IntPtr after, int x, int y, int cx, int cy, uint flags);
    delegate bool SetWindowTextFn(IntPtr hWnd, IntPtr text);
    delegate bool GetClientRectFn(IntPtr hWnd, IntPtr rect);
    delegate IntPtr SendMessageFn(IntPtr hWnd, uint msg, IntPtr wParam, IntPtr lParam);
    delegate void SwitchToThisWindowFn(IntPtr hWnd);

    static readonly List<Delegate> registered = new List<Delegate>();
    static bool installed;

    public static void Install() {
      if (installed) return;
      installed = true;
      Register(new FindWindowFn(FindWindow), new EnumChildWindowsFn(EnumChildWindows), new GetClassNameFn(GetClassName),
        new SetParentFn(SetParent), new SetWindowPosFn(SetWindowPos), new SetWindowTextFn(SetWindowText),
        new GetClientRectFn(GetClientRect), null, new SendMessageFn(SendMessage), new SwitchToThisWindowFn(SwitchToThisWindow));
    }

    static void Register(params Delegate[] callbacks) {
      for (int slot = 0; slot < callbacks.Length; slot++) {
        if (callbacks[slot] == null) continue;
        registered.Add(callbacks[slot]);
        shim_register(slot, Marshal.GetFunctionPointerForDelegate(callbacks[slot]));
      }
    }

    static string Utf8(IntPtr p) {
      if (p == IntPtr.Zero) return null;
      int n = 0;
      while (Marshal.ReadByte(p, n) != 0) n++;
      var bytes = new byte[n];
      Marshal.Copy(p, bytes, 0, n);
      return Encoding.UTF8.GetString(bytes);
    }

    /// <summary>
    /// Window classes here are control names, falling back to the control's type name, rather than
    /// classes registered with Windows.
    /// </summary>
    static string ClassOf(Control c) { return string.IsNullOrEmpty(c.Name) ? c.GetType().Name : c.Name; }

    static IEnumerable<Control> Descendants(Control c) {
      foreach (Control child in c.Controls) {
        yield return child;
        foreach (var d in Descendants(child)) yield return d;
      }
    }

    /// <summary>
    /// Searches only this process's open WinForms forms, whereas Windows FindWindow searches every
    /// top-level window on the desktop.
    /// </summary>
    static IntPtr FindWindow(IntPtr cls, IntPtr caption) {
      string className = Utf8(cls), text = Utf8(caption);
      var form = Application.OpenForms.Cast<Form>().FirstOrDefault(f =>
        (text == null || f.Text == text) && (className == null || ClassOf(f) == className));
      return form == null ? IntPtr.Zero : form.Handle;
    }

    static bool EnumChildWindows(IntPtr parent, IntPtr proc, IntPtr lParam) {
      var control = Control.FromHandle(parent);
      if (control == null) return false;
      // Mono hands back the caller's own delegate for its thunk, whatever its type.
      var callback = Marshal.GetDelegateForFunctionPointer(proc, typeof(EnumWindowsProc));
      foreach (var child in Descendants(control).ToList())
        if (!(bool)callback.DynamicInvoke(child.Handle, lParam)) break;
      return true;
    }

    static int GetClassName(IntPtr hWnd, IntPtr buffer, int max) {
      var control = Control.FromHandle(hWnd);
      if (control == null || max <= 0) return 0;
      var bytes = Encoding.UTF8.GetBytes(ClassOf(control));
      int n = Math.Min(bytes.Length, max - 1);
      Marshal.Copy(bytes, 0, buffer, n);
      Marshal.WriteByte(buffer, n, 0);
      return n;
    }

    static IntPtr SetParent(IntPtr child, IntPtr parent) {
      Control c = Control.FromHandle(child), p = Control.FromHandle(parent);
      if (c == null || p == null) return IntPtr.Zero;
      var old = c.Parent == null ? IntPtr.Zero : c.Parent.Handle;
      p.Controls.Add(c);
      c.BringToFront();
      return old;
    }

    /// <summary>Moves or sizes a window as Windows does: the window and its subclassers first see
    /// WM_WINDOWPOSCHANGING with the proposed position, and may change it.</summary>
    public static bool SetWindowPos(IntPtr hWnd, IntPtr after, int x, int y, int cx, int cy, uint flags) {
      // Unlike Windows, the after handle is only passed on inside the WINDOWPOS block and never
      // changes the z-order, flags other than SWP_NOMOVE and SWP_NOSIZE have no effect, and no
      // WM_WINDOWPOSCHANGED follows the bounds change.
      var c = Control.FromHandle(hWnd);
      if (c == null) return false;
      if ((flags & SWP_NOMOVE) != 0) { x = c.Left; y = c.Top; }
      if ((flags & SWP_NOSIZE) != 0) { cx = c.Width; cy = c.Height; }
      int[] pos = { 0, 0, 0, 0, x, y, cx, cy, (int)flags };
      IntPtr p = Marshal.AllocHGlobal(IntPtr.Size * 2 + sizeof(int) * 6);
      try {
        Marshal.WriteIntPtr(p, hWnd);
        Marshal.WriteIntPtr(p, IntPtr.Size, after);
        for (int i = 0; i < 5; i++) Marshal.WriteInt32(p, IntPtr.Size * 2 + i * 4, pos[4 + i]);
        SendMessage(hWnd, WM_WINDOWPOSCHANGING, IntPtr.Zero, p);
        for (int i = 0; i < 4; i++) pos[4 + i] = Marshal.ReadInt32(p, IntPtr.Size * 2 + i * 4);
      } finally {
        Marshal.FreeHGlobal(p);
      }
      c.SetBounds(pos[4], pos[5], pos[6], pos[7]);
      return true;
    }

    static bool SetWindowText(IntPtr hWnd, IntPtr text) {
      var c = Control.FromHandle(hWnd);
      if (c == null) return false;
      c.Text = Utf8(text);
      return true;
    }

    static bool GetClientRect(IntPtr hWnd, IntPtr rect) {
      var c = Control.FromHandle(hWnd);
      if (c == null) return false;
      int[] r = { 0, 0, c.ClientSize.Width, c.ClientSize.Height };
      Marshal.Copy(r, 0, rect, 4);
      return true;
    }

    static readonly Type xplatUI = typeof(Control).Assembly.GetType("System.Windows.Forms.XplatUI");
    static readonly MethodInfo sendMessage = xplatUI == null ? null : xplatUI.GetMethods(BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public)
      .FirstOrDefault(m => m.Name == "SendMessage" && m.GetParameters().Length == 4 && m.GetParameters()[0].ParameterType == typeof(IntPtr));

    [ThreadStatic] static Message sending;

    /// <summary>Whether m is the message that SendMessage is delivering: Mono posts its own messages
    /// with the same numbers (WM_MOUSE_ENTER is SB_SETTEXTA), whose lParam is no text.</summary>
    public static bool IsSending(Message m) { return m.HWnd == sending.HWnd && m.Msg == sending.Msg; }

    /// <summary>Sends a message through Mono's window procedures, so NativeWindow subclassers see it.</summary>
    public static IntPtr SendMessage(IntPtr hWnd, uint msg, IntPtr wParam, IntPtr lParam) {
      var type = sendMessage.GetParameters()[1].ParameterType;
      var outer = sending;
      sending = Message.Create(hWnd, (int)msg, wParam, lParam);
      try {
        return (IntPtr)sendMessage.Invoke(null, new object[] { hWnd, Enum.ToObject(type, (int)msg), wParam, lParam });
      } finally {
        sending = outer;
      }
    }

    /// <summary>
    /// Only a managed Form is activated; a handle of any other window is ignored, while Windows
    /// would switch to that window.
    /// </summary>
    static void SwitchToThisWindow(IntPtr hWnd) {
      var form = Control.FromHandle(hWnd) as Form;
      if (form != null) form.Activate();
    }
  }
}
