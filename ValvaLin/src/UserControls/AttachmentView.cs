/*
 * Shows email attachments in a single-band Infragistics grid bound to a GridController's
 * attachment data source, and turns grid events into selection, menu and filter actions. When the
 * grid's selection changes, AfterSelectChange reaches OnActiveRow, which maps the active data row
 * to an AttachedDoc, stores it in _currentSelectedAttachment and publishes it on
 * OnSelectedAttachedDocSubject. A right click picks one of three context menus. Their handlers
 * hand either the whole selection (SelectedAttachedDocs) or the single active attachment to
 * decorator objects, together with the controller's last selected tree node. Load status messages
 * update the items label and rearm first-row selection, while the quick filter and the
 * IsInternal/IsMyEmail flag filters rewrite the band's column filters and report counts in the
 * same label. A GridController must be assigned before any action that reads it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reactive;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using Garnero.Services.ContextStore;
using static ValvaLin.Logging;
using ValvaLin.Extensions;
using ValvaLin.Forms;
using ValvaLin.Model;
using ValvaLin.Model.Decorator;
using ValvaLin.Model.Grid;
using ValvaLin.Properties;
using Garnero.Services.Rest;
using ColumnHeader = Infragistics.Win.UltraWinGrid.ColumnHeader;

namespace ValvaLin.UserControls
{
    /// <summary>
    /// Owns ultraGrid1 and itemsLabel. The host supplies the GridController and may subscribe to
    /// OnAddSelectedToCart, DoubleClickAttachment and OnSelectedAttachedDocSubject to take over
    /// cart, double-click and selection handling.
    /// </summary>
    public class AttachmentView : BaseUserControl
    {
        /// <summary>
        /// Holds the AfterSelectChange subscription made in InitSubscriptions, so Dispose can end
        /// it.
        /// </summary>
        private IDisposable _activeRowObserver;
        /// <summary>
        /// Set by the GridController setter from the data source's status stream and released in
        /// Dispose.
        /// </summary>
        private IDisposable _stautusObserver;
        /// <summary>
        /// Stays null until the GridController setter receives a non-null value. The open, print,
        /// save, send and import handlers read LastSelectedTreeNode from it.
        /// </summary>
        private GridController _gridController;
        /// <summary>
        /// True once SelectFirstRow has activated and selected a first row. OnNewLoadStatus sets it
        /// back to false at Finished, so each load gets one automatic first-row selection.
        /// </summary>
        private bool _firstRowSet;
        /// <summary>
        /// The header under the most recent right click that did not land on a cell. It may be null
        /// when that click hit neither a cell nor a header. The header menu handlers act on it.
        /// </summary>
        private ColumnHeader _lastClickedColumn;

        /// <summary>
        /// Having any subscriber switches cell right clicks from the attachment menu to the cart
        /// menu. The Add to Cart item raises it.
        /// </summary>
        public event Action OnAddSelectedToCart;
        /// <summary>
        /// When subscribed, a double click raises this instead of opening the selected attachments.
        /// </summary>
        public event Action DoubleClickAttachment;
        /// <summary>
        /// The last attachment taken from a data row by OnActiveRow. Open Parent Email, Save As and
        /// Import use it. It is not cleared when the selection empties or a group-by row becomes
        /// active.
        /// </summary>
        AttachedDoc _currentSelectedAttachment;
        /// <summary>
        /// Created in InitSubscriptions. It carries the active attachment, or null from
        /// SelectFirstRow when a load leaves rows but none visible.
        /// </summary>
        public Subject<AttachedDoc> OnSelectedAttachedDocSubject;

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The band's columns come from the bound data source. The code addresses "Attachment",
        /// "IsInternal" and "IsMyEmail" by key, so those columns must exist.
        /// </summary>
        private Infragistics.Win.UltraWinGrid.UltraGrid ultraGrid1;
        /// <summary>
        /// Shows load progress, row counts and filter counts. Every text change goes through
        /// SetItemsLabel so the label is repositioned.
        /// </summary>
        private Infragistics.Win.Misc.UltraLabel itemsLabel;
        /// <summary>
        /// Shown by MouseUp over a column header. Its items act on _lastClickedColumn.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip headerContextMenuStrip;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem groupByThisFieldToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem groupByBoxToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem removeThisColumnToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fieldChoserToolStripMenuItem;
        /// <summary>
        /// Shown for cell right clicks when nothing handles OnAddSelectedToCart.
        /// ShowAttachementMenu sets visibility, text and enabled state of its items each time.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip attachmentContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem openAttachmentToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openParentEmailToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveAsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem printToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem SaveAsManagedDocumentMenuItem;
        private System.Windows.Forms.ToolStripMenuItem insertIntoExsitingMangedDocumentToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        /// <summary>
        /// Holds only the Add to Cart item and replaces the attachment menu while a cart handler is
        /// subscribed.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip cartContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem addToCartToolStripMenuItem;
        /// <summary>
        /// The "Copy As" parent item. Its three children call CopyAs, and it is disabled as a whole
        /// when offline.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem asLinkToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem asAttachmentToolStripMenuItem;
        /// <summary>
        /// The "Send As" parent item. Its three children call SendAs, and it is disabled as a whole
        /// when offline.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem sendAsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem attachementToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem linkFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem reverseSortToolStripMenuItem;
        /// <summary>
        /// Like KMRToolStripMenuItem, shown only when VelviZoConfig.AllowCreateKmrFiles is true.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem asKMRToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem KMRToolStripMenuItem;

        /// <summary>
        /// InitializeComponent must run first because both init steps use ultraGrid1.
        /// </summary>
        public AttachmentView()
        {
            InitializeComponent();
            InitSubscriptions();
            InitGridSettings();
        }

        void InitGridSettings()
        {
            var searchHelper = new WinGridKeyboardSearchHelper(ultraGrid1);
            // Sets load-on-demand on the display layout. InitializeLayout later sets the same
            // style again on the layout it receives.
            ultraGrid1.DisplayLayout.LoadStyle = LoadStyle.LoadOnDemand;
            // Recomputes the label position from the grid's bounds whenever the control is
            // resized.
            this.Resize += (sender, args) => RepostionItemsLabel();
        }

        void InitSubscriptions()
        {
            // The subject is created before the event subscription, so OnActiveRow finds it
            // non-null after construction.
            OnSelectedAttachedDocSubject = new Subject<AttachedDoc>();
            // The subscription is kept so that Dispose can detach it from the grid.
            var rowChanges = Observable.FromEventPattern<EventArgs>(ultraGrid1, "AfterSelectChange").Select(ev => ev);
            _activeRowObserver = rowChanges.Subscribe(OnActiveRow);
        }

        /// <summary>
        /// Only a data row as ActiveRow publishes. With no active row, or a group-by row active,
        /// nothing is sent and subscribers keep the last attachment.
        /// </summary>
        void OnActiveRow(EventPattern<EventArgs> args)
        {
            if (ultraGrid1.ActiveRow != null && ultraGrid1.ActiveRow.IsDataRow)
            {
                // Stored even when nobody subscribes to the subject, because the single-attachment
                // menu actions read this field.
                _currentSelectedAttachment = RowToAttachedDocEx(ultraGrid1.ActiveRow);
                if (OnSelectedAttachedDocSubject != null)
                {
                    OnSelectedAttachedDocSubject.OnNext(_currentSelectedAttachment);
                }
            }
        }

        /// <summary>
        /// Group-by rows map to null, and so does a cell value that is not an AttachedDoc. Callers
        /// that map the whole selection can therefore receive null entries.
        /// </summary>
        private AttachedDoc RowToAttachedDocEx(UltraGridRow ultraGridRow)
        {
            if(ultraGridRow.IsGroupByRow)
            {
                return null;
            }
            // The as cast gives null instead of throwing when the cell holds another type or no
            // value.
            var attchment = ultraGridRow.Cells["Attachment"].Value as AttachedDoc;
            return attchment;
        }

        /// <summary>
        /// Runs when the grid builds its layout for a bound data source, so it applies after the
        /// designer settings and overrides some of them. For example, the designer's Dotted cell
        /// and row borders become None for cells and Solid for rows here.
        /// </summary>
        private void ultraGrid1_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // With en-US patterns this builds "ddd M/d/yyyy h:mm tt", where ddd is the abbreviated
            // day name.
            var shortDatePattern = CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;
            var pattern = CultureInfo.CurrentCulture.DateTimeFormat.ShortTimePattern;
            // ddd is a custom format specifier, so the day name also follows the current culture.
            var dateFormat = string.Format("ddd {0} {1}", shortDatePattern, pattern);

            // The grid's own multi-cell cut, copy and paste is turned off.
            ultraGrid1.DisplayLayout.Override.AllowMultiCellOperations = AllowMultiCellOperation.None;

            // Group rows can be toggled by their indicator or by a double click. Because all of
            // them start expanded, grouping never hides data rows at first.
            e.Layout.Override.GroupByRowExpansionStyle = GroupByRowExpansionStyle.ExpansionIndicatorAndDoubleClick;
            e.Layout.Override.GroupByRowInitialExpansionState = GroupByRowInitialExpansionState.Expanded;
            // Overrides the designer's EditAndSelectText, so a click selects the row instead of
            // editing the cell.
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
            // Only Bands[0] is shown, and all band-level code in this class reads Bands[0].
            e.Layout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            // Hidden at start; grouping by a field or the Group By Box toggle shows it.
            e.Layout.GroupByBox.Hidden = true;
            e.Layout.Scrollbars = Scrollbars.Both;
            e.Layout.AutoFitStyle = AutoFitStyle.ExtendLastColumn;
            e.Layout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            e.Layout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            e.Layout.Override.BorderStyleCell = UIElementBorderStyle.None;
            e.Layout.Override.CellAppearance.BorderAlpha = Alpha.UseAlphaLevel;
            e.Layout.Override.BorderStyleRow = UIElementBorderStyle.Solid;
            // Allows multi-row selection, and dragging selected rows raises SelectionDrag, which
            // starts the drag-drop.
            e.Layout.Override.SelectTypeRow = SelectType.ExtendedAutoDrag;
            e.Layout.LoadStyle = LoadStyle.LoadOnDemand;
            e.Layout.MaxColScrollRegions = 1;
            e.Layout.MaxRowScrollRegions = 1;
            // With zero indentation, nested group-by rows line up at the left edge instead of
            // stepping inward.
            e.Layout.Bands[0].IndentationGroupByRow = 0;

            // Any column without a case here is hidden and left out of the field chooser. That
            // includes the "Attachment" column that RowToAttachedDocEx reads, and any new model
            // property. IsInternal and IsMyEmail must stay as columns because the flag filters
            // address them by key.
            foreach (var column in e.Layout.Bands[0].Columns)
            {
                // Column keys are the property names of the bound items, so renaming a model
                // property drops its column into the default case.
                switch (column.Key)
                {
                    case "Filename":
                        column.Hidden = false;
                        column.Header.Caption = "Filename";
                        // Listed columns can be removed and later restored through the field
                        // chooser.
                        column.ExcludeFromColumnChooser = ExcludeFromColumnChooser.False;
                        // The VisiblePosition values 0 (Icon), 1 (Filename), 2 (Subject) and 3
                        // (Received) set the left-to-right column order.
                        column.Header.VisiblePosition = 1;
                        column.Width = 250;
                        break;
                    case "Subject":
                        column.Hidden = false;
                        column.Header.Caption = "Subject";
                        // The same Email image is drawn in every Subject cell, whatever the row.
                        column.CellAppearance.Image = Resources.Email;
                        column.ExcludeFromColumnChooser = ExcludeFromColumnChooser.False;
                        column.Header.VisiblePosition = 2;
                        column.Width = 250;
                        break;
                    case "EmailRecipients":
                        // Being hidden and excluded from the chooser, recipients are never shown
                        // and never matched by the quick filter, which searches visible columns
                        // only.
                        column.Hidden = true;
                        column.Header.Caption = "EmailRecipients";
                        column.ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
                        // PlainText shows the value as text instead of any editor-specific
                        // rendering.
                        column.CellDisplayStyle = CellDisplayStyle.PlainText;
                        break;
                    case "IsInternal":
                        column.Hidden = true;
                        column.ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
                        break;
                    case "IsMyEmail":
                        column.Hidden = true;
                        column.ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
                        break;
                    case "ReceivedDate":
                        column.Hidden = false;
                        column.Header.Caption = "Received";
                        column.ExcludeFromColumnChooser = ExcludeFromColumnChooser.False;
                        // Applies the culture-based pattern built above, for example "Tue 3/5/2024
                        // 9:07 AM" under en-US.
                        column.Format = dateFormat;
                        // OutlookDate grouping buckets dates by relative range, in the style of
                        // Outlook.
                        column.GroupByMode = GroupByMode.OutlookDate;
                        // Keeps the Received column on screen even when rows are grouped by it.
                        column.HiddenWhenGroupBy = Infragistics.Win.DefaultableBoolean.False;
                        column.Header.Appearance.TextHAlign = Infragistics.Win.HAlign.Left; 
                        column.Width = 80;
                        column.Header.VisiblePosition = 3;
                        // Matches the layout-wide RowSelect, so a click in this column also
                        // selects the row.
                        column.CellClickAction = CellClickAction.RowSelect;
                        // The initial sort shows the newest items first.
                        column.SortIndicator = SortIndicator.Descending;
                        break;
                    // MinWidth, MaxWidth and LockedWidth all fix the icon column at 20 pixels, so
                    // users cannot resize it.
                    case "Icon":
                        column.ExcludeFromColumnChooser = ExcludeFromColumnChooser.False;
                        column.Width = 20;
                        column.Header.Caption = "";
                        column.MinWidth = 20;
                        column.MaxWidth = 20;
                        column.Header.Appearance.ImageHAlign = HAlign.Center;
                        column.CellAppearance.ImageHAlign = HAlign.Center;
                        // Sorting the Icon column goes through FileExtensionComparer rather than
                        // the cell value's default comparison.
                        column.SortComparer = new FileExtensionComparer();
                        column.SortComparisonType = SortComparisonType.Default;
                        column.LockedWidth = true;
                        column.Header.Appearance.Image = Resources._class;
                        column.Header.VisiblePosition = 0;
                        break;
                    default:
                        // Also covers the "Attachment" column, which stays readable through
                        // Cells["Attachment"] while hidden.
                        column.Hidden = true;
                        column.ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
                        break;
                }
            }
   
        }

        /// <summary>
        /// The dialog is non-modal and owned by ParentForm; IsColumChoserShowing and
        /// CloseColumChoser find it only through OwnedForms. HiddenColumnsOnly lists the columns a
        /// user removed, so they can be restored.
        /// </summary>
        private void ShowColumChoser()
        {
            var chooserDialog = new ColumnChooserDialog {Text = "Field Chooser"};
            var columnChooser = chooserDialog.ColumnChooserControl;
            columnChooser.SourceGrid = ultraGrid1;
            // set the current band
            columnChooser.CurrentBand = ultraGrid1.DisplayLayout.Bands[0];

            columnChooser.Style = ColumnChooserStyle.HiddenColumnsOnly;

            columnChooser.MultipleBandSupport = MultipleBandSupport.SingleBandOnly;

            // show the dialog
            chooserDialog.Size = new Size(240, 200);
            // IsColumChoserShowing and CloseColumChoser look only in ParentForm.OwnedForms. With
            // no parent form, Owner is null and IsColumChoserShowing reports false.
            chooserDialog.Owner = this.ParentForm;   
            chooserDialog.StartPosition = FormStartPosition.CenterParent;
            // Show rather than ShowDialog, so the grid stays usable while the chooser is open.
            chooserDialog.Show();
        }

        /// <summary>
        /// ParentForm must be non-null. The toggle calls this only after IsColumChoserShowing has
        /// found the dialog, which requires a parent form.
        /// </summary>
        private void CloseColumChoser()
        {
            // Closes every owned ColumnChooserDialog, not only the first one found.
            var childeForms = this.ParentForm.OwnedForms;
            foreach (var form in childeForms)
            {
                if (form.GetType() == typeof (ColumnChooserDialog))
                {
                    form.Close();
                }
            }
        }

        /// <summary>
        /// Only an exact ColumnChooserDialog type counts, not subclasses. Without a parent form the
        /// result is false.
        /// </summary>
        private bool IsColumChoserShowing()
        {
            // Keeps scanning after a match, so any ColumnChooserDialog among the owned forms gives
            // true.
            var result = false;
            if (this.ParentForm != null)
            {
                var childeForms = this.ParentForm.OwnedForms;
                foreach (var form in childeForms)
                {
                    if (form.GetType() == typeof (ColumnChooserDialog))
                    {
                        result = true;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Setting SortIndicator re-sorts the band by that column. Nothing happens when no header
        /// was right-clicked.
        /// </summary>
        private void SortColunmAssendingClick(object sender, EventArgs e)
        {
            if (_lastClickedColumn != null)
            {
                _lastClickedColumn.Column.SortIndicator = SortIndicator.Ascending;
            }
        }

        private void SortColunmDescendingClick(object sender, EventArgs e)
        {
            if (_lastClickedColumn != null)
            {
                _lastClickedColumn.Column.SortIndicator = SortIndicator.Descending;
            }
        }

        /// <summary>
        /// Listed columns are not excluded from the chooser, so a column hidden here appears in the
        /// Field Chooser and can be shown again.
        /// </summary>
        private void RemoveColumnClick(object sender, EventArgs e)
        {
            if (_lastClickedColumn != null)
            {
                _lastClickedColumn.Column.Hidden = true;
            }
        }

        /// <summary>
        /// SortedColumns.Add with descending and groupBy both true groups by the clicked column in
        /// descending order. The box is shown so the grouping can be dragged back out. This relies
        /// on MouseUp having set _lastClickedColumn.
        /// </summary>
        private void GroupByThisColumnClick(object sender, EventArgs e)
        {
            ultraGrid1.DisplayLayout.GroupByBox.Hidden = false;
            ultraGrid1.DisplayLayout.Bands[0].SortedColumns.Add(_lastClickedColumn.Column.Key, true, true);
        }

        /// <summary>
        /// Toggles the chooser: opens it when none is found among the owned forms, and otherwise
        /// closes it.
        /// </summary>
        private void fieldChoserToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!IsColumChoserShowing())
            {
                ShowColumChoser();
            }
            else
            {
                CloseColumChoser();
            }
        }

        private void groupByBoxToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Toggles the box. GroupByThisColumnClick only ever shows it.
            ultraGrid1.DisplayLayout.GroupByBox.Hidden = !ultraGrid1.DisplayLayout.GroupByBox.Hidden;
        }

        /// <summary>
        /// Copy and Move are both offered, so the drop target chooses the effect.
        /// </summary>
        private void ultraGrid1_SelectionDrag(object sender, CancelEventArgs e)
        {
            // The payload is the selected-rows collection itself, so a drop target must accept
            // that type.
            ultraGrid1.DoDragDrop(ultraGrid1.Selected.Rows, DragDropEffects.Copy | DragDropEffects.Move);
        }

        /// <summary>
        /// Does nothing offline. A host handler on DoubleClickAttachment replaces the default open.
        /// </summary>
        private void ultraGrid1_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            // Offline, double clicks do nothing at all, and the host event is not raised either.
            if (!Globals.ThisAddIn.isOffline)
            {
                if (DoubleClickAttachment != null)
                {
                    DoubleClickAttachment();
                }
                else
                {
                    OpenCurrentlySelectedAttachment();
                }
            }

        }

        /// <summary>
        /// Acts on every selected row, not just the active one.
        /// </summary>
        void OpenCurrentlySelectedAttachment()
        {
            this.Cursor = Cursors.WaitCursor;

            // Group-by rows in the selection contribute null entries to this list.
            var selectedAttachments = SelectedAttachedDocs;
            // The decorator gets the session and the controller's last selected node, so a
            // GridController must be assigned first.
            var decorator = new AttachedDocListDecorator(selectedAttachments, ThisAddIn.LorviniaSession, _gridController.LastSelectedTreeNode);
            decorator.OpenAttachements();

            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Only right clicks are handled. On a cell, the cart menu replaces the full menu whenever
        /// a host has subscribed to OnAddSelectedToCart. On a header, the header is remembered for
        /// the header-menu actions. Anywhere else nothing happens.
        /// </summary>
        private void ultraGrid1_MouseUp(object sender, MouseEventArgs e)
        {
            // Left and middle clicks return here and keep the grid's default behaviour.
            if(e.Button != MouseButtons.Right)
                return;

            var point = new Point(e.X, e.Y);

            // MouseEventArgs coordinates are relative to the grid, which is the space
            // ElementFromPoint expects.
            UIElement elem = ((UltraGrid) sender).DisplayLayout.UIElement.ElementFromPoint(point);
            if (elem == null) return;

            // GetContext walks the element's context, so a click on any part of a cell gives that
            // cell, and anything else gives null.
            var cell = elem.GetContext(typeof(UltraGridCell)) as UltraGridCell;
            if (cell != null)
            {
                if (OnAddSelectedToCart != null)
                {
                    ShowCartMenu(cell);
                }
                else
                {
                    ShowAttachementMenu(cell, point);
                }
            }
            else
            {
                // Overwritten on every non-cell right click, with null when the element is not a
                // header.
                _lastClickedColumn = elem.GetContext(typeof(ColumnHeader)) as ColumnHeader;
                if (_lastClickedColumn != null)
                {
                    // The point is relative to the grid, so the menu opens where the header was
                    // clicked.
                    headerContextMenuStrip.Show(ultraGrid1, point);
                }
            }
        }

        /// <summary>
        /// Uses the same selection rule as the attachment menu. The menu is placed at the screen
        /// cursor position rather than at a grid-relative point.
        /// </summary>
        void ShowCartMenu(UltraGridCell cell)
        {
            var selectedRow = cell.Row;
            // Contains tests the clicked row against the current selection before anything
            // changes.
            var currentRowInSelection = ultraGrid1.Selected.Rows.Contains(selectedRow);
            // An exact comparison, so Ctrl+Shift or Ctrl+Alt count as no Ctrl and the selection is
            // replaced.
            var isCtrlPressed = ModifierKeys == Keys.Control;

            if (!currentRowInSelection && !isCtrlPressed)
            {
                ultraGrid1.Selected.Rows.Clear();
                ultraGrid1.ActiveRow = selectedRow;
                ultraGrid1.Selected.Rows.Add(selectedRow);
                selectedRow.Activate();
            }

            // Cursor.Position is in screen coordinates, which is what the parameterless-control
            // overload expects.
            cartContextMenuStrip.Show(Cursor.Position);
        }

        /// <summary>
        /// Right-clicking a row outside the selection, without Ctrl alone held, replaces the
        /// selection with that row. A row already selected keeps a multi-row selection so the
        /// chosen action applies to all of them.
        /// </summary>
        void ShowAttachementMenu(UltraGridCell cell, Point mousePoint)
        {
            var selectedRow = cell.Row;
            var currentRowInSelection = ultraGrid1.Selected.Rows.Contains(selectedRow);
            var isCtrlPressed = ModifierKeys == Keys.Control;

            if(!currentRowInSelection && !isCtrlPressed)
            {
                ultraGrid1.Selected.Rows.Clear();
                ultraGrid1.ActiveRow = selectedRow;
                ultraGrid1.Selected.Rows.Add(selectedRow);
                selectedRow.Activate();
            }
 
            // The counts are read after the selection may have been replaced. Save As and Import
            // act on _currentSelectedAttachment only, so they are limited to exactly one row.
            var selectionIsOne = ultraGrid1.Selected.Rows.Count == 1;
            var selectionMore1 = ultraGrid1.Selected.Rows.Count > 1;
            // The managed-document items depend on the two-tab view option from configuration.
            var is2tabView = VelviZoConfig.TabOptions == TabOptions.TwoTabView;
            SaveAsManagedDocumentMenuItem.Visible = is2tabView;
            // Import appears only in the two-tab view with exactly one selected row, because it
            // acts on _currentSelectedAttachment alone.
            insertIntoExsitingMangedDocumentToolStripMenuItem.Visible = is2tabView && selectionIsOne;
            saveAsToolStripMenuItem.Enabled = selectionIsOne;
            // The label text switches to the plural resources for more than one row. For example,
            // three selected rows show SendAsAttahmentsLabel, and one row shows
            // SendAsAttachmentLabel.
            attachementToolStripMenuItem.Text = selectionMore1 ? Resources.SendAsAttahmentsLabel : Resources.SendAsAttachmentLabel;
            asLinkToolStripMenuItem.Text = selectionMore1 ? Resources.CopyingAttachedDocsAsLink: Resources.CopyingAttachedDocAsLink;
            asAttachmentToolStripMenuItem.Text = selectionMore1 ? Resources.CopyingAttachedDocs : Resources.CopyingAttachedDoc;
            asKMRToolStripMenuItem.Text = selectionMore1 ? Resources.CopyingEmailsAsKMR : Resources.CopyingEmailAsKMR;
            linkFileToolStripMenuItem.Text = selectionMore1 ? Resources.SendAsLinks : Resources.SendAsLink;
            KMRToolStripMenuItem.Text = selectionMore1 ? Resources.CopyingEmailsAsKMR : Resources.CopyingEmailAsKMR;
            // The KMR and link items in both submenus are shown only when KMR file creation is
            // allowed.
            linkFileToolStripMenuItem.Visible = VelviZoConfig.AllowCreateKmrFiles;
            asLinkToolStripMenuItem.Visible = VelviZoConfig.AllowCreateKmrFiles;
            asKMRToolStripMenuItem.Visible = VelviZoConfig.AllowCreateKmrFiles;
            KMRToolStripMenuItem.Visible = VelviZoConfig.AllowCreateKmrFiles;
            insertIntoExsitingMangedDocumentToolStripMenuItem.Text = Resources.ImportIntoExsitingSeriesLabel;
           

            attachmentContextMenuStrip.Show(ultraGrid1, mousePoint);
            
            // These items are disabled after the menu is shown. When online they are enabled
            // again, and Save As keeps the value recomputed above.
            if (Globals.ThisAddIn.isOffline)
            {
                openAttachmentToolStripMenuItem.Enabled = false;
                saveAsToolStripMenuItem.Enabled = false;
                printToolStripMenuItem.Enabled = false;
                SaveAsManagedDocumentMenuItem.Enabled = false;
                insertIntoExsitingMangedDocumentToolStripMenuItem.Enabled = false;
                toolStripMenuItem1.Enabled = false;
                sendAsToolStripMenuItem.Enabled = false;
                SaveAsManagedDocumentMenuItem.Enabled = false;
            }
            else
            {
                // Save As is left as set above, so online it stays limited to a single selection.
                openAttachmentToolStripMenuItem.Enabled = true;
                printToolStripMenuItem.Enabled = true;
                SaveAsManagedDocumentMenuItem.Enabled = true;
                insertIntoExsitingMangedDocumentToolStripMenuItem.Enabled = true;
                toolStripMenuItem1.Enabled = true;
                sendAsToolStripMenuItem.Enabled = true;
            }
        }

        private void openAttachmentToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenCurrentlySelectedAttachment();
        }

        /// <summary>
        /// Prints every selected attachment through the list decorator, not just the active one.
        /// </summary>
        private void printToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;

            var selectedAttachments = SelectedAttachedDocs;
            var decorator = new AttachedDocListDecorator(selectedAttachments, ThisAddIn.LorviniaSession, _gridController.LastSelectedTreeNode);
            decorator.PrintAttachements();

            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Acts on the active attachment, not the whole selection. A container id is passed only
        /// when the node has one and is not RECENT_AREA.
        /// </summary>
        private void openParentEmailToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;

            // Works on _currentSelectedAttachment, so it needs a prior data-row activation and an
            // assigned GridController.
            var decorator = new AttachedDocDecorator(_currentSelectedAttachment, ThisAddIn.LorviniaSession, _gridController.LastSelectedTreeNode);
            if (_gridController.LastSelectedTreeNode.ContainerId.IsNotNullOrEmpty())
            {
                if (_gridController.LastSelectedTreeNode.ContextType == "RECENT_AREA")
                {
                    decorator.OpenParentEmail();
                }
                else
                {
                    // The container id is passed as a one-element list.
                    var ids = new List<string>() {_gridController.LastSelectedTreeNode.ContainerId};
                    decorator.OpenParentEmail(ids);
                }
            }
            else
            {
                decorator.OpenParentEmail();
            }

            this.Cursor = Cursors.Default;
      
        }

        /// <summary>
        /// Saves only the active attachment. An IOException shows the locked-file message and is
        /// logged, while other exceptions propagate. The cursor is reset in finally either way.
        /// </summary>
        private void saveAsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                using (var fileDialog = new SaveFileDialog())
                {
                    // _currentSelectedAttachment must be non-null. It stays null until OnActiveRow
                    // has seen a data row, and the dialog proposes its Filename as the default
                    // name.
                    fileDialog.FileName = _currentSelectedAttachment.Filename;
                    var result = fileDialog.ShowDialog();
                    if (result == DialogResult.OK)
                    {
                        this.Cursor = Cursors.WaitCursor;
                        var decorator = new AttachedDocDecorator(_currentSelectedAttachment, ThisAddIn.LorviniaSession, _gridController.LastSelectedTreeNode);

                        decorator.SaveAttachedDocToDisk(fileDialog.FileName);

                        // Shown only after SaveAttachedDocToDisk returns. An exception skips it
                        // and goes to the catch or propagates.
                        MessageBox.Show(Resources.DownloadCompleteMessage, Resources.VelviZoName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }                    
                }

            }
            catch (IOException ioe)
            {
                MessageBox.Show(Resources.AttachmentFileLockedByOtherProcess, Resources.VelviZoName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Log comes from the static Logging import.
                Log.Error(ioe);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }

        }


        /// <summary>
        /// A new list is built on every read, in selection order. A selected group-by row
        /// contributes a null entry.
        /// </summary>
        public AttachedDocList SelectedAttachedDocs
        {
            get
            {
                var selectedAttachments = new AttachedDocList();
                selectedAttachments.AddRange(ultraGrid1.Selected.Rows.Cast<UltraGridRow>().Select(row => RowToAttachedDocEx(row)));
                return selectedAttachments;
            }
        }

        /// <summary>
        /// Only Ctrl alone with A selects; Ctrl+Shift+A does not.
        /// </summary>
        private void ultraGrid1_KeyDown(object sender, KeyEventArgs e)
        {
            // Adds every non-group-by row to the existing selection, so SelectedAttachedDocs gets
            // no null entries from Ctrl+A.
            if (e.Modifiers == Keys.Control && e.KeyCode == Keys.A)
            {
                ultraGrid1.Selected.Rows.AddRange(ultraGrid1.Rows.GetAllNonGroupByRows());
            }
        }

        /// <summary>
        /// The selector allows a single managed document and only the first is used. The grid is
        /// reloaded only after a successful import. A RestException is shown to the user, and other
        /// exceptions propagate.
        /// </summary>
        private void insertIntoExsitingMangedDocumentToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Stays null when the dialog is cancelled, so the import below is skipped.
            ManagedDocArtifactList selectedManagedDocs = null;
            using (var mdSelector = new ManagedDocArtifactSelector())
            {
                mdSelector.Type = ManagedDocArtifactSelector.AttachmentType.ManagedDoc;
                // Single selection means at most one managed document comes back.
                mdSelector.SelectType = SelectType.Single;
                mdSelector.HideInsertAs();
                var result = mdSelector.ShowDialog();
                // Sets the wait cursor through Cursor.Current after the dialog returns, whatever
                // the result.
                Cursor.Current = Cursors.WaitCursor;
                if (result == DialogResult.OK)
                {
                    selectedManagedDocs = mdSelector.ManagedDocArtifactList;
                }
                mdSelector.Dispose();
            }

            // Proceeds only with a confirmed, non-empty selection.
            if (selectedManagedDocs != null && selectedManagedDocs.Any())
            {
                try
                {
                    var decorator = new AttachedDocDecorator(_currentSelectedAttachment, ThisAddIn.LorviniaSession, _gridController.LastSelectedTreeNode);
                    // The active attachment becomes a new version in the chosen managed document's
                    // series.
                    decorator.SaveIntoVersionSeries(selectedManagedDocs.First());
                    MessageBox.Show(Resources.ImportisComplete, Resources.VelviZoName,
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    RefreshDocGrid();
                }
                catch (RestException restException)
                {
                    Log.Error(restException);
                    // Turns the REST failure into a message for the user.
                    var builder = new RestExceptionMessageBuilder(restException);
                    var restExceptionMessage = builder.GetRestExceptionMessage();
                    MessageBox.Show(restExceptionMessage, Resources.VelviZoName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            Cursor.Current = Cursors.Default;
        }


        /// <summary>
        /// Saves every selected attachment as a managed document and then reloads the grid. An
        /// exception skips the reload and the cursor reset.
        /// </summary>
        private void SaveAsManagedDocumentMenuItem_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;

            var selectedAttachments = SelectedAttachedDocs;
            var decorator = new AttachedDocListDecorator(selectedAttachments, ThisAddIn.LorviniaSession, _gridController.LastSelectedTreeNode);
            decorator.SaveAsManagedDocuments();

            RefreshDocGrid();

            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Reloads the last selected tree node in the "EMAIL_ARTIFACT" context so newly created
        /// managed documents appear.
        /// </summary>
        void RefreshDocGrid()
        {
            // SetContainer reloads the grid for the node, and the resulting status messages update
            // the label and rearm first-row selection.
            _gridController.SetContainer(_gridController.LastSelectedTreeNode, "EMAIL_ARTIFACT");
        }

        /// <summary>
        /// Does nothing when no cart handler is subscribed.
        /// </summary>
        private void addToCartToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (OnAddSelectedToCart != null)
            {
                OnAddSelectedToCart();
            }
        }

        /// <summary>
        /// Non-empty text clears all column filters and then ORs a Contains condition over every
        /// visible column, so hidden columns are never searched. This also drops any IsInternal or
        /// IsMyEmail filter. Null or empty text clears the filters instead of applying one.
        /// </summary>
        public void SetQuickFilter(string txt)
        {
            if (!string.IsNullOrEmpty(txt))
            {
                ultraGrid1.DisplayLayout.Bands[0].ColumnFilters.ClearAllFilters();
                // With Or, a row passes when any visible column contains the text. For example,
                // "invoice" matches a row whose Filename is "invoice.pdf" even if its Subject does
                // not contain it.
                ultraGrid1.DisplayLayout.Bands[0].ColumnFilters.LogicalOperator = FilterLogicalOperator.Or;
                foreach (UltraGridColumn column in ultraGrid1.DisplayLayout.Bands[0].Columns)
                {
                    if (!column.Hidden && txt.Length > 0)
                    {
                        // ColumnFilters is indexed by the column's position in the band, which is
                        // the same index as the column itself.
                        ultraGrid1.DisplayLayout.Bands[0].ColumnFilters[column.Index].FilterConditions.Add(FilterComparisionOperator.Contains, txt);
                    }
                }
            }
            else
            {
                if (ultraGrid1.Rows.ColumnFilters[0] != null)
                {
                    ultraGrid1.Rows.ColumnFilters[0].ClearFilterConditions();
                    ultraGrid1.Rows.ColumnFilters.ClearAllFilters();
                }
            }
            // The count reflects the rows left visible after filtering.
            SetItemsLabel(string.Format("Filtered Items: {0}", ultraGrid1.Rows.VisibleRowCount));
            // Selects the first visible row only if no first row has been set since the last
            // finished load.
            SelectFirstRow();
        }

        internal void ClearQuickFilter()
        {
            // Unlike SetQuickFilter with empty text, this does not update the label or touch the
            // selection.
            ultraGrid1.Rows.ColumnFilters.ClearAllFilters();
        }

        public WinGridKeyboardSearchHelper searchHelper { get; set; }

        /// <summary>
        /// Keeps the first selected row on screen after the order changes.
        /// </summary>
        private void ultraGrid1_AfterSortChange(object sender, BandEventArgs e)
        {
            // Selected.Rows keeps the order of selection, so index 0 is the first row that was
            // selected.
            var selectedRows = ultraGrid1.Selected.Rows;
            if (selectedRows != null && selectedRows.Count > 0)
            {
                var row = selectedRows[0];
                // Scrolls the row into view without changing the selection or the active row.
                ultraGrid1.ActiveRowScrollRegion.ScrollRowIntoView(row);
            }
        }

        private void asKMRToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CopyAs(CopyAsTypes.KMR);
        }

        private void asAttachmentToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CopyAs(CopyAsTypes.Attachment);
        }

        private void AsLinkToolStripMenuItemOnClick(object sender, EventArgs e)
        {
            CopyAs(CopyAsTypes.Link);
        }

        /// <summary>
        /// Downloads every selected attachment and puts it on the clipboard in the requested form:
        /// attachment, KMR or link.
        /// </summary>
        void CopyAs(CopyAsTypes type)
        {
            Cursor.Current = Cursors.WaitCursor;

            var selecttedAttachments = SelectedAttachedDocs;
            var decorator = new AttachedDocListDecorator(selecttedAttachments, ThisAddIn.LorviniaSession, _gridController.LastSelectedTreeNode);
            decorator.DownloadAndCopytoClipboard(type);

            Cursor.Current = Cursors.Default;
        }

        private void attachementToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SendAs(CopyAsTypes.Attachment);
        }

        private void LinkToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SendAs(CopyAsTypes.Link);
        }

        /// <summary>
        /// In RECENT_AREA the target node comes from the first container of the first selected
        /// attachment's email artifact. First() throws when the selection is empty or the artifact
        /// has no containers. The cursor is reset in finally, but exceptions still reach the
        /// caller.
        /// </summary>
        void SendAs(CopyAsTypes type)
        {
            this.Cursor = Cursors.WaitCursor;

            try
            {
                Garnero.Services.ContextStore.TreeNode treeNode;

                // Reads the property getter, which returns _gridController, so the null
                // requirement is the same.
                if (GridController.LastSelectedTreeNode.ContextType == "RECENT_AREA")
                {
                    // The second argument is passed as null, and only the first selected
                    // attachment's email artifact is fetched.
                    var artifact = ThisAddIn.LorviniaSession.MainService.GetEmailArtifact(SelectedAttachedDocs.First().EmailArtifactId, null);
                    var containers = artifact.Containers;
                    // Helper converts the first container into the tree node that ForwardAsNewMail
                    // targets.
                    treeNode = Helper.ContainerToTreeNode(containers.First());
                }
                else
                {
                    treeNode = GridController.LastSelectedTreeNode;
                }

                var selecttedAttachments = SelectedAttachedDocs;
                // The decorator still gets the last selected node, while ForwardAsNewMail gets
                // treeNode. The two differ only in RECENT_AREA.
                var decorator = new AttachedDocListDecorator(selecttedAttachments, ThisAddIn.LorviniaSession, _gridController.LastSelectedTreeNode);
                decorator.ForwardAsNewMail(treeNode, type);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
           
        }

        private void KMRToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SendAs(CopyAsTypes.KMR);
        }
        
        private void ultraGrid1_Resize(object sender, EventArgs e)
        {
        

        }
        
        /// <summary>
        /// Flips every sorted column, group-by columns included. With no sorted column nothing
        /// changes.
        /// </summary>
        private void reverseSortToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var sorted = ultraGrid1.DisplayLayout.Bands[0].SortedColumns;
            foreach (UltraGridColumn column in sorted)
            {
                // Descending becomes Ascending and anything else becomes Descending. For example,
                // Received sorted newest first flips to oldest first.
                column.SortIndicator = column.SortIndicator == SortIndicator.Descending ? SortIndicator.Ascending : SortIndicator.Descending;
            }
        }

        /// <summary>
        /// Setting null is ignored, so the getter stays null until a controller is assigned; every
        /// open, print, save, send and refresh action reads _gridController and needs it set first.
        /// Each non-null assignment rebinds the grid and subscribes to the status stream, and
        /// DistinctUntilChanged drops a status message equal to the one before it.
        /// </summary>
        public GridController GridController
        {
            set {
                // Ignoring null keeps the previous controller and its bindings in place.
                if (value == null) return;
                _gridController = value;
                // Binding a data source builds the layout and raises InitializeLayout, which
                // applies the column setup.
                ultraGrid1.DataSource = _gridController.AttachmentDataSource;
                _stautusObserver = _gridController.AttachmentDataSource.StatusSubject.DistinctUntilChanged().Subscribe(OnNewLoadStatus);
            }
            get { return _gridController; }
        }

        /// <summary>
        /// The label is AutoSize, so its width changes with the text; repositioning must follow
        /// every text change.
        /// </summary>
        void SetItemsLabel(string labelText)
        {
            // MaybeInvoke wraps the text change and the repositioning, so both happen together in
            // one call on the label.
            itemsLabel.MaybeInvoke(() =>
            {
                itemsLabel.Text = labelText;
                RepostionItemsLabel();
            });
        }

        /// <summary>
        /// The label is pinned inside the grid's bottom-right corner. For example, grid Right 827
        /// and label width 77 give Left 731, and grid Bottom 316 and height 17 give Top 299.
        /// </summary>
        void RepostionItemsLabel()
        {
            itemsLabel.Left = (ultraGrid1.Right - itemsLabel.Width)  - 19;
            itemsLabel.Top = (ultraGrid1.Bottom - itemsLabel.Height);
        }

        /// <summary>
        /// Selection of the first row runs once per load. _firstRowSet is cleared only when a load
        /// finishes. When rows exist but none are visible, null is published so subscribers drop
        /// the previous attachment. With no rows at all nothing is published and the flag stays
        /// false.
        /// </summary>
        void SelectFirstRow()
        {
            if (!_firstRowSet)
            {
                ultraGrid1.MaybeInvoke(() =>
                {
                    // Both checks are needed: Rows must exist and contain at least one row before
                    // visible counts are meaningful.
                    if (ultraGrid1.Rows != null && ultraGrid1.Rows.Any())
                    {
                        if (ultraGrid1.Rows.VisibleRowCount > 0)
                        {
                            // Clears the selection first, so afterward only the first row is
                            // selected.
                            ultraGrid1.Selected.Rows.Clear();
                            // Visible index 0 follows the current sort, grouping and filter. Under
                            // grouping it can be a group-by row, and then OnActiveRow publishes
                            // nothing.
                            var firstRow = ultraGrid1.Rows.GetRowAtVisibleIndex(0);
                            if (firstRow != null)
                            {
                                if (!firstRow.Activated)
                                {
                                    firstRow.Activate();
                                }
                                if (!firstRow.Selected)
                                {
                                    firstRow.Selected = true;
                                }
                                // The flag is set only when a first row was found, so a later call
                                // can retry.
                                _firstRowSet = true;
                            }
                        }
                        else
                        {
                            this.OnSelectedAttachedDocSubject.OnNext(null);
                        }
                    }
                });
              } 
        }

        /// <summary>
        /// At Finished the label reads Message, count and noun, for example "X 3 Attachments" or "X
        /// 1 Attachment". Clearing _firstRowSet lets the next quick filter select the first row
        /// again.
        /// </summary>
        void OnNewLoadStatus(LoadStatusMessage message)
        {
            switch (message.Status)
            {
                case LoadStatus.Reset:
                    // Reset shows "Searching" when the controller is displaying search results,
                    // and "Loading" otherwise.
                    SetItemsLabel(_gridController.CurrentGridDisplayResult == GridController.GridDisplayResultType.Search ? "Searching" : "Loading");
                    break;
                case LoadStatus.Start:
                    SetItemsLabel("Loading");
                    break;
                // Intermediate progress leaves the label as it is.
                case LoadStatus.Loading:
                    break;
                case LoadStatus.Finished:
                    ultraGrid1.MaybeInvoke(() => SetItemsLabel(string.Format("{0} {1} {2}", message.Message, ultraGrid1.Rows.VisibleRowCount, ultraGrid1.Rows.VisibleRowCount == 1 ? "Attachment" : "Attachments")));
                    _firstRowSet = false;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Only the IsInternal conditions are cleared. An IsMyEmail filter and the And operator
        /// stay in place.
        /// </summary>
        internal void RemoveExternalAttachmentFilter()
        {
            ultraGrid1.DisplayLayout.Bands[0].ColumnFilters["IsInternal"].FilterConditions.Clear();
            // Refreshes the label with the filtered count after the condition change.
            SetFilterCount();
        }

        /// <summary>
        /// The two flag filters are ANDed. If an IsMyEmail filter is present, everything is cleared
        /// and both conditions are re-added, so the IsMyEmail condition survives this call.
        /// Quick-filter conditions do not survive it.
        /// </summary>
        internal void ApplyExternalAttachmentFilter()
        {
            // And makes a row pass only when every flag condition holds.
            ultraGrid1.DisplayLayout.Bands[0].ColumnFilters.LogicalOperator = FilterLogicalOperator.And;
            // Checks for an IsMyEmail condition before ClearAllFilters erases it, so it can be
            // re-added.
            if (ultraGrid1.DisplayLayout.Bands[0].ColumnFilters["IsMyEmail"].FilterConditions.Count > 0)
            {
                ultraGrid1.DisplayLayout.Bands[0].ColumnFilters.ClearAllFilters();
                ultraGrid1.DisplayLayout.Bands[0].ColumnFilters["IsInternal"].FilterConditions.Add(FilterComparisionOperator.Equals, false);
                ultraGrid1.DisplayLayout.Bands[0].ColumnFilters["IsMyEmail"].FilterConditions.Add(FilterComparisionOperator.Equals,
                    true);
            }
            else
            {
                ultraGrid1.DisplayLayout.Bands[0].ColumnFilters.ClearAllFilters();
                ultraGrid1.DisplayLayout.Bands[0].ColumnFilters["IsInternal"].FilterConditions.Add(FilterComparisionOperator.Equals,
                    false);
            }
            SetFilterCount();
        }

        internal void RemoveInternalAttachmentFilter()
        {
            // Clears the same IsInternal conditions as RemoveExternalAttachmentFilter, whichever
            // value they test.
            ultraGrid1.DisplayLayout.Bands[0].ColumnFilters["IsInternal"].FilterConditions.Clear();
            SetFilterCount();
        }

        /// <summary>
        /// Mirror of ApplyExternalAttachmentFilter with IsInternal equal to true, keeping an
        /// existing IsMyEmail condition the same way.
        /// </summary>
        internal void ApplyInternalAttachmentFilter()
        {
            ultraGrid1.DisplayLayout.Bands[0].ColumnFilters.LogicalOperator = FilterLogicalOperator.And;
            if (ultraGrid1.DisplayLayout.Bands[0].ColumnFilters["IsMyEmail"].FilterConditions.Count > 0)
            {
                ultraGrid1.DisplayLayout.Bands[0].ColumnFilters.ClearAllFilters();
                ultraGrid1.DisplayLayout.Bands[0].ColumnFilters["IsInternal"].FilterConditions.Add(FilterComparisionOperator.Equals, true);
                ultraGrid1.DisplayLayout.Bands[0].ColumnFilters["IsMyEmail"].FilterConditions.Add(FilterComparisionOperator.Equals,
                    true);
            }
            else
            {
                ultraGrid1.DisplayLayout.Bands[0].ColumnFilters.ClearAllFilters();
                ultraGrid1.DisplayLayout.Bands[0].ColumnFilters["IsInternal"].FilterConditions.Add(FilterComparisionOperator.Equals,
                    true);
            }
            SetFilterCount();
        }

        /// <summary>
        /// Clears only the IsMyEmail conditions. An IsInternal filter stays, and so does the And
        /// operator.
        /// </summary>
        public void RemoveMyAttachmentFilter()
        {
            ultraGrid1.DisplayLayout.Bands[0].ColumnFilters["IsMyEmail"].FilterConditions.Clear();
            SetFilterCount();
        }

        /// <summary>
        /// IsInternal and IsMyEmail are ANDed. An existing IsInternal filter is rebuilt as true
        /// here, while ApplyMyAttachmentExternalFilter rebuilds it as false. ClearAllFilters also
        /// removes any quick-filter conditions.
        /// </summary>
        public void ApplyMyAttachmentFilter()
        {
            ultraGrid1.DisplayLayout.Bands[0].ColumnFilters.LogicalOperator = FilterLogicalOperator.And;
            if (ultraGrid1.DisplayLayout.Bands[0].ColumnFilters["IsInternal"].FilterConditions.Count > 0)
            {
                ultraGrid1.DisplayLayout.Bands[0].ColumnFilters.ClearAllFilters();
                ultraGrid1.DisplayLayout.Bands[0].ColumnFilters["IsInternal"].FilterConditions.Add(FilterComparisionOperator.Equals,
                   true);
                ultraGrid1.DisplayLayout.Bands[0].ColumnFilters["IsMyEmail"].FilterConditions.Add(FilterComparisionOperator.Equals,
                    true);
            }
            else
            {
                ultraGrid1.DisplayLayout.Bands[0].ColumnFilters.ClearAllFilters();
                ultraGrid1.DisplayLayout.Bands[0].ColumnFilters["IsMyEmail"].FilterConditions.Add(FilterComparisionOperator.Equals,
                     true);
            }
            SetFilterCount();
        }

        /// <summary>
        /// When an IsInternal filter is present it is rebuilt as false alongside IsMyEmail true.
        /// Otherwise only IsMyEmail true is applied.
        /// </summary>
        public void ApplyMyAttachmentExternalFilter()
        {
            ultraGrid1.DisplayLayout.Bands[0].ColumnFilters.LogicalOperator = FilterLogicalOperator.And;
            if (ultraGrid1.DisplayLayout.Bands[0].ColumnFilters["IsInternal"].FilterConditions.Count > 0)
            {
                ultraGrid1.DisplayLayout.Bands[0].ColumnFilters.ClearAllFilters();
                ultraGrid1.DisplayLayout.Bands[0].ColumnFilters["IsInternal"].FilterConditions.Add(FilterComparisionOperator.Equals,
                   false);
                ultraGrid1.DisplayLayout.Bands[0].ColumnFilters["IsMyEmail"].FilterConditions.Add(FilterComparisionOperator.Equals,
                    true);
            }
            else
            {
                ultraGrid1.DisplayLayout.Bands[0].ColumnFilters.ClearAllFilters();
                ultraGrid1.DisplayLayout.Bands[0].ColumnFilters["IsMyEmail"].FilterConditions.Add(FilterComparisionOperator.Equals,
                     true);
            }
            SetFilterCount();
        }

        /// <summary>
        /// Four of ten rows passing reads "4 Emails Filtered". When nothing is filtered out, one
        /// row reads "1 Email".
        /// </summary>
        void SetFilterCount()
        {
            var totalCount = ultraGrid1.Rows.Count;
            var filteredCount = ultraGrid1.Rows.FilteredInRowCount;

            // The noun is plural only above one, so a count of zero reads "0 Email".
            if (totalCount != filteredCount)
                SetItemsLabel(string.Format("{0} {1} Filtered", ultraGrid1.Rows.FilteredInRowCount,
                    ultraGrid1.Rows.FilteredInRowCount > 1 ? "Emails" : "Email"));
            else
                SetItemsLabel(string.Format("{0} {1}", ultraGrid1.Rows.FilteredInRowCount,
                    ultraGrid1.Rows.FilteredInRowCount > 1 ? "Emails" : "Email"));
        }

        /// <summary>
        /// Both observers are disposed only when components is non-null, which InitializeComponent
        /// guarantees.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Observers and components are released only on explicit disposal, not from a
            // finalizer.
            if (disposing && (components != null))
            {
                if (_activeRowObserver != null)
                {
                    _activeRowObserver.Dispose();
                }
                if (_stautusObserver != null)
                {
                    _stautusObserver.Dispose();
                }

                components.Dispose();
            }
            // Always runs, so the base control is released even when components is null.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the three context menus, the items label and the grid, sets their designer
        /// appearance, and wires the grid events to the handlers above. InitializeLayout later
        /// overrides CellClickAction and the border styles set here. The label is added before the
        /// grid, which puts it in front of the docked grid.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            this.headerContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.reverseSortToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.fieldChoserToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.removeThisColumnToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.groupByThisFieldToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.groupByBoxToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.attachmentContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.openAttachmentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openParentEmailToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.sendAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.attachementToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.linkFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.KMRToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.asKMRToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.asAttachmentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.asLinkToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.SaveAsManagedDocumentMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.insertIntoExsitingMangedDocumentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cartContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.addToCartToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.itemsLabel = new Infragistics.Win.Misc.UltraLabel();
            this.ultraGrid1 = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.headerContextMenuStrip.SuspendLayout();
            this.attachmentContextMenuStrip.SuspendLayout();
            this.cartContextMenuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid1)).BeginInit();
            this.SuspendLayout();
            // 
            // headerContextMenuStrip
            // 
            this.headerContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.reverseSortToolStripMenuItem,
            this.toolStripSeparator1,
            this.fieldChoserToolStripMenuItem,
            this.removeThisColumnToolStripMenuItem,
            this.groupByThisFieldToolStripMenuItem,
            this.groupByBoxToolStripMenuItem});
            this.headerContextMenuStrip.Name = "headerContextMenuStrip";
            this.headerContextMenuStrip.Size = new System.Drawing.Size(186, 120);
            // 
            // reverseSortToolStripMenuItem
            // 
            this.reverseSortToolStripMenuItem.Image = ValvaLin.Properties.Resources.sort;
            this.reverseSortToolStripMenuItem.Name = "reverseSortToolStripMenuItem";
            this.reverseSortToolStripMenuItem.Size = new System.Drawing.Size(185, 22);
            this.reverseSortToolStripMenuItem.Text = "Reverse Sort";
            this.reverseSortToolStripMenuItem.Click += new System.EventHandler(this.reverseSortToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(182, 6);
            // 
            // fieldChoserToolStripMenuItem
            // 
            this.fieldChoserToolStripMenuItem.Image = ValvaLin.Properties.Resources.field;
            this.fieldChoserToolStripMenuItem.Name = "fieldChoserToolStripMenuItem";
            this.fieldChoserToolStripMenuItem.Size = new System.Drawing.Size(185, 22);
            this.fieldChoserToolStripMenuItem.Text = "Field Chooser";
            this.fieldChoserToolStripMenuItem.Click += new System.EventHandler(this.fieldChoserToolStripMenuItem_Click);
            // 
            // removeThisColumnToolStripMenuItem
            // 
            this.removeThisColumnToolStripMenuItem.Name = "removeThisColumnToolStripMenuItem";
            this.removeThisColumnToolStripMenuItem.Size = new System.Drawing.Size(185, 22);
            this.removeThisColumnToolStripMenuItem.Text = "Remove this Column";
            this.removeThisColumnToolStripMenuItem.Click += new System.EventHandler(this.RemoveColumnClick);
            // 
            // groupByThisFieldToolStripMenuItem
            // 
            this.groupByThisFieldToolStripMenuItem.Image = ValvaLin.Properties.Resources.groupby;
            this.groupByThisFieldToolStripMenuItem.Name = "groupByThisFieldToolStripMenuItem";
            this.groupByThisFieldToolStripMenuItem.Size = new System.Drawing.Size(185, 22);
            this.groupByThisFieldToolStripMenuItem.Text = "Group By This Field";
            this.groupByThisFieldToolStripMenuItem.Click += new System.EventHandler(this.GroupByThisColumnClick);
            // 
            // groupByBoxToolStripMenuItem
            // 
            this.groupByBoxToolStripMenuItem.Image = ValvaLin.Properties.Resources.groupbox;
            this.groupByBoxToolStripMenuItem.Name = "groupByBoxToolStripMenuItem";
            this.groupByBoxToolStripMenuItem.Size = new System.Drawing.Size(185, 22);
            this.groupByBoxToolStripMenuItem.Text = "Group By Box";
            this.groupByBoxToolStripMenuItem.Click += new System.EventHandler(this.groupByBoxToolStripMenuItem_Click);
            // 
            // attachmentContextMenuStrip
            // 
            this.attachmentContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openAttachmentToolStripMenuItem,
            this.openParentEmailToolStripMenuItem,
            this.printToolStripMenuItem,
            this.saveAsToolStripMenuItem,
            this.toolStripSeparator4,
            this.sendAsToolStripMenuItem,
            this.toolStripMenuItem1,
            this.toolStripSeparator3,
            this.SaveAsManagedDocumentMenuItem,
            this.insertIntoExsitingMangedDocumentToolStripMenuItem});
            this.attachmentContextMenuStrip.Name = "attachmentContextMenuStrip";
            this.attachmentContextMenuStrip.Size = new System.Drawing.Size(302, 214);
            // 
            // openAttachmentToolStripMenuItem
            // 
            this.openAttachmentToolStripMenuItem.Image = IconResources.icon_16_open;
            this.openAttachmentToolStripMenuItem.Name = "openAttachmentToolStripMenuItem";
            this.openAttachmentToolStripMenuItem.Size = new System.Drawing.Size(301, 22);
            this.openAttachmentToolStripMenuItem.Text = "Open Attachment";
            this.openAttachmentToolStripMenuItem.Click += new System.EventHandler(this.openAttachmentToolStripMenuItem_Click);
            // 
            // openParentEmailToolStripMenuItem
            // 
            this.openParentEmailToolStripMenuItem.Image = IconResources.icon_16_email_open;
            this.openParentEmailToolStripMenuItem.Name = "openParentEmailToolStripMenuItem";
            this.openParentEmailToolStripMenuItem.Size = new System.Drawing.Size(301, 22);
            this.openParentEmailToolStripMenuItem.Text = "Open Parent Email";
            this.openParentEmailToolStripMenuItem.Click += new System.EventHandler(this.openParentEmailToolStripMenuItem_Click);
            // 
            // printToolStripMenuItem
            // 
            this.printToolStripMenuItem.Image = IconResources.icon_16_print;
            this.printToolStripMenuItem.Name = "printToolStripMenuItem";
            this.printToolStripMenuItem.Size = new System.Drawing.Size(301, 22);
            this.printToolStripMenuItem.Text = "Print";
            this.printToolStripMenuItem.Click += new System.EventHandler(this.printToolStripMenuItem_Click);
            // 
            // saveAsToolStripMenuItem
            // 
            this.saveAsToolStripMenuItem.Image = IconResources.icon_16_save_as;
            this.saveAsToolStripMenuItem.Name = "saveAsToolStripMenuItem";
            this.saveAsToolStripMenuItem.Size = new System.Drawing.Size(301, 22);
            this.saveAsToolStripMenuItem.Text = "Save As ...";
            this.saveAsToolStripMenuItem.Click += new System.EventHandler(this.saveAsToolStripMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(298, 6);
            // 
            // sendAsToolStripMenuItem
            // 
            this.sendAsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.attachementToolStripMenuItem,
            this.KMRToolStripMenuItem,
            this.linkFileToolStripMenuItem});
            this.sendAsToolStripMenuItem.Image = IconResources.icon_16_email;
            this.sendAsToolStripMenuItem.Name = "sendAsToolStripMenuItem";
            this.sendAsToolStripMenuItem.Size = new System.Drawing.Size(301, 22);
            this.sendAsToolStripMenuItem.Text = "Send As";
            // 
            // attachementToolStripMenuItem
            // 
            this.attachementToolStripMenuItem.Image = IconResources.icon_16_email_attachment;
            this.attachementToolStripMenuItem.Name = "attachementToolStripMenuItem";
            this.attachementToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.attachementToolStripMenuItem.Text = "Attachment";
            this.attachementToolStripMenuItem.Click += new System.EventHandler(this.attachementToolStripMenuItem_Click);
            // 
            // KMRToolStripMenuItem
            // 
            this.KMRToolStripMenuItem.Image = IconResources.document_km;
            this.KMRToolStripMenuItem.Name = "KMRToolStripMenuItem";
            this.KMRToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.KMRToolStripMenuItem.Text = "KMR Link";
            this.KMRToolStripMenuItem.Visible = true;
            this.KMRToolStripMenuItem.Click += new System.EventHandler(this.KMRToolStripMenuItem_Click);
            // 
            // linkFileToolStripMenuItem
            // 
            this.linkFileToolStripMenuItem.Image = IconResources.icon_16_link;
            this.linkFileToolStripMenuItem.Name = "linkFileToolStripMenuItem";
            this.linkFileToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.linkFileToolStripMenuItem.Text = "URL Link";
            this.linkFileToolStripMenuItem.Visible = true;
            this.linkFileToolStripMenuItem.Click += new System.EventHandler(this.LinkToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.asAttachmentToolStripMenuItem,
            this.asKMRToolStripMenuItem,
            this.asLinkToolStripMenuItem});
            this.toolStripMenuItem1.Image = IconResources.icon_16_copy;
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(301, 22);
            this.toolStripMenuItem1.Text = "Copy As";
            // 
            // asAttachmentToolStripMenuItem
            // 
            this.asAttachmentToolStripMenuItem.Image = IconResources.icon_16_email_attachment;
            this.asAttachmentToolStripMenuItem.Name = "asAttachmentToolStripMenuItem";
            this.asAttachmentToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.asAttachmentToolStripMenuItem.Text = "Attachment";
            this.asAttachmentToolStripMenuItem.Click += new System.EventHandler(this.asAttachmentToolStripMenuItem_Click);
            // 
            // asKMRToolStripMenuItem
            // 
            this.asKMRToolStripMenuItem.Image = IconResources.document_km;
            this.asKMRToolStripMenuItem.Name = "asKMRToolStripMenuItem";
            this.asKMRToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.asKMRToolStripMenuItem.Text = "KMR Link";
            this.asKMRToolStripMenuItem.Visible = true;
            this.asKMRToolStripMenuItem.Click += new System.EventHandler(this.asKMRToolStripMenuItem_Click);
            // 
            // asLinkToolStripMenuItem
            // 
            this.asLinkToolStripMenuItem.Image = IconResources.icon_16_link;
            this.asLinkToolStripMenuItem.Name = "asLinkToolStripMenuItem";
            this.asLinkToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.asLinkToolStripMenuItem.Text = "URL Link";
            this.asLinkToolStripMenuItem.Visible = true;
            this.asLinkToolStripMenuItem.Click += new System.EventHandler(this.AsLinkToolStripMenuItemOnClick);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(298, 6);
            // 
            // SaveAsManagedDocumentMenuItem
            // 
            this.SaveAsManagedDocumentMenuItem.Image = IconResources.icon_16_check_in;
            this.SaveAsManagedDocumentMenuItem.Name = "SaveAsManagedDocumentMenuItem";
            this.SaveAsManagedDocumentMenuItem.Size = new System.Drawing.Size(301, 22);
            this.SaveAsManagedDocumentMenuItem.Text = "Save As Managed Document ...";
            this.SaveAsManagedDocumentMenuItem.Click += new System.EventHandler(this.SaveAsManagedDocumentMenuItem_Click);
            // 
            // insertIntoExsitingMangedDocumentToolStripMenuItem
            // 
            this.insertIntoExsitingMangedDocumentToolStripMenuItem.Image = IconResources.icon_16_document_replace_working;
            this.insertIntoExsitingMangedDocumentToolStripMenuItem.Name = "insertIntoExsitingMangedDocumentToolStripMenuItem";
            this.insertIntoExsitingMangedDocumentToolStripMenuItem.Size = new System.Drawing.Size(301, 22);
            this.insertIntoExsitingMangedDocumentToolStripMenuItem.Text = "Import into Existing Managed Document ...";
            this.insertIntoExsitingMangedDocumentToolStripMenuItem.Click += new System.EventHandler(this.insertIntoExsitingMangedDocumentToolStripMenuItem_Click);
            // 
            // cartContextMenuStrip
            // 
            this.cartContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addToCartToolStripMenuItem});
            this.cartContextMenuStrip.Name = "cartContextMenuStrip";
            this.cartContextMenuStrip.Size = new System.Drawing.Size(136, 26);
            // 
            // addToCartToolStripMenuItem
            // 
            this.addToCartToolStripMenuItem.Image = IconResources.icon_16_add_button;
            this.addToCartToolStripMenuItem.Name = "addToCartToolStripMenuItem";
            this.addToCartToolStripMenuItem.Size = new System.Drawing.Size(135, 22);
            this.addToCartToolStripMenuItem.Text = "Add to Cart";
            this.addToCartToolStripMenuItem.Click += new System.EventHandler(this.addToCartToolStripMenuItem_Click);
            // 
            // itemsLabel
            // 
            this.itemsLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance1.TextHAlignAsString = "Right";
            this.itemsLabel.Appearance = appearance1;
            this.itemsLabel.AutoSize = true;
            this.itemsLabel.Location = new System.Drawing.Point(747, 295);
            this.itemsLabel.Name = "itemsLabel";
            this.itemsLabel.Size = new System.Drawing.Size(77, 17);
            this.itemsLabel.TabIndex = 5;
            this.itemsLabel.Text = "0 Attachments";
            // 
            // ultraGrid1
            // 
            appearance2.BackColor = System.Drawing.SystemColors.Window;
            appearance2.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ultraGrid1.DisplayLayout.Appearance = appearance2;
            this.ultraGrid1.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraGrid1.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance3.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance3.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance3.BorderColor = System.Drawing.SystemColors.Window;
            this.ultraGrid1.DisplayLayout.GroupByBox.Appearance = appearance3;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ultraGrid1.DisplayLayout.GroupByBox.BandLabelAppearance = appearance4;
            this.ultraGrid1.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance5.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance5.BackColor2 = System.Drawing.SystemColors.Control;
            appearance5.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance5.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ultraGrid1.DisplayLayout.GroupByBox.PromptAppearance = appearance5;
            this.ultraGrid1.DisplayLayout.MaxColScrollRegions = 1;
            this.ultraGrid1.DisplayLayout.MaxRowScrollRegions = 1;
            appearance6.BackColor = System.Drawing.SystemColors.Window;
            appearance6.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ultraGrid1.DisplayLayout.Override.ActiveCellAppearance = appearance6;
            appearance7.BackColor = System.Drawing.SystemColors.Highlight;
            appearance7.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ultraGrid1.DisplayLayout.Override.ActiveRowAppearance = appearance7;
            this.ultraGrid1.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ultraGrid1.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance8.BackColor = System.Drawing.SystemColors.Window;
            this.ultraGrid1.DisplayLayout.Override.CardAreaAppearance = appearance8;
            appearance9.BorderColor = System.Drawing.Color.Silver;
            appearance9.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ultraGrid1.DisplayLayout.Override.CellAppearance = appearance9;
            this.ultraGrid1.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ultraGrid1.DisplayLayout.Override.CellPadding = 0;
            appearance10.BackColor = System.Drawing.SystemColors.Control;
            appearance10.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance10.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance10.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance10.BorderColor = System.Drawing.SystemColors.Window;
            this.ultraGrid1.DisplayLayout.Override.GroupByRowAppearance = appearance10;
            appearance11.TextHAlignAsString = "Left";
            this.ultraGrid1.DisplayLayout.Override.HeaderAppearance = appearance11;
            this.ultraGrid1.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ultraGrid1.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance12.BackColor = System.Drawing.SystemColors.Window;
            appearance12.BorderColor = System.Drawing.Color.Silver;
            this.ultraGrid1.DisplayLayout.Override.RowAppearance = appearance12;
            this.ultraGrid1.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance13.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ultraGrid1.DisplayLayout.Override.TemplateAddRowAppearance = appearance13;
            this.ultraGrid1.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ultraGrid1.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ultraGrid1.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ultraGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGrid1.Location = new System.Drawing.Point(0, 0);
            this.ultraGrid1.Name = "ultraGrid1";
            this.ultraGrid1.Size = new System.Drawing.Size(827, 316);
            this.ultraGrid1.TabIndex = 0;
            this.ultraGrid1.Text = "ultraGrid1";
            this.ultraGrid1.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.ultraGrid1_InitializeLayout);
            this.ultraGrid1.SelectionDrag += new System.ComponentModel.CancelEventHandler(this.ultraGrid1_SelectionDrag);
            this.ultraGrid1.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.ultraGrid1_DoubleClickRow);
            this.ultraGrid1.AfterSortChange += new Infragistics.Win.UltraWinGrid.BandEventHandler(this.ultraGrid1_AfterSortChange);
            this.ultraGrid1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ultraGrid1_KeyDown);
            this.ultraGrid1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ultraGrid1_MouseUp);
            this.ultraGrid1.Resize += new System.EventHandler(this.ultraGrid1_Resize);
            // 
            // AttachmentView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.itemsLabel);
            this.Controls.Add(this.ultraGrid1);
            this.Name = "AttachmentView";
            this.Size = new System.Drawing.Size(827, 316);
            this.headerContextMenuStrip.ResumeLayout(false);
            this.attachmentContextMenuStrip.ResumeLayout(false);
            this.cartContextMenuStrip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
