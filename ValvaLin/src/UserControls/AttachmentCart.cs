/*
 * A WinForms user control that shows attachment items in an Infragistics list view and lets the
 * user add, delete and rename them and switch between icon and list views. AddItems wraps each
 * AttachmentCartItem in a list item keyed by its Key, and GetCartContents reads the items back,
 * copying any edited name onto them. A right-click selects the item under the pointer and shows
 * Delete and Rename. Rename starts in-place editing, and the edit-mode handlers refuse it for
 * VelviZo and Embedded items, preselect the name without its extension and confirm any extension
 * change. _extension is written when editing starts and read when it ends, so those two handlers
 * depend on each other.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using Infragistics.Win;
using Infragistics.Win.UltraWinListView;
using ValvaLin.Model;

namespace ValvaLin.UserControls
{
    public class AttachmentCart : BaseUserControl
    {
        /// <summary>
        /// Extension of the item's text, captured in ItemEnteredEditMode when an editor element is
        /// found, and compared in ItemExitingEditMode to spot a changed extension.
        /// </summary>
        private string _extension;
        /// <summary>
        /// Item last right-clicked, used by Rename; it is replaced on the next right-click on an
        /// item and never cleared.
        /// </summary>
        private UltraListViewItem _currentListItem;
        private System.ComponentModel.IContainer components;
        private UltraListView attachmentListView;
        private ContextMenuStrip contextMenuStrip;
        private ToolStripMenuItem deleteToolStripMenuItem;
        private ToolStripMenuItem renameToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem viewAsIconsToolStripMenuItem;
        private ToolStripMenuItem viewAsListToolStripMenuItem;

        public AttachmentCart()
        {
            // Must run first, since it creates the list view and menu configured below.
            InitializeComponent();
            // assign the context menu
            attachmentListView.ContextMenuStrip = contextMenuStrip;
            // Extended and lasso selection let several items be selected, so one Delete removes
            // them all.
            attachmentListView.ItemSettings.SelectionType = SelectionType.Extended;
            attachmentListView.ItemSettings.LassoSelectMode = LassoSelectMode.ItemsIntersectingRectangle;
        }

        public void RemoveSelected()
        {
            RemoveItems();
        }

        public void AddItems(IEnumerable<AttachmentCartItem> items)
        {
            foreach (var item in items)
            {
                // Linear scan per incoming item; a repeated Key is skipped, including a repeat
                // within the same batch, because earlier additions are already in Items.
                var exists = attachmentListView.Items.Cast<UltraListViewItem>().Any(x => x.Key == item.Key);
                if (!exists)
                {
                    // Tag keeps the model object that GetCartContents and the edit handlers read
                    // back; Value is the shown, editable text.
                    var listItem = new UltraListViewItem(item.Key) {Tag = item, Value = item.DisplayFileName};
                    SetAppearance(listItem);
                    attachmentListView.Items.Add(listItem);
                }
            }
          
        }

        public List<AttachmentCartItem> GetCartContents()
        {
            var items = new List<AttachmentCartItem>();
            foreach (var item in attachmentListView.Items)
            {
                var attachmentItem = item.Tag as AttachmentCartItem;
                if (attachmentItem != null)
                {
                    // Value holds the user's edited text, so renames are written into the model
                    // object itself: an item added as "report.pdf" and renamed to "summary.pdf"
                    // comes back with DisplayFileName "summary.pdf".
                    if (item.Value as string != attachmentItem.DisplayFileName)
                        attachmentItem.DisplayFileName = item.Value as string;
                    items.Add(attachmentItem);
                }
            }
            return items;
        }


        private void SetAppearance(UltraListViewItem item)
        {
            var attachmentItem = item.Tag as AttachmentCartItem;
            if (attachmentItem != null)
            {
                var file = attachmentItem.Filename;
                Image image = null;
                // The shell icon is looked up from Filename, not the display name; if none is
                // found the item keeps its default appearance.
                var icon = Garnero.Client.Common.Image.ShellIcon.GetLargeIcon(file);
                image = icon != null ? icon.ToBitmap() : null;

                if (image != null)
                {
                    item.Appearance.Image = image;
                    return;
                }
            }
        }

        private void ultraListView1_MouseDown(object sender, MouseEventArgs e)
        {
            // Only the right button is handled; left clicks leave selection to the list view.
            if (e.Button == MouseButtons.Right)
            {
                var p = new Point(e.X, e.Y);
                var control = sender as UltraListView;
                var item = control.ItemFromPoint(p, true);
                if (item != null)
                {
                    // Adds to the current selection rather than replacing it, so Delete then
                    // removes every selected item along with the one clicked.
                    control.SelectedItems.Add(item);
                    PopulateListViewContextMenu(item);
                }
                else
                {
                    // A right-click on empty space hides the item commands, leaving only the view
                    // options.
                    UnpopulateListViewContextMenu();
                }
            }
        }

        private void UnpopulateListViewContextMenu()
        {
            deleteToolStripMenuItem.Visible = false;
            renameToolStripMenuItem.Visible = false;
            toolStripSeparator1.Visible = false;
        }

        /// <summary>
        /// Remembers the item for Rename. VelviZo and Embedded items can be deleted but not
        /// renamed. ItemEnteringEditMode enforces the same rule so editing cannot start another
        /// way.
        /// </summary>
        private void PopulateListViewContextMenu(object context)
        {
            if (context is UltraListViewItem)
            {
                _currentListItem = context as UltraListViewItem;
                toolStripSeparator1.Visible = true;
                deleteToolStripMenuItem.Visible = true;
                // Starts false, so an item whose Tag is not an AttachmentCartItem can be deleted
                // but not renamed.
                var renameable = false;
                if (_currentListItem.Tag is AttachmentCartItem)
                {
                    var attachment = _currentListItem.Tag as AttachmentCartItem;
                    if (attachment.Type != AttachmentCartItem.ItemType.VelviZo &&  attachment.Type != AttachmentCartItem.ItemType.Embedded)
                    {
                        renameable = true;   
                    }
                }
                renameToolStripMenuItem.Visible = renameable;
            }
            else
            {
                deleteToolStripMenuItem.Visible = false;
                renameToolStripMenuItem.Visible = false;
                toolStripSeparator1.Visible = false;
            }
        }

        private void RemoveItems()
        {
            var items = attachmentListView.SelectedItems;
            if (items != null && items.Any())
            {
                // One confirmation covers the whole selection; answering No leaves every item in
                // place.
                var result = MessageBox.Show("Are you sure you want to delete the specified item(s)?", Properties.Resources.VelviZoName, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
                if (result == DialogResult.Yes)
                {
                    // BeginUpdate and EndUpdate bracket the loop so the list repaints once after
                    // all removals.
                    attachmentListView.BeginUpdate();
                    // Going from last to first keeps the indexes still to be visited valid if
                    // removal also drops the item from SelectedItems.
                    for (var i = items.Count - 1; i >= 0; i--)
                    {
                        var item = items[i];
                        // Closes an open editor before its item is removed.
                        if (item.IsInEditMode)
                            item.EndEdit(true);
                        attachmentListView.Items.Remove(item);
                    }
                    attachmentListView.EndUpdate();
                }
            }
        }

        /// <summary>
        /// Also fires when editing starts some way other than the Rename menu, since AllowEdit is
        /// on for every item.
        /// </summary>
        private void ultraListView1_ItemEnteringEditMode(object sender, ItemEnteringEditModeEventArgs e)
        {
            if (e.Item.Tag is AttachmentCartItem)
            {
                var attachment = e.Item.Tag as AttachmentCartItem;
                if (attachment.Type == AttachmentCartItem.ItemType.VelviZo || attachment.Type == AttachmentCartItem.ItemType.Embedded)
                {
                    e.Cancel = true;
                    return;
                }
            }
        }

        private void ultraListView1_ItemEnteredEditMode(object sender, ItemEnteredEditModeEventArgs e)
        {
            var listItemUiElement = e.Item.UIElement;

            // Get an EditorWithTextUIElement descendant.
            // It's used for determining whether or not an embeddable editor is attached to this item.
            var itemEditorUiElement = listItemUiElement.GetDescendant(typeof(EditorWithTextUIElement)) as EditorWithTextUIElement;

            // Check whether an embeddable editor is attached to this item.
            if (itemEditorUiElement != null)
            {
                // Get the attached editor.
                var editor = itemEditorUiElement.Editor;
                // For "report.final.pdf" this gives "report.final" and _extension ".pdf"; the
                // selection then covers the first 12 characters, so typing replaces the name and
                // keeps ".pdf".
                var filenameWithoutExtension = System.IO.Path.GetFileNameWithoutExtension(e.Item.Value as string);
                _extension = System.IO.Path.GetExtension(e.Item.Value as string);

                // If the item is in edit mode and there's an editor attached then...
                if (editor != null && filenameWithoutExtension != null)
                {
                    // Select the filename without its extension.
                    editor.SelectionStart = 0;
                    editor.SelectionLength = filenameWithoutExtension.Length;
                }
            }
        }

        private void ultraListView1_ItemExitingEditMode(object sender, ItemExitingEditModeEventArgs e)
        {
            var ext = System.IO.Path.GetExtension(e.Editor.CurrentEditText);
            // work out if filename is blank
            if (string.IsNullOrWhiteSpace(e.Editor.CurrentEditText))
            {
                // Blank or whitespace-only text is discarded and the item keeps its old name.
                e.ApplyChanges = false;
            }
            // work out if extension has changed
            if (ext != _extension)
            {
                var result = MessageBox.Show("If you change a filename extension, the file might become unusable.\n\nAre you sure you want to change it?", Properties.Resources.VelviZoName, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                if (result == DialogResult.No)
                {
                    e.ApplyChanges = false;
                }
             
            }
        }

        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RemoveItems();
        }

        private void renameToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Set only by a right-click on an item, so the message appears if Rename is reached
            // before any such click.
            if (_currentListItem != null)
            {
                _currentListItem.BeginEdit();
            }
            else
            {
                MessageBox.Show("No item is selected to edit.");
            }
        }

        private void viewAsIconsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            attachmentListView.View = UltraListViewStyle.Icons;
        }

        private void viewAsListToolStripMenuItem_Click(object sender, EventArgs e)
        {
            attachmentListView.View = UltraListViewStyle.List;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // The container owns the context menu, which was created with it.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a fill-docked, editable list view in single-column List view with 250-pixel
        /// columns, wires the three edit events and MouseDown, and adds the menu with Delete,
        /// Rename and the separator hidden until a right-click on an item shows them.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.attachmentListView = new Infragistics.Win.UltraWinListView.UltraListView();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.renameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.viewAsIconsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewAsListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.attachmentListView)).BeginInit();
            this.contextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // attachmentListView
            // 
            this.attachmentListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.attachmentListView.ItemSettings.AllowEdit = Infragistics.Win.DefaultableBoolean.True;
            this.attachmentListView.Location = new System.Drawing.Point(0, 0);
            this.attachmentListView.Name = "attachmentListView";
            this.attachmentListView.Size = new System.Drawing.Size(553, 96);
            this.attachmentListView.TabIndex = 0;
            this.attachmentListView.Text = "attachmentListView";
            this.attachmentListView.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.List;
            this.attachmentListView.ViewSettingsList.ColumnWidth = 250;
            this.attachmentListView.ViewSettingsList.MultiColumn = false;
            this.attachmentListView.ItemEnteringEditMode += new Infragistics.Win.UltraWinListView.ItemEnteringEditModeEventHandler(this.ultraListView1_ItemEnteringEditMode);
            this.attachmentListView.ItemEnteredEditMode += new Infragistics.Win.UltraWinListView.ItemEnteredEditModeEventHandler(this.ultraListView1_ItemEnteredEditMode);
            this.attachmentListView.ItemExitingEditMode += new Infragistics.Win.UltraWinListView.ItemExitingEditModeEventHandler(this.ultraListView1_ItemExitingEditMode);
            this.attachmentListView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ultraListView1_MouseDown);
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.deleteToolStripMenuItem,
            this.renameToolStripMenuItem,
            this.toolStripSeparator1,
            this.viewAsIconsToolStripMenuItem,
            this.viewAsListToolStripMenuItem});
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.Size = new System.Drawing.Size(145, 98);
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Image = IconResources.icon_16_delete;
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Size = new System.Drawing.Size(144, 22);
            this.deleteToolStripMenuItem.Text = "&Delete";
            this.deleteToolStripMenuItem.Visible = false;
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
            // 
            // renameToolStripMenuItem
            // 
            this.renameToolStripMenuItem.Image = IconResources.icon_16_rename;
            this.renameToolStripMenuItem.Name = "renameToolStripMenuItem";
            this.renameToolStripMenuItem.Size = new System.Drawing.Size(144, 22);
            this.renameToolStripMenuItem.Text = "&Rename";
            this.renameToolStripMenuItem.Visible = false;
            this.renameToolStripMenuItem.Click += new System.EventHandler(this.renameToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(141, 6);
            this.toolStripSeparator1.Visible = false;
            // 
            // viewAsIconsToolStripMenuItem
            // 
            this.viewAsIconsToolStripMenuItem.Image = IconResources.icon_16_view_large_icons;
            this.viewAsIconsToolStripMenuItem.Name = "viewAsIconsToolStripMenuItem";
            this.viewAsIconsToolStripMenuItem.Size = new System.Drawing.Size(144, 22);
            this.viewAsIconsToolStripMenuItem.Text = "View as &Icons";
            this.viewAsIconsToolStripMenuItem.Click += new System.EventHandler(this.viewAsIconsToolStripMenuItem_Click);
            // 
            // viewAsListToolStripMenuItem
            // 
            this.viewAsListToolStripMenuItem.Image = IconResources.icon_16_view_list;
            this.viewAsListToolStripMenuItem.Name = "viewAsListToolStripMenuItem";
            this.viewAsListToolStripMenuItem.Size = new System.Drawing.Size(144, 22);
            this.viewAsListToolStripMenuItem.Text = "View as &List";
            this.viewAsListToolStripMenuItem.Click += new System.EventHandler(this.viewAsListToolStripMenuItem_Click);
            // 
            // AttachmentCart
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.attachmentListView);
            this.Name = "AttachmentCart";
            this.Size = new System.Drawing.Size(553, 96);
            ((System.ComponentModel.ISupportInitialize)(this.attachmentListView)).EndInit();
            this.contextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
