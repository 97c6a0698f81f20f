/*
 * Windows Forms helpers: run code on a control's UI thread when needed, center a control inside
 * its parent, and show or hide a LoadingCircle spinner together with the wait cursor.
 */
using System;
using System.Windows.Forms;
using MRG.Controls.UI;

namespace ValvaLin.Extensions
{
    internal static class ControlExtensionMethods
    {
        /// <summary>
        /// Invokes synchronously through the control when called from another thread. Otherwise,
        /// including when the control is null, it runs the action directly.
        /// </summary>
        public static void MaybeInvoke(this Control control, Action action)
        {
            if (control != null && control.InvokeRequired) {
                control.Invoke(action);
            }
            else {
                action();
            }
        }

        public static T MaybeInvoke<T>(this Control control, Func<T> func)
        {
            if (control != null && control.InvokeRequired) {
                // Control.Invoke returns object, so the delegate's result is cast back to T.
                return (T)control.Invoke(func);
            }
            else {
                return func();
            }
        }

        /// <summary>
        /// Centers a Control to its Parent control.
        /// </summary>
        /// <param name="ctrlToCenter">
        /// The control to be centered.
        /// </param>
        public static void MoveToParentCenter(this Control ctrlToCenter)
        {
            // Uses integer division, so a child wider or taller than its parent gets a negative
            // offset. A control with no parent throws here.
            ctrlToCenter.Left = (ctrlToCenter.Parent.Width - ctrlToCenter.Width)/2;
            ctrlToCenter.Top = (ctrlToCenter.Parent.Height - ctrlToCenter.Height)/2;
        }

        public static void ShowSpinner(this LoadingCircle spinner)
        {
            // The changes go through MaybeInvoke, so both spinner methods can be called from
            // worker threads.
            spinner.MaybeInvoke(() =>
            {
                Cursor.Current = Cursors.WaitCursor;
                spinner.Visible = true;
                spinner.Active = true;
            });
        }

        public static void HideSpinner(this LoadingCircle spinner)
        {
            spinner.MaybeInvoke(() =>
            {
                Cursor.Current = Cursors.Default;
                spinner.Visible = false;
                spinner.Active = false;
            });
        }
    }
}
