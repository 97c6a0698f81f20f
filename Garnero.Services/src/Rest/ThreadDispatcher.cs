/*
 * Runs completion callbacks either on the user-interface thread of a registered control or
 * directly on the calling thread. One initializer must run before RestMethodCall dispatches
 * anything: Initialize for a GUI app, InitializeNonGuiApp otherwise.
 */
using System;
using System.Windows.Forms;

namespace Garnero.Services.Rest
{
    public static class ThreadDispatcher
    {
        private static Control dispatcherControl;
        private static bool noUserInterface;

        public static void Initialize(Control control)
        {
            dispatcherControl = control;
        }

        public static void InitializeNonGuiApp()
        {
            noUserInterface = true;
        }
        
        internal static void Execute(Action callback)
        {
            // Once this flag is set it takes precedence, even if a control was also registered.
            if (noUserInterface)
            {
                callback();
                return;
            }
            // Control.Invoke blocks the calling worker thread until the user-interface thread has
            // run the callback.
            dispatcherControl.Invoke(callback);
        }

        internal static void Execute<T>(Action<T> callback, T state)
        {
            if (noUserInterface)
            {
                callback(state);
                return;
            }
            dispatcherControl.Invoke(callback, new object[] {state});
        }
    }
}
