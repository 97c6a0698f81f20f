/*
 * A modal picker that lets the user choose a location node for an email or for a plain filing
 * request. It offers two trees: a list of weighted suggestions that is filled in by a prediction
 * callback, and the full lookup tree, which can be filtered, switched by workspace collection or
 * reloaded after a search. The static SelectTNode overloads build the form, apply the stored popup
 * size, load nodes, optionally place the form at the cursor and show it modally. After it closes
 * they read SelectedTNode, add it to recents and write the form's size back as strings. Both
 * trees' handlers keep only one selection and enable OK only for nodes that are fileable and allow
 * creating artifacts, while the static fileDetete flag carries the File & Delete choice out to the
 * overloads that take a ref parameter.
 */
using Garnero.Services.ContextStore;
using ValvaLin.Extensions;
using ValvaLin.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using TreeNode = Garnero.Services.ContextStore.TreeNode;
namespace ValvaLin.Forms
{
	public class ContextSelector : BaseForm
	{
		/// <summary>
		/// The node handed back to SelectTNode callers. Selection handlers and the Shift shortcuts
		/// set it, and Cancel and Do Not File clear it.
		/// </summary>
		public TreeNode SelectedTNode;
		public string SelectedFolderPath;
		/// <summary>
		/// Static, so every instance shares one value, and it persists between dialogs.
		/// </summary>
		public static bool fileDetete;
		/// <summary>
		/// Null when the parameterless constructor is used, and then both label texts fall back to
		/// their generic forms.
		/// </summary>
		private EmailArtifact _emailArtifact;
		/// <summary>
		/// Counts LocationChanged events that did not mark the form as moved, and
		/// Form_LocationChanged reads it.
		/// </summary>
		public int isAutoTrigggered;
		private IContainer components;
		private Panel panel1;
		private UserControls.ContextLookUpControl contextLookUpControl1;
		private Label label1;
		private Label label2;
		private Label label3;
		private TreeView suggestedTreeView;
		private ImageList imageList1;
		private SplitContainer splitContainer1;
		private Infragistics.Win.Misc.UltraButton cancelButton;
		private Infragistics.Win.Misc.UltraButton okButton;
		private Infragistics.Win.Misc.UltraButton searchButton;
		private ComboBox cbWorkspaceCollection;
		private Label lblWorkspace;
		public CheckBox chbFileDelete;
		private Infragistics.Win.Misc.UltraButton closeButton;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtFilterTerm;
		/// <summary>
		/// Used by the SelectTNode overloads that take no email. This constructor leaves the Do Not
		/// File button at its designer visibility, which is shown, instead of applying
		/// CanSendAndDoNotFile.
		/// </summary>
		public ContextSelector()
		{
			this.InitializeComponent();
			// Must run after InitializeComponent, because it toggles controls that
			// InitializeComponent creates.
			this.ShowHidePublicWorkSpaceCollections();
			// This is set true on construction and reset only in ContextSelector_FormClosed.
			ThisAddIn.IsInModal = true;
			// These two subscriptions are how choices made in the lookup tree reach SelectedTNode
			// and the OK button.
			this.contextLookUpControl1.NodeDoubleClicked += new Action<TreeNode>(this.contextLookUpControl1_NodeDoubleClicked);
			this.contextLookUpControl1.NodeSelected += new Action<TreeNode, bool>(this.contextLookUpControl1_NodeSelected);
			this.contextLookUpControl1.SetBackColour(Color.White);
			this.suggestedTreeView.SetDoubleBuffering();
			this.suggestedTreeView.SetExplorerTheme();
		}
		/// <summary>
		/// Only this constructor loads and saves window settings and requests suggestions. The
		/// parameterless one does neither, so its callers hide the suggestions pane themselves.
		/// </summary>
		public ContextSelector(EmailArtifact emailArtifact)
		{
			// Must be assigned before InitializeComponent, which reads it to build the subject and
			// received-date label texts.
			this._emailArtifact = emailArtifact;
			this.InitializeComponent();
			// Runs before SetFormSize, so a stored PopUpWidth or PopUpHeight can still replace the
			// size chosen here.
			this.LoadFormSettings();
			this.ShowHidePublicWorkSpaceCollections();
			ThisAddIn.IsInModal = true;
			this.contextLookUpControl1.ShowNonFileableNodes = false;
			this.contextLookUpControl1.NodeDoubleClicked += new Action<TreeNode>(this.contextLookUpControl1_NodeDoubleClicked);
			this.contextLookUpControl1.NodeSelected += new Action<TreeNode, bool>(this.contextLookUpControl1_NodeSelected);
			// When suggestions are hidden by config or the add-in is offline, the prediction
			// service is never called, so label1 is never hidden by a callback.
			if (VelviZoConfig.HideSuggested || Globals.ThisAddIn.isOffline)
			{
				this.HideSugestionsUi();
			}
			else
			{
				// The suggestions tree stays empty, and label1 keeps reading "Calculating
				// suggestions...", until OnGetSugestedTreeNodesWithWeighting runs.
				this.GetSugestedContext(emailArtifact);
			}
			// The Do Not File button, which closes with DialogResult.Ignore, is shown only when
			// the config allows it.
			this.closeButton.Visible = VelviZoConfig.CanSendAndDoNotFile;
			this.contextLookUpControl1.SetBackColour(Color.White);
			this.suggestedTreeView.SetDoubleBuffering();
			this.suggestedTreeView.SetExplorerTheme();
			// Both handlers are attached only in this constructor.
			this.LocationChanged += new EventHandler(this.Form_LocationChanged);
			base.FormClosing += new FormClosingEventHandler(this.YourCustomForm_FormClosing);
		}
		private void Form_LocationChanged(object sender, EventArgs e)
		{
			// The first LocationChanged only counts, because it comes from the form's own initial
			// placement. A later move records CSisMoved once and then unsubscribes. If CSisMoved
			// is already true, the counter just keeps rising.
			if (this.isAutoTrigggered >= 1 && !Settings.Default.CSisMoved)
			{
				Settings.Default.CSisMoved = true;
				Settings.Default.Save();
				this.LocationChanged -= new EventHandler(this.Form_LocationChanged);
			}
			else
			{
				// For example, the first event only raises the counter from 0 to 1, and the second
				// event (with CSisMoved false) saves the flag.
				this.isAutoTrigggered++;
			}
		}
		private void YourCustomForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Runs before FormClosed, which is where IsInModal is reset.
			this.SaveFormSettings();
		}
		private void SaveFormSettings()
		{
			// Any exception, such as one from Settings.Save, is swallowed so that closing goes on.
			try
			{
				Screen screen = Screen.FromControl(this);
				// The minimum saved size is 40% by 60% of the working area, so 1920x1040 gives
				// 768x624. A smaller window is enlarged. The flags are also reset so the next load
				// recomputes the size as if it were the first run.
				int minWidth = (int)(screen.WorkingArea.Width * 0.4);
				int minHeight = (int)(screen.WorkingArea.Height * 0.6);
				// If either dimension is too small, both are replaced. For example, 1000x500 on a
				// 1920x1040 working area becomes 768x624, so the width shrinks.
				if (base.Width < minWidth || base.Height < minHeight)
				{
					base.Size = new Size(minWidth, minHeight);
					Settings.Default.IsFirstRun = true;
					Settings.Default.CSisMoved = false;
					Settings.Default.Save();
				}
				// These values are saved after any enlargement, so the stored size is never below
				// the minimum for this screen.
				Settings.Default.FormSize = base.Size;
				Settings.Default.FormLocation = base.Location;
				Settings.Default.FormState = base.WindowState;
				Settings.Default.Save();
			}
			catch (Exception)
			{
			}
		}
		/// <summary>
		/// Called by the email constructor when suggestions are off, and by both overloads that
		/// take no email. label3 is not hidden here.
		/// </summary>
		private void HideSugestionsUi()
		{
			this.label2.Visible = false;
			// Collapsing the suggestions panel and moving the split container into label2's place,
			// grown by label2's height, keeps its bottom edge where it was.
			this.splitContainer1.Panel1Collapsed = true;
			this.splitContainer1.Location = this.label2.Location;
			this.splitContainer1.Size = new Size(this.splitContainer1.Size.Width, this.splitContainer1.Size.Height + this.label2.Height);
		}
		private void LoadFormSettings()
		{
			try
			{
				// The first run sizes the form from the screen and clears the flag. Otherwise the
				// saved FormSize is used, whether or not the form was moved. SetFormSize runs
				// after this constructor and overrides either size unless PopUpWidth/PopUpHeight
				// is "0".
				if (Settings.Default.IsFirstRun)
				{
					Screen screen = Screen.FromControl(this);
					// Same 40% by 60% rule as SaveFormSettings, taken from the screen that holds
					// the form at this point.
					int minWidth = (int)(screen.WorkingArea.Width * 0.4);
					int minHeight = (int)(screen.WorkingArea.Height * 0.6);
					base.Size = new Size(minWidth, minHeight);
					Settings.Default.IsFirstRun = false;
					Settings.Default.Save();
				}
				else if (!Settings.Default.IsFirstRun && !Settings.Default.CSisMoved)
				{
					Size formSize = Settings.Default.FormSize;
					base.Size = formSize;
				}
				else
				{
					Size formSize2 = Settings.Default.FormSize;
					base.Size = formSize2;
				}
			}
			catch (Exception)
			{
			}
		}
		private void ShowHidePublicWorkSpaceCollections()
		{
			// Both flags are needed. The same pair also gates PopulateWorkSpaceComboBox, so the
			// combo is only visible when it is bound.
			if (VelviZoConfig.ReturnPublicWorkspaces && VelviZoConfig.ReturnPublicWorkspacesPaging)
			{
				this.cbWorkspaceCollection.Visible = true;
				this.lblWorkspace.Visible = true;
			}
			else
			{
				this.cbWorkspaceCollection.Visible = false;
				this.lblWorkspace.Visible = false;
			}
		}
		private void GetSugestedContext(EmailArtifact emailArtifact)
		{
			// The result reaches the form only through OnGetSugestedTreeNodesWithWeighting. The
			// last two arguments are passed as null.
			ThisAddIn.LorviniaSession.MainService.GetPredictedTreeNodesForEmailAsync(emailArtifact, new Action<TreeNodeWithWeightingList>(this.OnGetSugestedTreeNodesWithWeighting), null, null);
		}
		private void OnGetSugestedTreeNodesWithWeighting(TreeNodeWithWeightingList treeNodeWithWeightingList)
		{
			if (treeNodeWithWeightingList.Any<TreeNodeWithWeighting>())
			{
				// This query is lazy. The TreeNode objects are only built when ToArray runs inside
				// the MaybeInvoke delegate below, so creating the controls happens there as well.
				var enumerable = from node in treeNodeWithWeightingList
				select new
				{
					// For example, weighting 85 with path "[X]Sales" splits into "", "X" and
					// "Sales". When HideWorkspaceCode is on, that gives "85% Sales". A path with
					// no brackets is shown whole, with leading white space trimmed.
					node,
					display = string.Format("{0}% {1}", node.Weighting, ((node.ContainerFolderPath.Split(new char[]
				{
					'[',
					']'
				}).Length > 2 && VelviZoConfig.HideWorkspaceCode) ? node.ContainerFolderPath.Split(new char[]
				{
					'[',
					']'
				})[2] : node.ContainerFolderPath).TrimStart(new char[0]))
				} into item
				select new System.Windows.Forms.TreeNode(item.display)
				{
					// The service node is kept in Tag so that AfterSelect, double-click and the
					// Shift+1..3 shortcuts can read it back.
					Tag = item.node,
					ToolTipText = item.node.Description,
					ImageIndex = 0,
					SelectedImageIndex = 0
				};
				// The prediction callback may arrive off the UI thread, so all tree changes go
				// through MaybeInvoke. Both branches hide the "Calculating suggestions..." label.
				this.suggestedTreeView.MaybeInvoke(delegate
				{
					this.suggestedTreeView.BeginUpdate();
					// AddRange appends to whatever nodes the tree already holds.
					this.suggestedTreeView.Nodes.AddRange(enumerable.ToArray<System.Windows.Forms.TreeNode>());
					this.suggestedTreeView.EndUpdate();
					this.label1.Visible = false;
				});
			}
			else
			{
				this.suggestedTreeView.MaybeInvoke(delegate
				{
					this.suggestedTreeView.BeginUpdate();
					// The placeholder node has no Tag, so selecting or double-clicking it never
					// enables OK or picks a node.
					this.suggestedTreeView.Nodes.Add("noNode", "No Suggestions Found", 1, 1);
					this.suggestedTreeView.EndUpdate();
					this.label1.Visible = false;
				});
			}
		}
		/// <summary>
		/// Static and takes the form as an argument so that the SelectTNode overloads can call it
		/// on the instance they create.
		/// </summary>
		private static void PopulateWorkSpaceComboBox(ContextSelector frmSelector)
		{
			if (VelviZoConfig.ReturnPublicWorkspacesPaging && VelviZoConfig.ReturnPublicWorkspaces)
			{
				// The combo shows each entry's Key and yields its Value as SelectedValue. It is
				// only bound when both paging flags are on, matching its visibility.
				frmSelector.cbWorkspaceCollection.DataSource = new BindingSource(ThisAddIn.WorkspaceCollectionNames, null);
				frmSelector.cbWorkspaceCollection.DisplayMember = "Key";
				frmSelector.cbWorkspaceCollection.ValueMember = "Value";
			}
		}
		/// <summary>
		/// Returns the chosen node, or null after Cancel, Do Not File, closing the window or an
		/// exception. This overload reports neither File &amp; Delete nor Do Not File.
		/// </summary>
		public static TreeNode SelectTNode(bool atMousePostion, IntPtr hWnd, EmailArtifact emailArtifact)
		{
			TreeNode treeNode = null;
			try
			{
				using (ContextSelector contextSelector = new ContextSelector(emailArtifact))
				{
					// Called after the constructor, so a stored popup size wins over the size
					// LoadFormSettings chose.
					ContextSelector.SetFormSize(contextSelector);
					// OK stays disabled until a selection handler finds a node that is fileable
					// and allows creating artifacts.
					contextSelector.okButton.Enabled = false;
					// The nodes come from the shared tree model each time the dialog opens.
					List<TreeNode> nodes = ThisAddIn.ContextTreeModel.GetNodes();
					contextSelector.SetNodes(nodes);
					if (VelviZoConfig.ReturnPublicWorkspacesPaging && VelviZoConfig.ReturnPublicWorkspaces)
					{
						ContextSelector.PopulateWorkSpaceComboBox(contextSelector);
					}
					if (atMousePostion)
					{
						// The right edge of the form goes to the cursor, 10 px below it. For
						// example, cursor (1200,300) with width 400 gives (800,310).
						Point location2 = new Point(Cursor.Position.X - contextSelector.Width, Cursor.Position.Y + 10);
						contextSelector.Location = location2;
					}
					// A zero handle shows the dialog without an owner. Otherwise the wrapped
					// window becomes the owner.
					if (hWnd == IntPtr.Zero)
					{
						contextSelector.ShowDialog();
					}
					else
					{
						contextSelector.ShowDialog(new WindowWrapper(hWnd));
					}
					// The form is still inside the using block, so its DialogResult and
					// SelectedTNode can be read here.
					if (contextSelector.DialogResult == DialogResult.OK)
					{
						treeNode = ContextSelector.SetSelectNode(contextSelector);
					}
					// Written on every close, including Cancel, so the next SetFormSize reuses
					// whatever size the user left.
					VelviZoConfig.PopUpWidth = contextSelector.Width.ToString(CultureInfo.InvariantCulture);
					VelviZoConfig.PopUpHeight = contextSelector.Height.ToString(CultureInfo.InvariantCulture);
				}
				// The node is added to recents only when OK produced one. Exceptions are logged
				// and yield null, but _fileDelete is still copied afterwards.
				if (treeNode != null)
				{
					ThisAddIn.ContextTreeModel.AddRecent(treeNode);
				}
			}
			catch (Exception ex)
			{
				Logging.Log.Error(ex);
			}
			return treeNode;
		}
		/// <summary>
		/// Same flow as the overload without a ref parameter, plus the File &amp; Delete flag.
		/// </summary>
		public static TreeNode SelectTNode(bool atMousePostion, IntPtr hWnd, EmailArtifact emailArtifact, ref bool _fileDelete)
		{
			TreeNode treeNode = null;
			try
			{
				using (ContextSelector contextSelector = new ContextSelector(emailArtifact))
				{
					ContextSelector.SetFormSize(contextSelector);
					contextSelector.okButton.Enabled = false;
					List<TreeNode> nodes = ThisAddIn.ContextTreeModel.GetNodes();
					contextSelector.SetNodes(nodes);
					if (VelviZoConfig.ReturnPublicWorkspacesPaging && VelviZoConfig.ReturnPublicWorkspaces)
					{
						ContextSelector.PopulateWorkSpaceComboBox(contextSelector);
					}
					if (atMousePostion)
					{
						Point location2 = new Point(Cursor.Position.X - contextSelector.Width, Cursor.Position.Y + 10);
						contextSelector.Location = location2;
					}
					if (hWnd == IntPtr.Zero)
					{
						contextSelector.ShowDialog();
					}
					else
					{
						contextSelector.ShowDialog(new WindowWrapper(hWnd));
					}
					if (contextSelector.DialogResult == DialogResult.OK)
					{
						treeNode = ContextSelector.SetSelectNode(contextSelector);
					}
					VelviZoConfig.PopUpWidth = contextSelector.Width.ToString(CultureInfo.InvariantCulture);
					VelviZoConfig.PopUpHeight = contextSelector.Height.ToString(CultureInfo.InvariantCulture);
				}
				if (treeNode != null)
				{
					ThisAddIn.ContextTreeModel.AddRecent(treeNode);
				}
			}
			catch (Exception ex)
			{
				Logging.Log.Error(ex);
			}
			// Because the flag is static, Cancel here reports the value from the last dialog that
			// set it. For example, an earlier OK with the box ticked gives true here together with
			// a null node.
			_fileDelete = ContextSelector.fileDetete;
			return treeNode;
		}
		/// <summary>
		/// Adds Do Not File reporting on top of the File &amp; Delete flag.
		/// </summary>
		public static TreeNode SelectTNode(bool atMousePostion, IntPtr hWnd, EmailArtifact emailArtifact, ref bool _fileDelete, ref bool _doNotFile)
		{
			TreeNode treeNode = null;
			try
			{
				using (ContextSelector contextSelector = new ContextSelector(emailArtifact))
				{
					ContextSelector.SetFormSize(contextSelector);
					contextSelector.okButton.Enabled = false;
					List<TreeNode> nodes = ThisAddIn.ContextTreeModel.GetNodes();
					contextSelector.SetNodes(nodes);
					if (VelviZoConfig.ReturnPublicWorkspacesPaging && VelviZoConfig.ReturnPublicWorkspaces)
					{
						ContextSelector.PopulateWorkSpaceComboBox(contextSelector);
					}
					if (atMousePostion)
					{
						Point location2 = new Point(Cursor.Position.X - contextSelector.Width, Cursor.Position.Y + 10);
						contextSelector.Location = location2;
					}
					if (hWnd == IntPtr.Zero)
					{
						contextSelector.ShowDialog();
					}
					else
					{
						contextSelector.ShowDialog(new WindowWrapper(hWnd));
					}
					if (contextSelector.DialogResult == DialogResult.OK)
					{
						treeNode = ContextSelector.SetSelectNode(contextSelector);
					}
					// Ignore comes only from the "Do Not File" button. Only this overload reports
					// it to the caller.
					if (contextSelector.DialogResult == DialogResult.Ignore)
					{
						// Only ever set to true, so the caller's initial value stands on any other
						// outcome.
						_doNotFile = true;
					}
					VelviZoConfig.PopUpWidth = contextSelector.Width.ToString(CultureInfo.InvariantCulture);
					VelviZoConfig.PopUpHeight = contextSelector.Height.ToString(CultureInfo.InvariantCulture);
				}
				if (treeNode != null)
				{
					ThisAddIn.ContextTreeModel.AddRecent(treeNode);
				}
			}
			catch (Exception ex)
			{
				Logging.Log.Error(ex);
			}
			_fileDelete = ContextSelector.fileDetete;
			return treeNode;
		}
		/// <summary>
		/// For example, "450" sets the width to 450. A value below MinimumSize (350x277) is raised
		/// to the minimum by the form, and a non-numeric value throws, which the caller's catch
		/// logs before returning null.
		/// </summary>
		private static void SetFormSize(ContextSelector frmSelector)
		{
			// "0" means no stored size, so that dimension is left alone. The values are written
			// with the invariant culture when the dialog closes.
			if (VelviZoConfig.PopUpWidth != "0")
			{
				frmSelector.Width = int.Parse(VelviZoConfig.PopUpWidth);
			}
			if (VelviZoConfig.PopUpHeight != "0")
			{
				frmSelector.Height = int.Parse(VelviZoConfig.PopUpHeight);
			}
		}
		/// <summary>
		/// Picker for requests without an email, so no prediction request is made and the
		/// suggestions pane is hidden explicitly. The treeNode argument is not read.
		/// </summary>
		public static TreeNode SelectTNode(bool atMousePostion, IntPtr hWnd, TreeNode treeNode = null)
		{
			TreeNode treeNode2 = null;
			try
			{
				using (ContextSelector contextSelector = new ContextSelector())
				{
					// Whether the File & Delete box is hidden depends on the caller's method name.
					// Renaming or inlining GetDestinationTreeNode brings the checkbox back.
					StackTrace stackTrace = new StackTrace();
					if (stackTrace.GetFrame(1).GetMethod().Name == "GetDestinationTreeNode")
					{
						contextSelector.chbFileDelete.Visible = false;
					}
					// Needed here because the parameterless constructor does not hide the
					// suggestions pane.
					contextSelector.HideSugestionsUi();
					ContextSelector.SetFormSize(contextSelector);
					contextSelector.SetNodes(ThisAddIn.ContextTreeModel.GetNodes());
					if (VelviZoConfig.ReturnPublicWorkspacesPaging && VelviZoConfig.ReturnPublicWorkspaces)
					{
						ContextSelector.PopulateWorkSpaceComboBox(contextSelector);
					}
					if (atMousePostion)
					{
						Point location2 = new Point(Cursor.Position.X - contextSelector.Width, Cursor.Position.Y + 10);
						contextSelector.Location = location2;
					}
					contextSelector.okButton.Enabled = false;
					if (hWnd == IntPtr.Zero)
					{
						contextSelector.ShowDialog();
					}
					else
					{
						contextSelector.ShowDialog(new WindowWrapper(hWnd));
					}
					if (contextSelector.DialogResult == DialogResult.OK)
					{
						treeNode2 = ContextSelector.SetSelectNode(contextSelector);
						// Unlike the email overloads, recents are updated inside the using block.
						ThisAddIn.ContextTreeModel.AddRecent(treeNode2);
					}
					VelviZoConfig.PopUpWidth = contextSelector.Width.ToString(CultureInfo.InvariantCulture);
					VelviZoConfig.PopUpHeight = contextSelector.Height.ToString(CultureInfo.InvariantCulture);
				}
			}
			catch (Exception ex)
			{
				Logging.Log.Error(ex);
			}
			return treeNode2;
		}
		/// <summary>
		/// Email-less picker that also reports the File &amp; Delete flag. Unlike the overload
		/// above, it does not hide the checkbox for any caller.
		/// </summary>
		public static TreeNode SelectTNode(bool atMousePostion, IntPtr hWnd, ref bool _fileDelete, TreeNode treeNode = null)
		{
			TreeNode treeNode2 = null;
			try
			{
				using (ContextSelector contextSelector = new ContextSelector())
				{
					contextSelector.HideSugestionsUi();
					ContextSelector.SetFormSize(contextSelector);
					contextSelector.SetNodes(ThisAddIn.ContextTreeModel.GetNodes());
					if (VelviZoConfig.ReturnPublicWorkspacesPaging && VelviZoConfig.ReturnPublicWorkspaces)
					{
						ContextSelector.PopulateWorkSpaceComboBox(contextSelector);
					}
					if (atMousePostion)
					{
						Point location2 = new Point(Cursor.Position.X - contextSelector.Width, Cursor.Position.Y + 10);
						contextSelector.Location = location2;
					}
					contextSelector.okButton.Enabled = false;
					if (hWnd == IntPtr.Zero)
					{
						contextSelector.ShowDialog();
					}
					else
					{
						contextSelector.ShowDialog(new WindowWrapper(hWnd));
					}
					if (contextSelector.DialogResult == DialogResult.OK)
					{
						treeNode2 = ContextSelector.SetSelectNode(contextSelector);
						ThisAddIn.ContextTreeModel.AddRecent(treeNode2);
					}
					VelviZoConfig.PopUpWidth = contextSelector.Width.ToString(CultureInfo.InvariantCulture);
					VelviZoConfig.PopUpHeight = contextSelector.Height.ToString(CultureInfo.InvariantCulture);
				}
			}
			catch (Exception ex)
			{
				Logging.Log.Error(ex);
			}
			// Copied even after an exception or Cancel, so it can reflect an earlier dialog.
			_fileDelete = ContextSelector.fileDetete;
			return treeNode2;
		}
		private static TreeNode SetSelectNode(ContextSelector frmSelector)
		{
			return frmSelector.SelectedTNode;
		}
		/// <summary>
		/// Public and reused by the overloads, by Backspace on an empty filter and by the workspace
		/// combo. QuickTreeLoad picks which loader the lookup control uses.
		/// </summary>
		public void SetNodes(List<TreeNode> nodes)
		{
			if (VelviZoConfig.QuickTreeLoad)
			{
				this.contextLookUpControl1.SetAllNodes_New(nodes);
			}
			else
			{
				this.contextLookUpControl1.SetAllNodes(nodes);
			}
			// The saved expand/select state is restored only when one exists.
			if (Globals.ThisAddIn.TreeState != null)
			{
				// Restoring after loading lets the new nodes take back the saved expand and select
				// state.
				this.contextLookUpControl1.RestoreTreeState();
			}
		}
		private void filterTextBox_KeyUp(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				// Enter filters the full node list. Only Backspace on an already empty box
				// restores the unfiltered tree. Clearing the text any other way leaves the filter
				// applied.
				this.contextLookUpControl1.SetAllNodesWithFilter(ThisAddIn.ContextTreeModel.GetNodes(), this.txtFilterTerm.Text);
			}
			else if (e.KeyCode == Keys.Back && this.txtFilterTerm.TextLength == 0)
			{
				this.SetNodes(ThisAddIn.ContextTreeModel.GetNodes());
			}
		}
		private void contextLookUpControl1_NodeDoubleClicked(TreeNode tn)
		{
			// Clearing the suggestion selection first keeps one selection across the two trees.
			// SelectedTNode stays null unless the node accepts filing.
			this.suggestedTreeView.SelectedNode = null;
			this.SelectedTNode = null;
			if (tn != null && tn.ContextFileable && tn.CanCreateArts)
			{
				this.SelectedTNode = tn;
				// Goes through okButton_Click so that File & Delete handling matches a click on
				// the button.
				this.okButton.PerformClick();
			}
		}
		private void okButton_Click(object sender, EventArgs e)
		{
			// fileDetete is static, so it outlives this form, and the SelectTNode overloads read
			// it after ShowDialog returns. It is cleared here and set again after Close, from the
			// checkbox. This handler and the keyboard shortcuts write it; every other way of
			// closing leaves the value it already held.
			ContextSelector.fileDetete = false;
			base.DialogResult = DialogResult.OK;
			// Disabling OK and unwiring events before Close stops late selection events from
			// changing SelectedTNode.
			this.okButton.Enabled = false;
			this.contextLookUpControl1.UnWireEvents();
			base.Close();
			// The checkbox can still be read after Close, because the form is only disposed when
			// the caller's using block ends.
			if (this.chbFileDelete.Checked)
			{
				ContextSelector.fileDetete = true;
			}
		}
		private void cancelButton_Click(object sender, EventArgs e)
		{
			// Cancel clears SelectedTNode so that callers get null. fileDetete keeps its previous
			// value.
			base.DialogResult = DialogResult.Cancel;
			this.SelectedTNode = null;
			this.okButton.Enabled = false;
			this.contextLookUpControl1.UnWireEvents();
			base.Close();
		}
		/// <summary>
		/// Adds each node that the context-tree call returns for the id to RecentSearchs.
		/// </summary>
		private static void AddContextToRecent(string id)
		{
			TreeNodeList treeNodeList = ThisAddIn.LorviniaSession.MainService.GetContextTree(id, null);
			using (List<TreeNode>.Enumerator enumerator = treeNodeList.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					TreeNode contextNode = enumerator.Current;
					// Nodes are added only when no recent entry has the same Id. Duplicates within
					// treeNodeList are also skipped.
					bool alreadyRecent = Globals.ThisAddIn.RecentSearchs.Any((TreeNode n) => n.Id == contextNode.Id);
					if (!alreadyRecent)
					{
						Globals.ThisAddIn.RecentSearchs.Add(contextNode);
					}
				}
			}
		}
		/// <summary>
		/// Opens the search picker as a child dialog and, after OK, reloads the whole node model so
		/// that the picked containers show up in the lookup tree.
		/// </summary>
		private void searchButton_Click(object sender, EventArgs e)
		{
			KmContextPickerFactory kmContextPickerFactory = new KmContextPickerFactory();
			// The using block disposes the picker when this handler ends, whatever the result.
			using (IKmContextPicker kmContextPicker = kmContextPickerFactory.CreateKmContextPicker(ThisAddIn.LorviniaSession, ThisAddIn.IsFreeEdition))
			{
				if (kmContextPicker.ShowDialog(this) == DialogResult.OK)
				{
					if (kmContextPicker.SelectedContextContainerIds.Any<string>())
					{
						// The first picked id is captured before the loop, so the reload callback
						// can select it once LoadAllNodes finishes.
						string first = kmContextPicker.SelectedContextContainerIds.First<string>();
						string[] selectedContextContainerIds = kmContextPicker.SelectedContextContainerIds.ToArray();
						for (int i = 0; i < selectedContextContainerIds.Length; i++)
						{
							string id = selectedContextContainerIds[i];
							// Every picked id is added to recent lookups, not just the first.
							Helper.AddRecentLookup(id, "");
						}
						// Selection has to wait for the reload, so it happens in the callback
						// rather than right after this call.
						ThisAddIn.ContextTreeModel.LoadAllNodes(delegate
						{
							if (first != null)
							{
								this.contextLookUpControl1.SelectRecentLookupNode(first);
							}
						});
					}
				}
				else
				{
					// When the picker does not return OK, only SelectedTNode is cleared. OK's
					// enabled state stays as it was.
					this.SelectedTNode = null;
				}
			}
		}
		/// <summary>
		/// forceFolder is not read. A node that does not qualify only disables OK, and
		/// SelectedTNode keeps its earlier value.
		/// </summary>
		private void contextLookUpControl1_NodeSelected(TreeNode tn, bool forceFolder)
		{
			this.suggestedTreeView.SelectedNode = null;
			// The same fileability rule as the suggestions tree controls okButton here.
			if (tn != null && tn.ContextFileable && tn.CanCreateArts)
			{
				this.SelectedTNode = tn;
				this.okButton.Enabled = true;
			}
			else
			{
				this.okButton.Enabled = false;
			}
		}
		/// <summary>
		/// Replaces the designer title "Select Location" with the resource string when the form
		/// loads.
		/// </summary>
		private void ContextSelector_Load(object sender, EventArgs e)
		{
			this.Text = Resources.ContextSelectorTitle;
		}
		private void suggestedTreeView_AfterSelect(object sender, TreeViewEventArgs e)
		{
			// Selecting a suggestion clears the lookup tree's selection. OK is enabled only for a
			// fileable node that allows creating artifacts.
			TreeNode treeNode = e.Node.Tag as TreeNode;
			this.SelectedTNode = null;
			// Clearing the lookup tree keeps only one highlighted choice across both trees.
			this.contextLookUpControl1.ClearSelection();
			if (treeNode != null && treeNode.ContextFileable && treeNode.CanCreateArts)
			{
				this.SelectedTNode = treeNode;
				this.okButton.Enabled = true;
			}
			else
			{
				this.okButton.Enabled = false;
			}
		}
		/// <summary>
		/// The "No Suggestions Found" node has no Tag, so double-clicking it does nothing.
		/// </summary>
		private void suggestedTreeView_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
		{
			TreeNode treeNode = e.Node.Tag as TreeNode;
			this.contextLookUpControl1.ClearSelection();
			this.SelectedTNode = null;
			if (treeNode != null && treeNode.ContextFileable && treeNode.CanCreateArts)
			{
				this.SelectedTNode = treeNode;
				this.okButton.PerformClick();
			}
		}
		private void ContextSelector_KeyDown(object sender, KeyEventArgs e)
		{
			// Shift+P and Shift+D close with OK straight away. They skip okButton_Click, so
			// UnWireEvents is not called; fileDetete is taken from the checkbox.
			if (e.KeyData == (Keys.P | Keys.Shift))
			{
				// If GetPersonal returns null, the key is ignored and the dialog stays open. Like
				// the Shift+D and Shift+1..3 shortcuts, this one does not check ContextFileable or
				// CanCreateArts.
				TreeNode personal = this.contextLookUpControl1.GetPersonal();
				if (personal != null)
				{
					this.SelectedTNode = personal;
					ContextSelector.fileDetete = this.chbFileDelete.Checked;
					base.DialogResult = DialogResult.OK;
					base.Close();
				}
			}
			if (e.KeyData == (Keys.D | Keys.Shift))
			{
				TreeNode deleted = this.contextLookUpControl1.GetDeleted();
				if (deleted != null)
				{
					this.SelectedTNode = deleted;
					ContextSelector.fileDetete = this.chbFileDelete.Checked;
					base.DialogResult = DialogResult.OK;
					base.Close();
				}
			}
			// Shift+1..3 pick the Nth suggestion, if present. KeyPreview lets the form see these
			// keys before child controls. A node without a Tag leaves the dialog open.
			if (e.KeyData == (Keys.D1 | Keys.Shift) && this.suggestedTreeView.Nodes.Count > 0)
			{
				// The as cast gives null for the placeholder node, so the dialog then stays open.
				this.SelectedTNode = (this.suggestedTreeView.Nodes[0].Tag as TreeNode);
				if (this.SelectedTNode != null)
				{
					ContextSelector.fileDetete = this.chbFileDelete.Checked;
					base.DialogResult = DialogResult.OK;
					base.Close();
				}
			}
			if (e.KeyData == (Keys.D2 | Keys.Shift) && this.suggestedTreeView.Nodes.Count > 1)
			{
				this.SelectedTNode = (this.suggestedTreeView.Nodes[1].Tag as TreeNode);
				if (this.SelectedTNode != null)
				{
					ContextSelector.fileDetete = this.chbFileDelete.Checked;
					base.DialogResult = DialogResult.OK;
					base.Close();
				}
			}
			if (e.KeyData == (Keys.D3 | Keys.Shift) && this.suggestedTreeView.Nodes.Count > 2)
			{
				this.SelectedTNode = (this.suggestedTreeView.Nodes[2].Tag as TreeNode);
				if (this.SelectedTNode != null)
				{
					ContextSelector.fileDetete = this.chbFileDelete.Checked;
					base.DialogResult = DialogResult.OK;
					base.Close();
				}
			}
		}
		/// <summary>
		/// Pairs with the constructors, which set IsInModal to true. It is reset however the form
		/// closes.
		/// </summary>
		private void ContextSelector_FormClosed(object sender, FormClosedEventArgs e)
		{
			ThisAddIn.IsInModal = false;
		}
		private void contextLookUpControl1_Load(object sender, EventArgs e)
		{
		}
		private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The global selection is updated before the tree is rebuilt from the node model.
			ThisAddIn.PublicTreeSelection = this.cbWorkspaceCollection.SelectedValue.ToString();
			// Rebuilds through SetNodes, so QuickTreeLoad and any saved tree state apply to the
			// new collection.
			this.SetNodes(ThisAddIn.ContextTreeModel.GetNodes());
		}
		private void closeButton_Click(object sender, EventArgs e)
		{
			// SelectedTNode is cleared so that a node highlighted before "Do Not File" is not
			// returned.
			base.DialogResult = DialogResult.Ignore;
			this.SelectedTNode = null;
			this.okButton.Enabled = false;
			this.contextLookUpControl1.UnWireEvents();
			base.Close();
		}
		/// <summary>
		/// components holds imageList1. Controls added to the form are disposed by the base class.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Designer layout. It reads _emailArtifact for the label texts and config for the checkbox
		/// state and visibility. It also disables Find while offline, sets KeyPreview so
		/// ContextSelector_KeyDown sees the Shift shortcuts, and makes the filter box the first
		/// control to take focus.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(ContextSelector));
			this.imageList1 = new ImageList(this.components);
			this.splitContainer1 = new SplitContainer();
			this.label1 = new Label();
			this.suggestedTreeView = new TreeView();
			this.contextLookUpControl1 = new UserControls.ContextLookUpControl(true);
			this.label2 = new Label();
			this.label3 = new Label();
			this.panel1 = new Panel();
			this.lblWorkspace = new Label();
			this.cancelButton = new Infragistics.Win.Misc.UltraButton();
			this.cbWorkspaceCollection = new ComboBox();
			this.chbFileDelete = new CheckBox();
			this.closeButton = new Infragistics.Win.Misc.UltraButton();
			this.txtFilterTerm = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.okButton = new Infragistics.Win.Misc.UltraButton();
			this.searchButton = new Infragistics.Win.Misc.UltraButton();
			((ISupportInitialize)this.splitContainer1).BeginInit();
			((ISupportInitialize)this.txtFilterTerm).BeginInit();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.panel1.SuspendLayout();
			base.SuspendLayout();
			this.imageList1.ImageStream = (ImageListStreamer)componentResourceManager.GetObject("imageList1.ImageStream");
			this.imageList1.TransparentColor = Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "light_on.png");
			this.imageList1.Images.SetKeyName(1, "light_off.png");
			this.imageList1.Images.SetKeyName(2, "Bulb Off.png");
			this.imageList1.Images.SetKeyName(3, "Bulb On.png");
			this.splitContainer1.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			this.splitContainer1.BackColor = SystemColors.Control;
			this.splitContainer1.FixedPanel = FixedPanel.Panel1;
			this.splitContainer1.IsSplitterFixed = true;
			this.splitContainer1.Location = new Point(3, 60);
			this.splitContainer1.Name = "splitContainer1";
			this.splitContainer1.Orientation = Orientation.Horizontal;
			this.splitContainer1.Size = new Size(396, 341);
			this.splitContainer1.SplitterDistance = 56;
			this.splitContainer1.TabIndex = 5;
			this.splitContainer1.Panel1.Controls.Add(this.label1);
			this.splitContainer1.Panel1.Controls.Add(this.suggestedTreeView);
			this.splitContainer1.Panel2.Controls.Add(this.contextLookUpControl1);
			this.splitContainer1.Panel2.Controls.Add(this.txtFilterTerm);
			this.label1.AutoSize = true;
			this.label1.BackColor = Color.White;
			this.label1.Location = new Point(9, 35);
			this.label1.Name = "label1";
			this.label1.Size = new Size(140, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Calculating suggestions...";
			this.suggestedTreeView.BackColor = Color.White;
			this.suggestedTreeView.BorderStyle = BorderStyle.None;
			this.suggestedTreeView.Dock = DockStyle.Fill;
			this.suggestedTreeView.ImageIndex = 0;
			this.suggestedTreeView.ImageList = this.imageList1;
			this.suggestedTreeView.Indent = 10;
			this.suggestedTreeView.ItemHeight = 18;
			this.suggestedTreeView.Location = new Point(0, 0);
			this.suggestedTreeView.Name = "suggestedTreeView";
			this.suggestedTreeView.SelectedImageIndex = 0;
			this.suggestedTreeView.ShowLines = false;
			this.suggestedTreeView.ShowPlusMinus = false;
			this.suggestedTreeView.ShowRootLines = false;
			this.suggestedTreeView.Size = new Size(396, 56);
			this.suggestedTreeView.TabIndex = 1;
			this.suggestedTreeView.AfterSelect += new TreeViewEventHandler(this.suggestedTreeView_AfterSelect);
			this.suggestedTreeView.NodeMouseDoubleClick += new TreeNodeMouseClickEventHandler(this.suggestedTreeView_NodeMouseDoubleClick);
			this.txtFilterTerm.Anchor = (AnchorStyles.Left | AnchorStyles.Right);
			this.txtFilterTerm.Dock = DockStyle.Top;
			this.txtFilterTerm.AutoSize = true;
			this.txtFilterTerm.Name = "txtFilterTerm";
			this.txtFilterTerm.NullText = "Type workspace name to filter";
			this.txtFilterTerm.Location = new System.Drawing.Point(0, 0);
			this.txtFilterTerm.Size = new System.Drawing.Size(396, 30);
			this.txtFilterTerm.KeyUp += new KeyEventHandler(this.filterTextBox_KeyUp);
			this.contextLookUpControl1.BackColor = Color.White;
			this.contextLookUpControl1.CheckBoxMultiSelectMode = false;
			this.contextLookUpControl1.Dock = DockStyle.Fill;
			this.contextLookUpControl1.AutoSize = true;
			this.contextLookUpControl1.Font = new Font("Segoe UI", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.contextLookUpControl1.HideContextMenu = false;
			this.contextLookUpControl1.HideRecentItems = true;
			this.contextLookUpControl1.Location = new Point(0, 0);
			this.contextLookUpControl1.mylastNode = null;
			this.contextLookUpControl1.Name = "contextLookUpControl1";
			this.contextLookUpControl1.RootNode = null;
			this.contextLookUpControl1.SelectedNode = null;
			this.contextLookUpControl1.ShowNonFileableNodes = false;
			this.contextLookUpControl1.Size = new Size(396, 281);
			this.contextLookUpControl1.TabIndex = 0;
			this.contextLookUpControl1.Load += new EventHandler(this.contextLookUpControl1_Load);
			this.label2.AutoSize = true;
			this.label2.Location = new Point(4, 4);
			this.label2.Name = "label2";
			this.label2.Size = new Size(396, 14);
			this.label2.MaximumSize = new Size(396, 30);
			this.label2.TabIndex = 0;
			this.label2.Text = ((this._emailArtifact != null && !string.IsNullOrEmpty(this._emailArtifact.Subject)) ? ("Suggested Locations for the email: " + this._emailArtifact.Subject) : "Suggested Locations");
			this.label3.AutoSize = true;
			this.label3.Location = new Point(4, 36);
			this.label3.Name = "label3";
			this.label3.Size = new Size(114, 13);
			DateTime d = new DateTime(4501, 1, 1, 0, 0, 0);
			this.label3.TabIndex = 0;
			this.label3.Text = ((this._emailArtifact != null && this._emailArtifact.ReceivedDate != d) ? ("Received date: " + this._emailArtifact.ReceivedDate) : "");
			this.panel1.BackColor = SystemColors.Control;
			this.panel1.Controls.Add(this.lblWorkspace);
			this.panel1.Controls.Add(this.cancelButton);
			this.panel1.Controls.Add(this.cbWorkspaceCollection);
			this.panel1.Controls.Add(this.okButton);
			this.panel1.Controls.Add(this.searchButton);
			this.panel1.Controls.Add(this.chbFileDelete);
			this.panel1.Controls.Add(this.closeButton);
			this.panel1.Dock = DockStyle.Bottom;
			this.panel1.Location = new Point(0, 368);
			this.panel1.Name = "panel1";
			this.panel1.Size = new Size(402, 78);
			this.panel1.TabIndex = 1;
			this.lblWorkspace.AutoSize = true;
			this.lblWorkspace.Location = new Point(12, 4);
			this.lblWorkspace.Name = "lblWorkspace";
			this.lblWorkspace.Size = new Size(119, 13);
			this.lblWorkspace.TabIndex = 7;
			this.lblWorkspace.Text = "Workspace Collection";
			this.cancelButton.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			this.cancelButton.Location = new Point(324, 51);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.TabIndex = 3;
			this.cancelButton.Text = "Cancel";
			this.cancelButton.Click += new EventHandler(this.cancelButton_Click);
			this.cbWorkspaceCollection.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbWorkspaceCollection.FormattingEnabled = true;
			this.cbWorkspaceCollection.Items.AddRange(new object[]
			{
				"Please Select",
				"1",
				"2",
				"3",
				"4"
			});
			this.cbWorkspaceCollection.Location = new Point(13, 24);
			this.cbWorkspaceCollection.Name = "cbWorkspaceCollection";
			this.cbWorkspaceCollection.Size = new Size(372, 21);
			this.cbWorkspaceCollection.TabIndex = 6;
			this.cbWorkspaceCollection.SelectedIndexChanged += new EventHandler(this.comboBox1_SelectedIndexChanged);
			this.okButton.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			this.okButton.Location = new Point(243, 51);
			this.okButton.Name = "okButton";
			this.okButton.TabIndex = 2;
			this.okButton.Text = "OK";
			this.okButton.Click += new EventHandler(this.okButton_Click);
			this.closeButton.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			this.closeButton.Location = new Point(161, 51);
			this.closeButton.Name = "closeButton";
			this.closeButton.TabIndex = 8;
			this.closeButton.Text = "Do Not File";
			this.closeButton.Click += new EventHandler(this.closeButton_Click);
			this.searchButton.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
			this.searchButton.Location = new Point(3, 51);
			this.searchButton.Name = "searchButton";
			this.searchButton.TabIndex = 0;
			this.searchButton.Text = "&Find...";
			this.searchButton.Click += new EventHandler(this.searchButton_Click);
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = SystemColors.Control;
			base.ClientSize = new Size(402, 485);
			base.Controls.Add(this.panel1);
			base.Controls.Add(this.splitContainer1);
			base.Controls.Add(this.label2);
			base.Controls.Add(this.label3);
			base.Icon = (Icon)componentResourceManager.GetObject("$this.Icon");
			base.KeyPreview = true;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			this.MinimumSize = new Size(350, 277);
			base.Name = "ContextSelector";
			base.ShowInTaskbar = false;
			base.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Select Location";
			base.FormClosed += new FormClosedEventHandler(this.ContextSelector_FormClosed);
			base.Load += new EventHandler(this.ContextSelector_Load);
			base.KeyDown += new KeyEventHandler(this.ContextSelector_KeyDown);
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel1.PerformLayout();
			this.splitContainer1.Panel2.ResumeLayout(false);
			((ISupportInitialize)this.splitContainer1).EndInit();
			this.splitContainer1.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			base.ResumeLayout(false);
			base.PerformLayout();
			this.chbFileDelete.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
			this.chbFileDelete.Location = new Point(3, 31);
			this.chbFileDelete.Name = "chbFileDelete";
			this.chbFileDelete.TabIndex = 1;
			this.chbFileDelete.Text = "File && Delete";
			this.chbFileDelete.Checked = VelviZoConfig.CheckUncheckFileAndDelete;
			this.chbFileDelete.Visible = VelviZoConfig.ShowFileAndDeleteOption;
			base.ActiveControl = this.txtFilterTerm;
			if (Globals.ThisAddIn.isOffline)
			{
				this.searchButton.Enabled = false;
			}
		}
	}
}
