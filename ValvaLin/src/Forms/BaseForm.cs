using System.Threading;
using System.Windows.Forms;

namespace ValvaLin.Forms
{
    /// <summary>
    /// Base of the add-in's forms. CurrentSynchronizationContext is the UI context of the thread
    /// that built the form, for ObserveOn in the derived constructors.
    /// </summary>
    public class BaseForm : Form
    {
        public BaseForm()
        {
            CurrentSynchronizationContext = SynchronizationContext.Current ?? new WindowsFormsSynchronizationContext();
        }

        protected SynchronizationContext CurrentSynchronizationContext { get; private set; }

        /// <summary>
        /// Mono never disposes a message box, and its finalizer removes it from the form that owned
        /// it and lays that form out on the finalizer thread, where GDI+ fails. Closed, this form lets
        /// the message boxes shown over it go here, on its own thread.
        /// </summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            foreach (Form owned in OwnedForms) owned.Owner = null;
            base.OnFormClosed(e);
        }
    }
}
