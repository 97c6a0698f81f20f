using System;
using System.Windows.Forms;
using Microsoft.Office.Tools.Outlook;
using Outlook = Microsoft.Office.Interop.Outlook;
using ValvaLin.UserControls;

namespace ValvaLin.Regions
{
    /// <summary>
    /// The explorer form region: the right pane with the selected container's emails, documents
    /// and all items, under a strip of links to where the selected mail is filed (ContainerLabel).
    /// Filing refreshes it through RefreshData once mail has been filed.
    /// </summary>
    public class NewVelvizoRegion : FormRegionBase
    {
        public RightPaneView RightPaneView { get; } = new RightPaneView { Dock = DockStyle.Fill };

        public FlowLayoutPanel FiledTo { get; } = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };

        public NewVelvizoRegion()
        {
            Controls.Add(RightPaneView);
            Controls.Add(FiledTo);
        }

        /// <summary>One link for each container the explorer's selected mail is filed into.</summary>
        public void ShowFiledLocations(Outlook.Explorer explorer)
        {
            FiledTo.Controls.Clear();
            var mail = explorer.Selection.Count > 0 ? explorer.Selection[1] as Outlook.MailItem : null;
            if (mail == null || !ThisAddIn.LorviniaOnline) return;
            string artifactId = mail.GetMAPIProperty(Constants.MAPI_LORVINIA_ARTIFACTID);
            foreach (string containerId in MapiUtils.GetContainerId(mail).Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
            {
                var label = new ContainerLabel(artifactId == "" ? null : artifactId);
                label.SetContainerLabel(null, containerId, FilingState.Filed);
                FiledTo.Controls.Add(label);
            }
        }

        /// <summary>Reloads the container shown in the right pane and where the selected mail is filed.</summary>
        public void RefreshData()
        {
            if (ThisAddIn.SelectedTreeNode != null) RightPaneView.SetContainer(ThisAddIn.SelectedTreeNode, true);
            ShowFiledLocations(Globals.ThisAddIn.Application.ActiveExplorer());
        }
    }
}
