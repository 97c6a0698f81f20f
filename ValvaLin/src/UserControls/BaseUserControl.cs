using System.Threading;
using System.Windows.Forms;

namespace ValvaLin.UserControls
{
    /// <summary>
    /// Base of the add-in's user controls; see BaseForm for CurrentSynchronizationContext.
    /// </summary>
    public class BaseUserControl : UserControl
    {
        public BaseUserControl()
        {
            CurrentSynchronizationContext = SynchronizationContext.Current ?? new WindowsFormsSynchronizationContext();
        }

        protected SynchronizationContext CurrentSynchronizationContext { get; private set; }
    }
}
