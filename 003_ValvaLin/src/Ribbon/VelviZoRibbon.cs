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
                Button("Categories", PickCategories),
                Button("Delete Mail", DeleteSelectedMail));
            Group(tab, "Panes",
                Button("Attachments", () => ShowPane(new AttachmentPane(), "Attachments")),
                Button("Attachment Cart", () => ShowPane(new AttachmentCart(), "Attachment Cart")),
                Button("Comments", () => ShowComments()),
                Button("Versions", ShowVersionsAndHistory),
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

        /// <summary>Moves the selected mails to Deleted Items, unless one still has to be filed first.</summary>
        private static void DeleteSelectedMail()
        {
            if (Helper.SelectionIncludesUnfiledMail())
            {
                Helper.WarnThatUnfiledMailIsInSelection();
                return;
            }
            foreach (Outlook.MailItem mail in Globals.ThisAddIn.Application.ActiveExplorer().Selection.OfType<Outlook.MailItem>().ToList())
                Helper.DeleteMailItemFromEntryID(mail.EntryID);
        }

        /// <summary>
        /// The comments of the document selected in the right pane's grids, following the
        /// selection; an added or deleted comment shows the document's comments again.
        /// </summary>
        internal static CommentsView ShowComments()
        {
            var view = new CommentsView();
            view.OnCommentUpdate += view.SetComments;
            var grids = Grids();
            Action<Model.Grid.AllItem> show = item => { if (item?.ManagedDocArtifact != null) view.SetComments(item.ManagedDocArtifact); };
            foreach (var grid in grids)
            {
                grid.OnSelectedArtifact += show;
                view.Disposed += (s, e) => grid.OnSelectedArtifact -= show;
                show(grid.SelectedAllItem);
            }
            ShowPane(view, "Comments");
            return view;
        }

        /// <summary>The versions and audit history of the document selected in the right pane's grids.</summary>
        private static void ShowVersionsAndHistory()
        {
            var document = Grids().Select(g => g.SelectedAllItem).FirstOrDefault(i => i?.ManagedDocArtifact != null && i.KmType != Model.Grid.AllItem.KMType.EMAIL)?.ManagedDocArtifact;
            if (document == null) { MessageBox.Show("Select a document first.", "Versions"); return; }
            new DocumentVersions(document).Show();
        }

        private static System.Collections.Generic.List<AllItemsGrid> Grids()
        {
            return Globals.ThisAddIn.FormRegions.OfType<Regions.NewVelvizoRegion>()
                .SelectMany(r => r.RightPaneView.Controls.Find("allItemsGrid1", true)).OfType<AllItemsGrid>().ToList();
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
