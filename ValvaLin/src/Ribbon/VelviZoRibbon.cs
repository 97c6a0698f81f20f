/*
 * Builds the add-in's ribbon tab entirely in the constructor, as four groups of buttons. Each
 * button's click is wrapped so that an exception is logged and shown in a message box instead of
 * escaping. The handlers read shared state through ThisAddIn and Globals. The pane buttons find
 * the right pane's grids and grid controller by searching the NewVelvizoRegion instances held in
 * Globals.FormRegions, and ShowPane shows each pane in a floating form of its own.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Office.Tools.Ribbon;
using ValvaLin.Forms;
using ValvaLin.Model;
using ValvaLin.Model.Decorator;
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
            // Groups appear on the tab in the order they are added here, and buttons appear in the
            // order of their arguments.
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
                Button("Attachments", ShowAttachments),
                Button("Attachment Cart", ShowAttachmentCart),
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
            // The button's label is also the message box caption, so a failing "Rebuild Cache"
            // shows ex.Message under the title "Rebuild Cache".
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
            // Only MailItems in the selection are used; other item types are ignored.
            var mails = Globals.ThisAddIn.Application.ActiveExplorer().Selection.OfType<Outlook.MailItem>().ToList();
            // The categories of all selected mails are pooled. A null Categories counts as empty,
            // and blank entries are dropped, so "A, B" and "B,C" give A, B, C.
            var current = mails.SelectMany(m => (m.Categories ?? "").Split(',')).Select(c => c.Trim()).Where(c => c != "").Distinct().ToList();
            using (var selector = new CategorySelector(current))
            {
                if (selector.ShowDialog() != DialogResult.OK) return;
                foreach (Outlook.MailItem mail in mails)
                {
                    // Every mail gets the same picked string, which replaces its own categories
                    // rather than merging with them. Save keeps the change.
                    mail.Categories = selector.Categories;
                    mail.Save();
                }
            }
        }

        /// <summary>Moves the selected mails to Deleted Items, unless one still has to be filed first.</summary>
        private static void DeleteSelectedMail()
        {
            // One unfiled mail in the selection blocks the deletion of every selected mail.
            if (Helper.SelectionIncludesUnfiledMail())
            {
                Helper.WarnThatUnfiledMailIsInSelection();
                return;
            }
            // The selection is copied into a list first, so the loop works on the mails that were
            // selected when the button was clicked.
            foreach (Outlook.MailItem mail in Globals.ThisAddIn.Application.ActiveExplorer().Selection.OfType<Outlook.MailItem>().ToList())
                Helper.DeleteMailItemFromEntryID(mail.EntryID);
        }

        /// <summary>
        /// The comments of the document selected in the right pane's grids, following the
        /// selection (an e-mail selected shows none); an added or deleted comment shows the
        /// document's comments again.
        /// </summary>
        internal static CommentsView ShowComments()
        {
            var view = new CommentsView();
            view.OnCommentUpdate += view.SetComments;
            var grids = Grids();
            // An item that is null, or has no ManagedDocArtifact, passes null to SetComments.
            Action<Model.Grid.AllItem> show = item => view.SetComments(item?.ManagedDocArtifact);
            foreach (var grid in grids)
            {
                grid.OnSelectedArtifact += show;
                // Each grid subscription is removed when the view is disposed, so a closed pane
                // stops receiving the grids' selections.
                view.Disposed += (s, e) => grid.OnSelectedArtifact -= show;
            }
            // The pane opens on the last grid's selected item, or on null when no grid has a
            // selection.
            show(grids.Select(g => g.SelectedAllItem).LastOrDefault(i => i != null));
            ShowPane(view, "Comments");
            return view;
        }

        /// <summary>The versions and audit history of the document selected in the right pane's grids.</summary>
        private static void ShowVersionsAndHistory()
        {
            // Uses the first grid whose selected item is a document and not an e-mail, whereas
            // ShowComments starts from the last grid's selection.
            var document = Grids().Select(g => g.SelectedAllItem).FirstOrDefault(i => i?.ManagedDocArtifact != null && i.KmType != Model.Grid.AllItem.KMType.EMAIL)?.ManagedDocArtifact;
            if (document == null) { MessageBox.Show("Select a document first.", "Versions"); return; }
            new DocumentVersions(document).Show();
        }

        /// <summary>
        /// Searches each region's right pane recursively for controls named "allItemsGrid1". The
        /// list is empty when no region exists.
        /// </summary>
        private static System.Collections.Generic.List<AllItemsGrid> Grids()
        {
            return Globals.ThisAddIn.FormRegions.OfType<Regions.NewVelvizoRegion>()
                .SelectMany(r => r.RightPaneView.Controls.Find("allItemsGrid1", true)).OfType<AllItemsGrid>().ToList();
        }

        private static void ShowPane(Control pane, string title)
        {
            // Each call opens a new modeless form that no other window owns.
            var form = new Form { Text = title, Width = 520, Height = 480 };
            pane.Dock = DockStyle.Fill;
            form.Controls.Add(pane);
            form.Show();
        }

        /// <summary>
        /// The attachments of the emails listed in the right pane (its GridController), with the
        /// internal / external and "my" filters above them.
        /// </summary>
        private static void ShowAttachments()
        {
            var pane = NewAttachmentPane();
            var kind = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new System.Drawing.Point(4, 4), Width = 100 };
            kind.Items.AddRange(new object[] { "All", "Internal", "External" });
            // SelectedIndex is set before the handler is attached, so no filter runs when the pane
            // opens.
            kind.SelectedIndex = 0;
            var mine = new CheckBox { Text = "Mine", Location = new System.Drawing.Point(112, 4) };
            // Runs whenever either control changes. The kind filter is applied first, then Mine.
            // For example, External with Mine checked calls ApplyExternalAttachmentFilter and then
            // ApplyMyAttachmentExternalFilter, while Internal with Mine checked ends with
            // ApplyMyAttachmentFilter.
            EventHandler apply = (s, e) =>
            {
                if (kind.SelectedIndex == 1) pane.ApplyInternalAttachmentFilter();
                else if (kind.SelectedIndex == 2) pane.ApplyExternalAttachmentFilter();
                else pane.RemoveInternalAttachmentFilter();
                if (mine.Checked && kind.SelectedIndex == 2) pane.ApplyMyAttachmentExternalFilter();
                else if (mine.Checked) pane.ApplyMyAttachmentFilter();
                else pane.RemoveMyAttachmentFilter();
            };
            kind.SelectedIndexChanged += apply;
            mine.CheckedChanged += apply;
            var bar = new Panel { Dock = DockStyle.Top, Height = 30 };
            bar.Controls.AddRange(new Control[] { kind, mine });
            ShowPane(With(pane, bar), "Attachments");
        }

        /// <summary>
        /// The attachment list with "Add to Cart" as its menu, the cart below it, and a button that
        /// puts the cart's items into a new mail (AttachmentCartItemDecorator.AddToMail).
        /// </summary>
        private static void ShowAttachmentCart()
        {
            var pane = NewAttachmentPane();
            var cart = new AttachmentCart { Dock = DockStyle.Bottom, Height = 150 };
            // Each non-null selected document becomes a cart item, with AttachedDocId used as both
            // Key and ArtifactId. A content type of message/rfc822 marks the item as an embedded
            // mail.
            pane.AttachmentView.OnAddSelectedToCart += () => cart.AddItems(pane.AttachmentView.SelectedAttachedDocs.Where(d => d != null).Select(d => new AttachmentCartItem
            {
                Key = d.AttachedDocId, ArtifactId = d.AttachedDocId, Filename = d.Filename, DisplayFileName = d.Filename, ContentHash = d.ContentHash,
                Type = d.ContentType == "message/rfc822" ? AttachmentCartItem.ItemType.Embedded : AttachmentCartItem.ItemType.Attachment
            }));
            var addToMail = new Button { Text = "Add to New Mail", Dock = DockStyle.Bottom, Height = 28 };
            addToMail.Click += (s, e) =>
            {
                var items = cart.GetCartContents();
                // Every click builds a fresh mail, adds each cart item to it through a decorator
                // on the shared session, and displays it unsent.
                var mail = (Outlook.MailItem)Globals.ThisAddIn.Application.CreateItem(Outlook.OlItemType.olMailItem);
                foreach (AttachmentCartItem item in items) new AttachmentCartItemDecorator(item, ThisAddIn.LorviniaSession).AddToMail(mail);
                mail.Display();
            };
            ShowPane(With(pane, cart, addToMail), "Attachment Cart");
        }

        private static AttachmentPane NewAttachmentPane()
        {
            // Only the first region is used. Without a region, the pane gets a null
            // GridController.
            var region = Globals.ThisAddIn.FormRegions.OfType<Regions.NewVelvizoRegion>().FirstOrDefault();
            return new AttachmentPane { GridController = region == null ? null : region.RightPaneView.GridCtrlr };
        }

        /// <summary>The pane filling a panel, with the other controls docked around it.</summary>
        private static Control With(Control pane, params Control[] more)
        {
            // The pane is added before the other controls, so it is docked last and fills the
            // space the bottom- or top-docked controls leave.
            var panel = new Panel();
            pane.Dock = DockStyle.Fill;
            panel.Controls.Add(pane);
            panel.Controls.AddRange(more);
            return panel;
        }
    }
}
