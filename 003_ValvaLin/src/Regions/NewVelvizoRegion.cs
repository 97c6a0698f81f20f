using System.Windows.Forms;
using Microsoft.Office.Tools.Outlook;
using ValvaLin.UserControls;

namespace ValvaLin.Regions
{
    /// <summary>
    /// The explorer form region: the right pane with the selected container's emails, documents
    /// and all items. Filing refreshes it through RefreshData once mail has been filed.
    /// </summary>
    public class NewVelvizoRegion : FormRegionBase
    {
        public RightPaneView RightPaneView { get; } = new RightPaneView { Dock = DockStyle.Fill };

        public NewVelvizoRegion()
        {
            Controls.Add(RightPaneView);
        }

        /// <summary>Reloads the container shown in the right pane.</summary>
        public void RefreshData()
        {
            if (ThisAddIn.SelectedTreeNode != null) RightPaneView.SetContainer(ThisAddIn.SelectedTreeNode, true);
        }
    }
}
