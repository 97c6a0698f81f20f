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
    }
}
