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
        /// Mono's Form.Dispose does its work even when called from the finalizer: a dialog shown with
        /// ShowDialog and never disposed then detaches itself from its owner and lays forms out on the
        /// finalizer thread, where GDI+ fails. Its window is gone once it has closed, so only an
        /// explicit Dispose does the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing) base.Dispose(disposing);
        }
    }
}
