using System;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Office.Tools.Ribbon;
using ValvaLin.Forms;
using ValvaLin.UserControls;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace ValvaLin.Ribbon
{
    /// <summary>
    /// The add-in's tab on the explorer ribbon: one button for each job that the rest of the
    /// add-in offers no other way to start.
    /// </summary>
    public class VelviZoRibbon : RibbonBase
    {
        public VelviZoRibbon()
        {
            Name = "VelviZoRibbon";
            RibbonTab tab = Factory.CreateRibbonTab();
            tab.Label = "ValvaLin";
            Tabs.Add(tab);
            Group(tab, "File",
                Button("File Emails", Filing.FileMultiple),
                Button("File Conversation", Filing.FileConversation),
                Button("File Outlook Folder", Filing.FileFolder),
                Button("File PC Folder", Filing.FileWindowsFolder));
            Group(tab, "Mail",
                Button("New Mail", () => { if (ThisAddIn.SelectedTreeNode != null) Launcher.NewMail(ThisAddIn.SelectedTreeNode); }),
                Button("Categories", PickCategories));
            Group(tab, "Panes",
                Button("Attachments", () => ShowPane(new AttachmentPane { GridController = Globals.ThisAddIn.FormRegions.OfType<Regions.NewVelvizoRegion>().First().RightPaneView.GridCtrlr }, "Attachments")),
                Button("Attachment Cart", () => ShowPane(new AttachmentCart(), "Attachment Cart")),
                Button("Comments", () => ShowPane(new CommentsView(), "Comments")),
                Button("Filter", () => ShowPane(new FilterPane(), "Filter")));
            Group(tab, "Tools",
                Button("Apply Views", () => { using (var views = new ViewBuilder(Globals.ThisAddIn.Application.Session)) views.AddViewsInAllFolders(); }),
                Button("Rebuild Cache", Helper.ReBuildCache),
                Button("Desktop Agent", KmdaIntegration.Start),
                Button("Log On", () => { using (var logon = new FreeLogonForm()) logon.ShowDialog(); }));
        }

        private void Group(RibbonTab tab, string label, params RibbonButton[] buttons)
        {
            RibbonGroup group = Factory.CreateRibbonGroup();
            group.Label = label;
            foreach (RibbonButton button in buttons) group.Items.Add(button);
            tab.Groups.Add(group);
        }

        private RibbonButton Button(string label, Action click)
        {
            RibbonButton button = Factory.CreateRibbonButton();
            button.Label = label;
            button.Click += (s, e) =>
            {
                try { click(); }
                catch (Exception ex) { Logging.Log.Error(ex); MessageBox.Show(ex.Message, label); }
            };
            return button;
        }

        /// <summary>Sets the categories of the selected mails to those picked (comma-separated).</summary>
        private static void PickCategories()
        {
            var mails = Globals.ThisAddIn.Application.ActiveExplorer().Selection.OfType<Outlook.MailItem>().ToList();
            var current = mails.SelectMany(m => (m.Categories ?? "").Split(',')).Select(c => c.Trim()).Where(c => c != "").Distinct().ToList();
            using (var selector = new CategorySelector(current))
            {
                if (selector.ShowDialog() != DialogResult.OK) return;
                foreach (Outlook.MailItem mail in mails)
                {
                    mail.Categories = selector.Categories;
                    mail.Save();
                }
            }
        }

        private static void ShowPane(Control pane, string title)
        {
            var form = new Form { Text = title, Width = 520, Height = 480 };
            pane.Dock = DockStyle.Fill;
            form.Controls.Add(pane);
            form.Show();
        }
    }
}
