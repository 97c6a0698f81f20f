using System;
using ValvaLin.Model.Grid;

namespace ValvaLin.UserControls
{
    /// <summary>The Emails tab: the emails of the current container or search.</summary>
    public class EmailTabView : ItemsTabView
    {
        /// <summary>Asks the host to reload the documents side.</summary>
        public event Action RefreshDocuments;

        public EmailTabView() : base(AllItem.KMType.EMAIL)
        {
        }
    }
}
