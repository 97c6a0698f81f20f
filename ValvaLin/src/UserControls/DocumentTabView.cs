using System;
using ValvaLin.Model.Grid;

namespace ValvaLin.UserControls
{
    /// <summary>The Documents tab: the managed documents of the current container or search.</summary>
    public class DocumentTabView : ItemsTabView
    {
        /// <summary>Asks the host to reload the emails side.</summary>
        public event Action RefreshEmails;

        public DocumentTabView() : base(AllItem.KMType.MANAGED_DOC)
        {
        }
    }
}
