/*
 * Builds an advanced managed-document search from a dialog of text fields, combos, date editors
 * and a scope chooser, and hands it to the grid controller. BuildSearch turns the controls into
 * one string of (key:value) criteria. FillInFieldsWithSearchDefinition parses that same string
 * back into the controls when the grid already shows a matching advanced search, so the two
 * methods must agree on keys and value formats. The scope lives in two lists, folders and
 * collections, each entry mirrored by a removable label in flowLayoutPanel1, and the radio
 * buttons' CheckedChanged handlers clear both lists whenever the scope kind changes. Document
 * types and languages load asynchronously, so refilled values for them are held until their lists
 * arrive.
 */
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Garnero.Services.ContextStore;
using ValvaLin.Extensions;
using ValvaLin.Model;
using ValvaLin.Model.Grid;
using ValvaLin.UserControls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace ValvaLin.Forms
{
	/// <summary>
	/// SetCurrentFolder and SetGlobal are the base-form entry points for choosing the starting
	/// scope. Every other scope change comes from the three radio buttons, the two "..." buttons or
	/// the remove action on a label.
	/// </summary>
	public class AdvancedManagedDocumentSearch : ValvaLin.Forms.AdvancedSearch.AdvancedSearchForm
	{
		/// <summary>
		/// Source of the last search definition and its display state, and the target that runs
		/// each search and takes the original folder back on Clear.
		/// </summary>
		private readonly ValvaLin.Model.Grid.GridController _gridController;
		/// <summary>
		/// Folders in the Selected Folders scope, one per label in flowLayoutPanel1. Their
		/// ContainerIds become the container_id criterion, and button1_Click skips a ContainerId
		/// that is already present.
		/// </summary>
		private System.Collections.Generic.List<Garnero.Services.ContextStore.TreeNode> _currentTreeNodes;
		/// <summary>
		/// Collections in the Selected Collections scope, matched by ContextSubCode. BuildSearch
		/// sends their sub codes as the context_subcode criterion.
		/// </summary>
		private System.Collections.Generic.List<Garnero.Services.ContextStore.TreeNode> _currentSubgroups;
		/// <summary>
		/// Subscription to the grid data source's status stream. Dispose ends it.
		/// </summary>
		private System.IDisposable _statusObserber;
		/// <summary>
		/// Folder the form was opened on, or the single folder a refill named. Clear and the
		/// Selected Folders radio button rebuild the scope from it, and while it is null those
		/// paths fall back to all workspaces.
		/// </summary>
		private Garnero.Services.ContextStore.TreeNode _orignalTreeNode;
		private bool searchRunning;
		// The type and language a saved search names, selected once their lists have arrived
		// (they load after the form is refilled).
		private string _refillDocType;
		private string _refillLanguage;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.RadioButton selectedFolders;
		private System.Windows.Forms.RadioButton AllFoldersRadioButton;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor documentPrimaryLanguageCombobox;
		private System.Windows.Forms.TextBox documentFilenameTextBox;
		private System.Windows.Forms.TextBox documentDescriptionTextBox;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.CheckBox workingCopiesOnlyCheckBox;
		private System.Windows.Forms.TextBox documentIDtextBox;
		private System.Windows.Forms.TextBox documentTitleTextBox;
		private System.Windows.Forms.TextBox documentExtensionTextBox;
		private System.Windows.Forms.TextBox documentExternalReferenceTextBox;
		private System.Windows.Forms.TextBox documentCommentsTextBox;
		private System.Windows.Forms.TextBox documentFulltextTextBox;
		private System.Windows.Forms.TextBox documentAuthorTextBox;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor documentTypeComboBox;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label16;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor catagoriesComboEditor;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor CreatedDateUltraComboEditor;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor ModifiedDateUltraComboEditor;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button stopButton;
		private System.Windows.Forms.Button searchButton;
		private System.Windows.Forms.Button btnSearchclose;
		private System.Windows.Forms.Button cancelButton;
		private System.Windows.Forms.Button clearButton;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
		private System.Windows.Forms.Button button2;
		private System.Windows.Forms.RadioButton selectedSubGroups;
		private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor cdateFromDateTime;
		private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor cdateToDateTime;
		private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor uDateTimeEditor1;
		private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor uDateTimeEditor2;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.Label label21;
		private System.Windows.Forms.CheckBox incSubFoldersCheckBox;
		private System.Windows.Forms.CheckBox incArchivedWorkspaces;
		private System.Windows.Forms.ToolTip toolTip1;
		/// <summary>
		/// Runs from the constructor after InitializeComponent, because OnNewLoadStatus touches
		/// stopButton and the subscription needs the grid controller field already set.
		/// </summary>
		private void InitSubjects()
		{
			// Repeated equal status messages are dropped, and the rest are moved to the form's
			// context because OnNewLoadStatus changes a control. The subscription ends in Dispose.
			this._statusObserber = System.ObservableExtensions.Subscribe(System.Reactive.Linq.Observable.ObserveOn(System.Reactive.Linq.Observable.DistinctUntilChanged(this._gridController.EmailDataSource.StatusSubject), base.CurrentSynchronizationContext), new System.Action<ValvaLin.Model.LoadStatusMessage>(this.OnNewLoadStatus));
		}
		/// <summary>
		/// Only a Finished status acts. Every other status leaves the Stop button as it is.
		/// </summary>
		private void OnNewLoadStatus(ValvaLin.Model.LoadStatusMessage message)
		{
			ValvaLin.Model.LoadStatus status = message.Status;
			if (status == ValvaLin.Model.LoadStatus.Finished)
			{
				this.HideStop();
			}
		}
		private void HideStop()
		{
			this.stopButton.Visible = false;
		}
		/// <summary>
		/// The order matters. Controls must exist before InitData binds the combos and before a
		/// refill writes into them. InitData only starts the type and language fetches, so a refill
		/// at the end of the constructor usually finds those combos still empty and relies on
		/// _refillDocType and _refillLanguage.
		/// </summary>
		public AdvancedManagedDocumentSearch(ValvaLin.Model.Grid.GridController gridController)
		{
			this._gridController = gridController;
			this.InitializeComponent();
			this.InitData();
			this.InitSubjects();
			Garnero.Client.Common.Controls.FlatButtonStyler.Apply2013Style(new System.Windows.Forms.ButtonBase[]
			{
				this.button1,
				this.button2,
				this.cancelButton,
				this.clearButton,
				this.searchButton,
				this.stopButton
			});
			// The fields are refilled only when the grid shows an advanced managed-document
			// search, so a search of another kind is never read back into this form.
			if (gridController.CurrentGridDisplayResult == ValvaLin.Model.Grid.GridController.GridDisplayResultType.Search && gridController.LastSearchDefinition.ArtifactType == SearchDefinition.ArtifactTypes.MANAGED_DOC && gridController.LastSearchDefinition.SearchType == SearchDefinition.SearchTypes.Advanced)
			{
				this.FillInFieldsWithSearchDefinition(gridController.LastSearchDefinition);
			}
		}
		/// <summary>
		/// The designer seeds the four date editors with fixed dates. Nulling them here means
		/// BuildSearch sees no value until the user picks Specific and the ValueChanged handlers
		/// fill them.
		/// </summary>
		private void InitData()
		{
			this.uDateTimeEditor1.Value = null;
			this.uDateTimeEditor2.Value = null;
			this.cdateFromDateTime.Value = null;
			this.cdateToDateTime.Value = null;
			// The lists are created here rather than at declaration, so anything that touches
			// them, such as SetCurrentFolder, must run after InitData.
			this._currentTreeNodes = new System.Collections.Generic.List<Garnero.Services.ContextStore.TreeNode>();
			this._currentSubgroups = new System.Collections.Generic.List<Garnero.Services.ContextStore.TreeNode>();
			this.catagoriesComboEditor.Clear();
			// Only categories that list the managed-document composite type are offered, sorted by
			// display name.
			System.Collections.Generic.List<Garnero.Services.ContextStore.Category> dataSource = (from a in (from cat in Globals.ThisAddIn.KMCategories
			from compType in cat.CompositeObjectTypes
			select new
			{
				cat,
				compType
			}).Where(a => a.compType.Name == "ARTIFACT-MANAGEDDOC").OrderBy(a => a.cat.DisplayName)
			select a.cat).ToList<Garnero.Services.ContextStore.Category>();
			// The editor is bound to Category objects, so each item's ListObject is a Category.
			// BuildSearch and the refill cast it back to read Name.
			this.catagoriesComboEditor.DataSource = dataSource;
			this.catagoriesComboEditor.DisplayMember = "DisplayName";
			this.catagoriesComboEditor.CheckedListSettings.EditorValueSource = Infragistics.Win.EditorWithComboValueSource.CheckedItems;
			// Without a session the type and language combos stay empty.
			if (ThisAddIn.LorviniaSession != null)
			{
				// Document types and languages are fetched off the UI thread. The continuations
				// run on the context captured here, so they must be started from the UI thread to
				// bind the combos safely.
				System.Threading.Tasks.Task<Garnero.Services.ContextStore.DocumentTypeList> task = System.Threading.Tasks.Task.Factory.StartNew<Garnero.Services.ContextStore.DocumentTypeList>(() => ThisAddIn.LorviniaSession.MainService.GetDocumentTypes(null));
				System.Threading.Tasks.Task<Garnero.Services.ContextStore.LanguageList> task2 = System.Threading.Tasks.Task.Factory.StartNew<Garnero.Services.ContextStore.LanguageList>(() => ThisAddIn.LorviniaSession.MainService.GetLanguages(null));
				task.ContinueWith(delegate(System.Threading.Tasks.Task<Garnero.Services.ContextStore.DocumentTypeList> docTypesTask)
				{
					// Result rethrows, wrapped in an AggregateException, any failure of the fetch,
					// and the rest of this continuation is then skipped.
					Garnero.Services.ContextStore.DocumentTypeList result = docTypesTask.Result;
					// "None" goes first, so SelectedIndex 0 means no type filter in BuildSearch
					// and ResetFields can select it.
					result.Insert(0, new Garnero.Services.ContextStore.DocumentType
					{
						DisplayName = "None"
					});
					this.documentTypeComboBox.DataSource = result;
					this.documentTypeComboBox.DisplayMember = "DisplayName";
					// The type is matched by Name, not DisplayName, because Name is what the
					// doctype criterion stores.
					if (this._refillDocType != null) this.documentTypeComboBox.SelectedItem = this.documentTypeComboBox.Items.FirstOrDefault(i => (i.ListObject as Garnero.Services.ContextStore.DocumentType)?.Name == this._refillDocType);
				}, System.Threading.CancellationToken.None, System.Threading.Tasks.TaskContinuationOptions.None, System.Threading.Tasks.TaskScheduler.FromCurrentSynchronizationContext());
				task2.ContinueWith(delegate(System.Threading.Tasks.Task<Garnero.Services.ContextStore.LanguageList> lanugTypesTask)
				{
					Garnero.Services.ContextStore.LanguageList result = lanugTypesTask.Result;
					// The same "None" row as the type list, so index 0 again means no language
					// filter.
					result.Insert(0, new Garnero.Services.ContextStore.Language
					{
						DisplayName = "None"
					});
					this.documentPrimaryLanguageCombobox.DataSource = result;
					this.documentPrimaryLanguageCombobox.DisplayMember = "DisplayName";
					if (this._refillLanguage != null) this.documentPrimaryLanguageCombobox.SelectedItem = this.documentPrimaryLanguageCombobox.Items.FirstOrDefault(i => (i.ListObject as Garnero.Services.ContextStore.Language)?.Name == this._refillLanguage);
				}, System.Threading.CancellationToken.None, System.Threading.Tasks.TaskContinuationOptions.None, System.Threading.Tasks.TaskScheduler.FromCurrentSynchronizationContext());
			}
		}
		private void button1_Click(object sender, System.EventArgs e)
		{
			// Switching scope this way runs selectedFolders_CheckedChanged, which resets the lists
			// and restores the original folder.
			if (!this.selectedFolders.Checked)
			{
				this.selectedFolders.Checked = true;
				this.label1.Text = "Workspaces :";
				this._currentSubgroups.Clear();
			}
			// The picker is modal. Its result is checked for null and for duplicates before
			// anything is added.
			Garnero.Services.ContextStore.TreeNode treeNode = ContextSelector.SelectTNode(true, System.IntPtr.Zero);
			// A cancelled pick returns null and is ignored. A folder already in the scope is not
			// added twice.
			if (treeNode != null && this._currentTreeNodes.All((Garnero.Services.ContextStore.TreeNode t) => t.ContainerId != treeNode.ContainerId))
			{
				this._currentTreeNodes.Add(treeNode);
				// The label's Name is the ContainerId, which item_RemoveItem later uses to find
				// both the label and the matching list entry.
				this.flowLayoutPanel1.Controls.Add(this.CreateContainerLabelfromTreeNode(treeNode));
			}
		}
		/// <summary>
		/// Collection labels are keyed by ContextSubCode and show the sub display name, or the sub
		/// name when the display name is null.
		/// </summary>
		private ValvaLin.UserControls.ItemWithRemove CreateSubGroupLabelfromTreeNode(Garnero.Services.ContextStore.TreeNode treeNode)
		{
			ValvaLin.UserControls.ItemWithRemove itemWithRemove = new ValvaLin.UserControls.ItemWithRemove();
			itemWithRemove.SetDisplay(treeNode.ContextSubCode, treeNode.ContextSubDisplayName ?? treeNode.ContextSubName);
			itemWithRemove.Name = treeNode.ContextSubCode;
			itemWithRemove.RemoveItem += new System.Action<string>(this.item_RemoveItem);
			return itemWithRemove;
		}
		/// <summary>
		/// Folder labels are keyed by ContainerId and show the folder path.
		/// </summary>
		private ValvaLin.UserControls.ItemWithRemove CreateContainerLabelfromTreeNode(Garnero.Services.ContextStore.TreeNode treeNode)
		{
			ValvaLin.UserControls.ItemWithRemove itemWithRemove = new ValvaLin.UserControls.ItemWithRemove();
			itemWithRemove.SetDisplay(treeNode.ContainerId, treeNode.ContainerFolderPath);
			itemWithRemove.Name = treeNode.ContainerId;
			itemWithRemove.RemoveItem += new System.Action<string>(this.item_RemoveItem);
			return itemWithRemove;
		}
		/// <summary>
		/// The key is the label's Name: the ContainerId for folders or the ContextSubCode for
		/// collections. That is why both lists are pruned by it.
		/// </summary>
		private void item_RemoveItem(string containerId)
		{
			// Labels are looked up by key, so a key that matches no label changes nothing and
			// leaves the scope as it was.
			if (this.flowLayoutPanel1.Controls.ContainsKey(containerId))
			{
				this.flowLayoutPanel1.Controls.RemoveByKey(containerId);
				this._currentTreeNodes.RemoveAll((Garnero.Services.ContextStore.TreeNode t) => t.ContainerId == containerId);
				this._currentSubgroups.RemoveAll((Garnero.Services.ContextStore.TreeNode t) => t.ContextSubCode == containerId);
				this.CheckIfNotItems();
			}
		}
		/// <summary>
		/// Removing the last location falls back to the all-workspaces scope.
		/// </summary>
		private void CheckIfNotItems()
		{
			if (this.flowLayoutPanel1.Controls.Count == 0)
			{
				this.AllFoldersRadioButton.Checked = true;
			}
		}
		public override void SetCurrentFolder(Garnero.Services.ContextStore.TreeNode treeNode)
		{
			// Every call starts from an empty scope. A node with a container becomes the original
			// and only folder. A saved-search node refills the form only when the grid shows a
			// matching saved search. Anything else, including null, selects all workspaces.
			this.ResetCollections();
			if (treeNode != null && treeNode.ContainerId != null)
			{
				// Recording the folder here lets Clear and the Selected Folders radio button
				// return to it later.
				this._orignalTreeNode = treeNode;
				this._currentTreeNodes.Add(treeNode);
				this.flowLayoutPanel1.Controls.Add(this.CreateContainerLabelfromTreeNode(treeNode));
				return;
			}
			else
			{
				if (treeNode != null && treeNode.Type == "SAVED_SEARCH")
				{
					if (this._gridController.CurrentGridDisplayResult == ValvaLin.Model.Grid.GridController.GridDisplayResultType.SavedSearch && this._gridController.LastSearchDefinition.ArtifactType == SearchDefinition.ArtifactTypes.MANAGED_DOC && this._gridController.LastSearchDefinition.SearchType == SearchDefinition.SearchTypes.Advanced)
					{
						this.FillInFieldsWithSearchDefinition(this._gridController.LastSearchDefinition);
					}
				}
				else
				{
					// SetGlobal checks All Workspaces, and that handler locks the sub-folder box
					// and may show the archived box.
					this.SetGlobal();
				}
				return;
			}
		}
		public override void SetGlobal()
		{
			// Checked changes, and so raises AllFoldersRadioButton_CheckedChanged, only when the
			// button was not already checked. When it already was, the lists still end up empty
			// because SetCurrentFolder has called ResetCollections first.
			this.AllFoldersRadioButton.Checked = true;
		}
		/// <summary>
		/// Both lists and every label are cleared together, so the labels keep matching the lists
		/// one to one.
		/// </summary>
		private void ResetCollections()
		{
			this._currentTreeNodes.Clear();
			this._currentSubgroups.Clear();
			this.flowLayoutPanel1.Controls.Clear();
		}
		/// <summary>
		/// The Clear button resets the form and points the grid back at the original folder.
		/// </summary>
		private void button4_Click(object sender, System.EventArgs e)
		{
			this.ResetFields();
			// The grid gets the original folder back as its container with the MANAGED_DOC type.
			// If no folder was ever set, the node passed is null.
			this._gridController.SetContainer(this._orignalTreeNode, "MANAGED_DOC");
		}
		private void FillInFieldsWithSearchDefinition(SearchDefinition searchDefinition)
		{
			string str = searchDefinition.ToString();
			// This is the same fixed culture BuildSearch uses, so dates it wrote parse back here.
			System.Globalization.CultureInfo cultureInfo = new System.Globalization.CultureInfo(2057);
			// Each criterion is read back from the text BuildSearch writes, where every criterion
			// is wrapped as (key:value). The lazy match takes each parenthesised group in turn and
			// stops at the first closing parenthesis, so the key names in both methods must stay
			// in step.
			System.Text.RegularExpressions.MatchCollection matchCollection = System.Text.RegularExpressions.Regex.Matches(str, "\\((.*?)\\)");
			foreach (System.Text.RegularExpressions.Match match in matchCollection)
			{
				// Groups[1] is the text inside the parentheses: "(title:report)" yields
				// "title:report".
				string criterion = match.Groups[1].ToString();
				// Only the first colon separates key from value, so a value may itself hold
				// colons; "(title:a:b)" gives key "title" and value "a:b".
				string[] keyAndValue = criterion.Split(new char[]
				{
					':'
				}, 2);
				string key = keyAndValue[0];
				string value = keyAndValue[1];
				// A key without a case here, includeArchived among them, is skipped and leaves its
				// control as it was.
				switch (key)
				{
					case "document_id":
						this.documentIDtextBox.Text = value;
						break;
					case "description":
						this.documentDescriptionTextBox.Text = value;
						break;
					case "title":
						this.documentTitleTextBox.Text = value;
						break;
					case "filename":
						this.documentFilenameTextBox.Text = value;
						break;
					case "doctype":
						// The name is stored first so the InitData continuation can select the
						// type if the list has not arrived yet. The loop below handles a list that
						// is already bound.
						this._refillDocType = value;
						foreach (Infragistics.Win.ValueListItem typeItem in this.documentTypeComboBox.Items)
						{
							Garnero.Services.ContextStore.DocumentType documentType = typeItem.ListObject as Garnero.Services.ContextStore.DocumentType;
							if (documentType.Name == value)
							{
								this.documentTypeComboBox.SelectedItem = typeItem;
								break;
							}
						}
						break;
					case "extension":
						this.documentExtensionTextBox.Text = value;
						break;
					case "language":
						// Stored for the language continuation in the same way, then matched now
						// in case the list is already bound.
						this._refillLanguage = value;
						foreach (Infragistics.Win.ValueListItem languageItem in this.documentPrimaryLanguageCombobox.Items)
						{
							Garnero.Services.ContextStore.Language language = languageItem.ListObject as Garnero.Services.ContextStore.Language;
							if (language.Name == value)
							{
								this.documentPrimaryLanguageCombobox.SelectedItem = languageItem;
								break;
							}
						}
						break;
					case "externalref":
						this.documentExternalReferenceTextBox.Text = value;
						break;
					case "author":
						this.documentAuthorTextBox.Text = value;
						break;
					case "comments":
						this.documentCommentsTextBox.Text = value;
						break;
					case "categories":
						// Each category whose Name is in the comma-separated value is checked, so
						// "(categories:A,B)" checks A and B. Nothing is unchecked here, so earlier
						// checks stay.
						foreach (Infragistics.Win.ValueListItem categoryItem in this.catagoriesComboEditor.Items)
						{
							Garnero.Services.ContextStore.Category category = categoryItem.ListObject as Garnero.Services.ContextStore.Category;
							if (value.Split(',').Contains(category.Name))
							{
								categoryItem.CheckState = System.Windows.Forms.CheckState.Checked;
							}
						}
						break;
					case "body":
						this.documentFulltextTextBox.Text = value;
						break;
					case "incsubFolders":
						// The comparison is case-sensitive and matches the lower-case "yes" that
						// BuildSearch writes.
						this.incSubFoldersCheckBox.Checked = (value == "yes");
						break;
					case "udate":
						// ".." separates the from and to dates, and "..to" has no from date. A lone
						// date fills only the "from" editor.
						if (value.Contains(".."))
						{
							// Splitting on ".." turns "A..B" into ["A","B"] and "..B" into ["",
							// "B"].
							string[] modifiedRange = value.Split(new string[]
							{
								".."
							}, StringSplitOptions.None);
							DateTime modifiedTo = DateTime.Parse(modifiedRange[1], cultureInfo);
							if (modifiedRange[0] != "" && this.uDateTimeEditor1.IsDateValid && this.uDateTimeEditor2.IsDateValid)
							{
								this.uDateTimeEditor1.DateTime = DateTime.Parse(modifiedRange[0], cultureInfo);
							}
							this.uDateTimeEditor2.DateTime = modifiedTo;
						}
						else
						{
							// A value without ".." is first offered to SelectPreset with the
							// Modified combo. Only when that returns false is the value parsed as
							// a from date.
							if (!AdvancedManagedDocumentSearch.SelectPreset(this.ModifiedDateUltraComboEditor, value))
							{
								this.uDateTimeEditor1.DateTime = DateTime.Parse(value, cultureInfo);
							}
						}
						break;
					case "cdate":
						if (value.Contains(".."))
						{
							string[] createdRange = value.Split(new string[]
							{
								".."
							}, StringSplitOptions.None);
							DateTime createdTo = DateTime.Parse(createdRange[1], cultureInfo);
							// An empty from part, as in "..B", leaves the from editor as it was.
							if (createdRange[0] != "") this.cdateFromDateTime.DateTime = DateTime.Parse(createdRange[0], cultureInfo);
							this.cdateToDateTime.DateTime = createdTo;
						}
						else
						{
							if (!AdvancedManagedDocumentSearch.SelectPreset(this.CreatedDateUltraComboEditor, value))
							{
								this.cdateFromDateTime.DateTime = DateTime.Parse(value, cultureInfo);
							}
						}
						break;
					case "onlyworkingcopies":
						// Matches the upper-case "YES" that BuildSearch writes.
						this.workingCopiesOnlyCheckBox.Checked = (value == "YES");
						break;
					case "container_id":
						{
							string[] containerIds = value.Split(new char[]
							{
								','
							}, StringSplitOptions.RemoveEmptyEntries);
							// An empty id list selects all workspaces instead of adding folders.
							if (containerIds.Any<string>())
							{
								foreach (string containerId in containerIds)
								{
									// Each id is looked up on the server and only the first node
									// of the returned tree is kept.
									TreeNodeList contextTree = ThisAddIn.LorviniaSession.MainService.GetContextTree(containerId, null);
									// Labels are added as they are, without changing which scope
									// radio button is checked.
									this._currentTreeNodes.Add(contextTree[0]);
									this.flowLayoutPanel1.Controls.Add(this.CreateContainerLabelfromTreeNode(contextTree[0]));
									// The single folder becomes the original node, so Clear later
									// restores it as the scope.
									if (containerIds.Count<string>() == 1)
									{
										this._orignalTreeNode = contextTree[0];
									}
								}
							}
							else
							{
								this.AllFoldersRadioButton.Checked = true;
							}
							break;
						}
					case "context_subcode":
						{
							string[] subCodes = value.Split(new char[]
							{
								','
							}, StringSplitOptions.RemoveEmptyEntries);
							// Checking this runs selectedSubGroups_CheckedChanged, which clears
							// both lists. It must come before the adds, or they would be wiped.
							this.selectedSubGroups.Checked = true;
							foreach (string subCode in subCodes)
							{
								// The collection is looked up by its sub code alone, and only the
								// first node of the result is kept.
								TreeNodeList contextsForSubGroupAsTreeNodes = ThisAddIn.LorviniaSession.MainService.GetContextsForSubGroupAsTreeNodes("", "", subCode, null);
								this._currentSubgroups.Add(contextsForSubGroupAsTreeNodes[0]);
								this.flowLayoutPanel1.Controls.Add(this.CreateSubGroupLabelfromTreeNode(contextsForSubGroupAsTreeNodes[0]));
							}
							break;
						}
				}
			}
		}
		/// <summary>
		/// This runs any pending Stop first, then restores the original folder scope before
		/// blanking the fields.
		/// </summary>
		private void ResetFields()
		{
			// ResetCollections runs here and again inside SetCurrentFolder, so the scope ends up
			// holding at most the original folder.
			this.ResetCollections();
			if (this.searchRunning)
			{
				this.stopButton.PerformClick();
			}
			// With no original folder this reaches SetGlobal and the scope becomes all workspaces.
			this.SetCurrentFolder(this._orignalTreeNode);
			this.documentIDtextBox.Text = "";
			this.documentDescriptionTextBox.Text = "";
			this.documentTitleTextBox.Text = "";
			this.documentFilenameTextBox.Text = "";
			this.documentExtensionTextBox.Text = "";
			this.documentPrimaryLanguageCombobox.Text = "";
			this.documentExternalReferenceTextBox.Text = "";
			this.documentAuthorTextBox.Text = "";
			this.documentCommentsTextBox.Text = "";
			this.documentFulltextTextBox.Text = "";
			this.workingCopiesOnlyCheckBox.Checked = false;
			this.catagoriesComboEditor.Clear();
			// Clear empties the text, and the index is then set to the "None" row further down.
			this.ModifiedDateUltraComboEditor.Clear();
			this.CreatedDateUltraComboEditor.Clear();
			// Index 0 is the "None" row in all three combos. For the type combo, that row exists
			// only once InitData's list has arrived.
			this.documentTypeComboBox.SelectedIndex = 0;
			// When the index actually changes, this raises the date combos' ValueChanged handlers,
			// which disable the date editors.
			this.ModifiedDateUltraComboEditor.SelectedIndex = 0;
			this.CreatedDateUltraComboEditor.SelectedIndex = 0;
			// Null values make BuildSearch skip the specific date ranges.
			this.uDateTimeEditor1.Value = null;
			this.uDateTimeEditor2.Value = null;
			this.cdateFromDateTime.Value = null;
			this.cdateToDateTime.Value = null;
		}
		/// <summary>
		/// Return in any field or in the form runs the search.
		/// </summary>
		private void AdvancedManagedDocumentSearch_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == System.Windows.Forms.Keys.Return)
			{
				this.searchButton.PerformClick();
			}
		}
		private void cancelButton_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}
		/// <summary>
		/// Criteria are appended in a fixed order, and empty fields add nothing, so an empty form
		/// in the All Workspaces scope with the archived box hidden gives an empty string. A title
		/// "report" with the Today created preset, in the Selected Folders scope on a non-archived
		/// folder X with sub-folders on, gives
		/// "(title:report)(incsubFolders:yes)(cdate:Today)(container_id:X)".
		/// </summary>
		private string BuildSearch()
		{
			// A fixed culture keeps the date text in one form whatever the user's regional
			// settings are.
			System.Globalization.CultureInfo cultureInfo = new System.Globalization.CultureInfo(2057);
			System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
			if (!string.IsNullOrEmpty(this.documentIDtextBox.Text))
			{
				// Field text is copied as typed into the criterion and is not escaped.
				stringBuilder.Append(string.Format("(document_id:{0})", this.documentIDtextBox.Text));
			}
			if (!string.IsNullOrEmpty(this.documentDescriptionTextBox.Text))
			{
				stringBuilder.Append(string.Format("(description:{0})", this.documentDescriptionTextBox.Text));
			}
			if (!string.IsNullOrEmpty(this.documentTitleTextBox.Text))
			{
				stringBuilder.Append(string.Format("(title:{0})", this.documentTitleTextBox.Text));
			}
			if (!string.IsNullOrEmpty(this.documentFilenameTextBox.Text))
			{
				stringBuilder.Append(string.Format("(filename:{0})", this.documentFilenameTextBox.Text));
			}
			// Index 0 is the "None" row that InitData puts first, so it adds no criterion.
			if (this.documentTypeComboBox.SelectedIndex > 0)
			{
				// ListObject is the bound DocumentType. If the cast yields null, the criterion is
				// left out.
				Garnero.Services.ContextStore.DocumentType documentType = this.documentTypeComboBox.SelectedItem.ListObject as Garnero.Services.ContextStore.DocumentType;
				if (documentType != null)
				{
					stringBuilder.Append(string.Format("(doctype:{0})", documentType.Name));
				}
			}
			if (!string.IsNullOrEmpty(this.documentExtensionTextBox.Text))
			{
				stringBuilder.Append(string.Format("(extension:{0})", this.documentExtensionTextBox.Text));
			}
			if (this.documentPrimaryLanguageCombobox.SelectedIndex > 0)
			{
				Garnero.Services.ContextStore.Language language = this.documentPrimaryLanguageCombobox.SelectedItem.ListObject as Garnero.Services.ContextStore.Language;
				if (language != null)
				{
					stringBuilder.Append(string.Format("(language:{0})", language.Name));
				}
			}
			if (!string.IsNullOrEmpty(this.documentExternalReferenceTextBox.Text))
			{
				stringBuilder.Append(string.Format("(externalref:{0})", this.documentExternalReferenceTextBox.Text));
			}
			if (!string.IsNullOrEmpty(this.documentAuthorTextBox.Text))
			{
				stringBuilder.Append(string.Format("(author:{0})", this.documentAuthorTextBox.Text));
			}
			if (!string.IsNullOrEmpty(this.documentCommentsTextBox.Text))
			{
				stringBuilder.Append(string.Format("(comments:{0})", this.documentCommentsTextBox.Text));
			}
			// The editor's value comes from its checked items, so its text is empty when nothing
			// is checked. The name of each checked category is joined with commas.
			if (!string.IsNullOrEmpty(this.catagoriesComboEditor.Text))
			{
				// CheckedItems gives the bound Category objects. Their Name, not DisplayName, is
				// sent, which is what the refill compares.
				List<string> list = (from item in this.catagoriesComboEditor.CheckedItems
				select ((Garnero.Services.ContextStore.Category)item.ListObject).Name).ToList<string>();
				stringBuilder.Append(string.Format("(categories:{0})", string.Join(",", list)));
			}
			if (!string.IsNullOrEmpty(this.documentFulltextTextBox.Text))
			{
				stringBuilder.Append(string.Format("(body:{0})", this.documentFulltextTextBox.Text));
			}
			// The box is disabled in the all-workspaces and collections scopes, so incsubFolders
			// is only sent for selected folders.
			if (this.incSubFoldersCheckBox.Enabled)
			{
				stringBuilder.Append(string.Format("(incsubFolders:{0})", this.incSubFoldersCheckBox.Checked ? "yes" : "no"));
			}
			// When the archived box is hidden, the flag is still sent as true if any chosen folder
			// sits in the archive context, so a directly picked archived folder is searched.
			bool scopeHasArchivedFolder = this._currentTreeNodes.Any((Garnero.Services.ContextStore.TreeNode elem) => string.Equals(elem.ContextType, VelviZoConfig.ArchiveName));
			// The box is visible only in the all-workspaces or collections scope and only when the
			// configuration allows it; its state is sent as given.
			if (this.incArchivedWorkspaces.Visible)
			{
				stringBuilder.Append(string.Format("(includeArchived:{0})", this.incArchivedWorkspaces.Checked ? "true" : "false"));
			}
			else
			{
				if (scopeHasArchivedFolder)
				{
					stringBuilder.Append("(includeArchived:true)");
				}
			}
			// Index 0 is "None". Any higher index adds a created-date criterion.
			if (this.CreatedDateUltraComboEditor.SelectedIndex > 0)
			{
				// Index 9 is the "Specific" row, the last of the ten items the designer adds; only
				// then are the two date editors read. Any other row sends its Tag text, such as
				// "in the Last 7 Days".
				if (this.CreatedDateUltraComboEditor.SelectedIndex == 9)
				{
					// When both editors are null, nothing is sent, even under Specific.
					if (this.cdateFromDateTime.Value != null || this.cdateToDateTime.Value != null)
					{
						if (this.cdateFromDateTime.IsDateValid && this.cdateToDateTime.IsDateValid)
						{
							// The end date is moved one day on and cut to midnight, so an end of 5
							// March 14:30 is sent as 6 March 00:00 and the whole chosen end day
							// lies before that bound.
							stringBuilder.Append(string.Format("(cdate:{0})", this.cdateFromDateTime.DateTime.Date.ToString(cultureInfo) + ".." + this.cdateToDateTime.DateTime.AddDays(1.0).Date.ToString(cultureInfo)));
						}
						else
						{
							// When only one editor holds a valid date, a one-sided criterion is
							// sent: the from date alone, or "..end" with the end moved one day on.
							if (this.cdateFromDateTime.IsDateValid)
							{
								stringBuilder.Append(string.Format("(cdate:{0})", this.cdateFromDateTime.DateTime.Date.ToString(cultureInfo)));
							}
							if (this.cdateToDateTime.IsDateValid)
							{
								stringBuilder.Append(string.Format("(cdate:..{0})", this.cdateToDateTime.DateTime.AddDays(1.0).Date.ToString(cultureInfo)));
							}
						}
					}
				}
				else
				{
					// Preset rows send their Tag, not their display text, so "Last 30 Days" sends
					// "in the Last 30 Days".
					stringBuilder.Append(string.Format("(cdate:{0})", this.CreatedDateUltraComboEditor.SelectedItem.Tag.ToString()));
				}
			}
			// The same rules as the created date, with uDateTimeEditor1 as the from date and
			// uDateTimeEditor2 as the to date.
			if (this.ModifiedDateUltraComboEditor.SelectedIndex > 0)
			{
				if (this.ModifiedDateUltraComboEditor.SelectedIndex == 9)
				{
					if (this.uDateTimeEditor1.Value != null || this.uDateTimeEditor2.Value != null)
					{
						if (this.uDateTimeEditor1.IsDateValid && this.uDateTimeEditor2.IsDateValid)
						{
							stringBuilder.Append(string.Format("(udate:{0})", this.uDateTimeEditor1.DateTime.Date.ToString(cultureInfo) + ".." + this.uDateTimeEditor2.DateTime.AddDays(1.0).Date.ToString(cultureInfo)));
						}
						else
						{
							if (this.uDateTimeEditor1.IsDateValid)
							{
								stringBuilder.Append(string.Format("(udate:{0})", this.uDateTimeEditor1.DateTime.Date.ToString(cultureInfo)));
							}
							if (this.uDateTimeEditor2.IsDateValid)
							{
								stringBuilder.Append(string.Format("(udate:..{0})", this.uDateTimeEditor2.DateTime.AddDays(1.0).Date.ToString(cultureInfo)));
							}
						}
					}
				}
				else
				{
					stringBuilder.Append(string.Format("(udate:{0})", this.ModifiedDateUltraComboEditor.SelectedItem.Tag.ToString()));
				}
			}
			if (this.workingCopiesOnlyCheckBox.Checked)
			{
				stringBuilder.Append("(onlyworkingcopies:YES)");
			}
			if (this._currentTreeNodes.Any<Garnero.Services.ContextStore.TreeNode>())
			{
				// Folder ids are joined with commas, so folders A and B give "(container_id:A,B)".
				// The refill splits on the same comma.
				string value = string.Join(",", from t in this._currentTreeNodes
				select t.ContainerId);
				stringBuilder.Append(string.Format("(container_id:{0})", value));
			}
			if (this._currentSubgroups.Any<Garnero.Services.ContextStore.TreeNode>())
			{
				// Sub codes are joined with commas in the same way, and the refill splits them
				// back the same way.
				string value2 = string.Join(",", from t in this._currentSubgroups
				select t.ContextSubCode);
				stringBuilder.Append(string.Format("(context_subcode:{0})", value2));
			}
			return stringBuilder.ToString();
		}
		private void searchButton_Click(object sender, System.EventArgs e)
		{
			this.search();
		}
		/// <summary>
		/// The search is handed to the grid controller before the form closes.
		/// </summary>
		private void btnSearchclose_Click(object sender, System.EventArgs e)
		{
			this.search();
			this.Close();
		}
		private void search()
		{
			// Stop is shown before the search is handed over. OnNewLoadStatus hides it when the
			// status stream reports Finished.
			this.stopButton.Visible = true;
			string definition = this.BuildSearch();
			// Cleared again in _documentGridView_HideStopEvent. ResetFields reads it to decide
			// whether to press Stop.
			this.searchRunning = true;
			// None is the default scope and is left in place for Selected Folders.
			SearchDefinition.SearchScopes searchScopes = SearchDefinition.SearchScopes.None;
			// All workspaces and collections both run as a global search. For selected folders the
			// scope stays None and the container_id criterion names the folders.
			if (this.AllFoldersRadioButton.Checked || this.selectedSubGroups.Checked)
			{
				searchScopes = SearchDefinition.SearchScopes.Global;
			}
			// The criteria text, the scope and the managed-document artifact type make up the
			// definition. The constructor and SetCurrentFolder check the same artifact type and
			// Advanced search type before refilling.
			SearchDefinition searchDefinition = new SearchDefinition(SearchDefinition.SearchTypes.Advanced, definition, searchScopes, SearchDefinition.ArtifactTypes.MANAGED_DOC);
			// Searches with a date criterion go through SetSearch; all others use the partitioned
			// search.
			if (searchDefinition.IsAdvancedSearchWithDate())
			{
				this._gridController.SetSearch(searchDefinition);
				return;
			}
			this._gridController.SetPartitionedSearch(searchDefinition);
		}
		/// <summary>
		/// This may be raised off the UI thread, so the control change is marshalled.
		/// </summary>
		private void _documentGridView_HideStopEvent()
		{
			this.stopButton.MaybeInvoke(delegate
			{
				this.stopButton.Visible = false;
			});
			this.searchRunning = false;
		}
		private void stopButton_Click(object sender, System.EventArgs e)
		{
		}
		private void AllFoldersRadioButton_CheckedChanged(object sender, System.EventArgs e)
		{
			// Only the newly checked radio button acts. The one being unchecked also raises
			// CheckedChanged, sees Checked false and does nothing.
			if (this.AllFoldersRadioButton.Checked)
			{
				this.label1.Text = "Workspaces :";
				this.ResetCollections();
				// Searching all workspaces always takes in sub-folders, so the box is forced on
				// and locked.
				this.incSubFoldersCheckBox.Checked = true;
				this.incSubFoldersCheckBox.Enabled = false;
				// The archived box is shown only when the configuration flag is set. Nothing here
				// hides it.
				if (VelviZoConfig.ShowArchivedCheckBox)
				{
					this.incArchivedWorkspaces.Show();
				}
			}
		}
		private void button2_Click(object sender, System.EventArgs e)
		{
			// Checking the radio button runs selectedSubGroups_CheckedChanged, which also clears
			// both lists and sets the label. The clears that follow leave the lists empty either
			// way.
			if (!this.selectedSubGroups.Checked)
			{
				this.selectedSubGroups.Checked = true;
				this.flowLayoutPanel1.Controls.Clear();
				this._currentTreeNodes.Clear();
				this._currentSubgroups.Clear();
			}
			// The lookup is disposed when the using block ends, after its selected node has been
			// read.
			using (SubGroupLookup subGroupLookup = new SubGroupLookup())
			{
				subGroupLookup.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
				// The lookup opens with its right edge at the mouse pointer.
				subGroupLookup.SetDesktopLocation(System.Windows.Forms.Control.MousePosition.X - subGroupLookup.Width, System.Windows.Forms.Control.MousePosition.Y);
				System.Windows.Forms.DialogResult dialogResult = subGroupLookup.ShowDialog();
				// Any result other than OK adds nothing to the scope.
				if (dialogResult == System.Windows.Forms.DialogResult.OK)
				{
					Garnero.Services.ContextStore.TreeNode selectedTreeNode = subGroupLookup.SelectedTreeNode;
					// A collection already chosen is not added twice.
					if (this._currentSubgroups.All((Garnero.Services.ContextStore.TreeNode t) => t.ContextSubCode != selectedTreeNode.ContextSubCode))
					{
						this._currentSubgroups.Add(selectedTreeNode);
						this.flowLayoutPanel1.Controls.Add(this.CreateSubGroupLabelfromTreeNode(selectedTreeNode));
					}
				}
			}
		}
		private void selectedSubGroups_CheckedChanged(object sender, System.EventArgs e)
		{
			if (this.selectedSubGroups.Checked)
			{
				// Collections have no sub-folder choice. The box is disabled but keeps its checked
				// state.
				this.incSubFoldersCheckBox.Enabled = false;
				if (VelviZoConfig.ShowArchivedCheckBox)
				{
					this.incArchivedWorkspaces.Show();
				}
				// Collections replace any chosen folders; the label shows what the list now holds.
				this.ResetCollections();
				this.label1.Text = "Collections :";
			}
		}
		private void selectedFolders_CheckedChanged(object sender, System.EventArgs e)
		{
			if (this.selectedFolders.Checked)
			{
				// Sub-folders can be chosen only in this scope, so the box is enabled again.
				this.incSubFoldersCheckBox.Enabled = true;
				// Archived workspaces are only offered for the wider scopes.
				this.incArchivedWorkspaces.Hide();
				this.ResetCollections();
				// SetCurrentFolder re-adds the original folder. With none, it checks All
				// Workspaces, so the scope moves there at once.
				this.SetCurrentFolder(this._orignalTreeNode);
				this.label1.Text = "Workspaces :";
			}
		}
		private void CreatedDateUltraComboEditor_ValueChanged(object sender, System.EventArgs e)
		{
			// "Specific" enables both editors and seeds them with the current time. Any other
			// choice disables them, and BuildSearch then ignores their values.
			if (this.CreatedDateUltraComboEditor.SelectedIndex == 9)
			{
				this.cdateFromDateTime.Enabled = true;
				this.cdateToDateTime.Enabled = true;
				// Each time Specific is chosen, both editors are overwritten with the current
				// time, replacing any dates entered or refilled earlier.
				this.cdateFromDateTime.Value = System.DateTime.Now;
				this.cdateToDateTime.Value = System.DateTime.Now;
				return;
			}
			this.cdateFromDateTime.Enabled = false;
			this.cdateToDateTime.Enabled = false;
		}
		/// <summary>
		/// Mirrors the created-date handler for uDateTimeEditor1 and uDateTimeEditor2: Specific
		/// (index 9) enables and seeds them, and any other row disables them.
		/// </summary>
		private void ModifiedDateUltraComboEditor_ValueChanged(object sender, System.EventArgs e)
		{
			if (this.ModifiedDateUltraComboEditor.SelectedIndex == 9)
			{
				this.uDateTimeEditor1.Enabled = true;
				this.uDateTimeEditor2.Enabled = true;
				this.uDateTimeEditor1.Value = System.DateTime.Now;
				this.uDateTimeEditor2.Value = System.DateTime.Now;
				return;
			}
			this.uDateTimeEditor1.Enabled = false;
			this.uDateTimeEditor2.Enabled = false;
		}
		private void panel1_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
		}
		/// <summary>
		/// The status subscription ends together with the form's components.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				if (this._statusObserber != null)
				{
					this._statusObserber.Dispose();
				}
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Both date combos depend on this item order: index 0 is "None" and index 9 is "Specific".
		/// Moving an item changes the meaning of the index checks in BuildSearch and the
		/// ValueChanged handlers.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.ValueListItem valueListItem = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem7 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem8 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem9 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem10 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem11 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem12 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem13 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem14 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem15 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem16 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem17 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem18 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem19 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem20 = new Infragistics.Win.ValueListItem();
			System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(ValvaLin.Forms.AdvancedManagedDocumentSearch));
			this.panel1 = new System.Windows.Forms.Panel();
			this.clearButton = new System.Windows.Forms.Button();
			this.stopButton = new System.Windows.Forms.Button();
			this.searchButton = new System.Windows.Forms.Button();
			this.btnSearchclose = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.label15 = new System.Windows.Forms.Label();
			this.CreatedDateUltraComboEditor = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.label14 = new System.Windows.Forms.Label();
			this.documentFilenameTextBox = new System.Windows.Forms.TextBox();
			this.documentDescriptionTextBox = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.documentIDtextBox = new System.Windows.Forms.TextBox();
			this.documentTitleTextBox = new System.Windows.Forms.TextBox();
			this.documentExtensionTextBox = new System.Windows.Forms.TextBox();
			this.documentExternalReferenceTextBox = new System.Windows.Forms.TextBox();
			this.documentCommentsTextBox = new System.Windows.Forms.TextBox();
			this.documentFulltextTextBox = new System.Windows.Forms.TextBox();
			this.documentTypeComboBox = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.label2 = new System.Windows.Forms.Label();
			this.ModifiedDateUltraComboEditor = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.workingCopiesOnlyCheckBox = new System.Windows.Forms.CheckBox();
			this.cdateFromDateTime = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
			this.cdateToDateTime = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
			this.uDateTimeEditor1 = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
			this.uDateTimeEditor2 = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
			this.label18 = new System.Windows.Forms.Label();
			this.label19 = new System.Windows.Forms.Label();
			this.label20 = new System.Windows.Forms.Label();
			this.label21 = new System.Windows.Forms.Label();
			this.documentPrimaryLanguageCombobox = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.label12 = new System.Windows.Forms.Label();
			this.documentAuthorTextBox = new System.Windows.Forms.TextBox();
			this.label13 = new System.Windows.Forms.Label();
			this.label16 = new System.Windows.Forms.Label();
			this.catagoriesComboEditor = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.incSubFoldersCheckBox = new System.Windows.Forms.CheckBox();
			this.incArchivedWorkspaces = new System.Windows.Forms.CheckBox();
			this.button2 = new System.Windows.Forms.Button();
			this.selectedSubGroups = new System.Windows.Forms.RadioButton();
			this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
			this.button1 = new System.Windows.Forms.Button();
			this.selectedFolders = new System.Windows.Forms.RadioButton();
			this.AllFoldersRadioButton = new System.Windows.Forms.RadioButton();
			this.label1 = new System.Windows.Forms.Label();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.panel1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.CreatedDateUltraComboEditor)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.documentTypeComboBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ModifiedDateUltraComboEditor)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cdateFromDateTime)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cdateToDateTime)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uDateTimeEditor1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uDateTimeEditor2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.documentPrimaryLanguageCombobox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.catagoriesComboEditor)).BeginInit();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			this.panel1.Controls.Add(this.clearButton);
			this.panel1.Controls.Add(this.stopButton);
			this.panel1.Controls.Add(this.searchButton);
			this.panel1.Controls.Add(this.btnSearchclose);
			this.panel1.Controls.Add(this.cancelButton);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 467);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(743, 30);
			this.panel1.TabIndex = 2;
			this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
			this.clearButton.Location = new System.Drawing.Point(15, 3);
			this.clearButton.Name = "clearButton";
			this.clearButton.Size = new System.Drawing.Size(75, 23);
			this.clearButton.TabIndex = 27;
			this.clearButton.Text = "Clear";
			this.clearButton.UseVisualStyleBackColor = true;
			this.clearButton.Click += new System.EventHandler(this.button4_Click);
			this.stopButton.Location = new System.Drawing.Point(393, 3);
			this.stopButton.Name = "stopButton";
			this.stopButton.Size = new System.Drawing.Size(75, 23);
			this.stopButton.TabIndex = 33;
			this.stopButton.Text = "Stop";
			this.stopButton.UseVisualStyleBackColor = true;
			this.stopButton.Visible = false;
			this.stopButton.Click += new System.EventHandler(this.stopButton_Click);
			this.btnSearchclose.Location = new System.Drawing.Point(474, 3);
			this.btnSearchclose.Name = "searchCloseButton";
			this.btnSearchclose.Size = new System.Drawing.Size(95, 23);
			this.btnSearchclose.TabIndex = 40;
			this.btnSearchclose.Text = "Search && Close";
			this.btnSearchclose.UseVisualStyleBackColor = true;
			this.btnSearchclose.Click += new System.EventHandler(this.btnSearchclose_Click);
			this.searchButton.Location = new System.Drawing.Point(575, 3);
			this.searchButton.Name = "searchButton";
			this.searchButton.Size = new System.Drawing.Size(75, 23);
			this.searchButton.TabIndex = 26;
			this.searchButton.Text = "Search";
			this.searchButton.UseVisualStyleBackColor = true;
			this.searchButton.Click += new System.EventHandler(this.searchButton_Click);
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Location = new System.Drawing.Point(656, 3);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(75, 23);
			this.cancelButton.TabIndex = 28;
			this.cancelButton.Text = "Close";
			this.cancelButton.UseVisualStyleBackColor = true;
			this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
			this.groupBox2.Controls.Add(this.tableLayoutPanel1);
			this.groupBox2.Location = new System.Drawing.Point(12, 139);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(719, 325);
			this.groupBox2.TabIndex = 1;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Document Infomation";
			this.tableLayoutPanel1.ColumnCount = 4;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.76558f));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 32.93768f));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15.84853f));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 34.64236f));
			this.tableLayoutPanel1.Controls.Add(this.label15, 2, 7);
			this.tableLayoutPanel1.Controls.Add(this.CreatedDateUltraComboEditor, 1, 7);
			this.tableLayoutPanel1.Controls.Add(this.label14, 0, 7);
			this.tableLayoutPanel1.Controls.Add(this.documentFilenameTextBox, 3, 1);
			this.tableLayoutPanel1.Controls.Add(this.documentDescriptionTextBox, 3, 0);
			this.tableLayoutPanel1.Controls.Add(this.label3, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.label4, 0, 2);
			this.tableLayoutPanel1.Controls.Add(this.label5, 0, 3);
			this.tableLayoutPanel1.Controls.Add(this.label6, 0, 4);
			this.tableLayoutPanel1.Controls.Add(this.label7, 0, 5);
			this.tableLayoutPanel1.Controls.Add(this.label8, 0, 6);
			this.tableLayoutPanel1.Controls.Add(this.label9, 2, 0);
			this.tableLayoutPanel1.Controls.Add(this.label10, 2, 1);
			this.tableLayoutPanel1.Controls.Add(this.documentIDtextBox, 1, 0);
			this.tableLayoutPanel1.Controls.Add(this.documentTitleTextBox, 1, 1);
			this.tableLayoutPanel1.Controls.Add(this.documentExtensionTextBox, 1, 3);
			this.tableLayoutPanel1.Controls.Add(this.documentExternalReferenceTextBox, 1, 4);
			this.tableLayoutPanel1.Controls.Add(this.documentCommentsTextBox, 1, 5);
			this.tableLayoutPanel1.Controls.Add(this.documentFulltextTextBox, 1, 6);
			this.tableLayoutPanel1.Controls.Add(this.documentTypeComboBox, 1, 2);
			this.tableLayoutPanel1.Controls.Add(this.label2, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.ModifiedDateUltraComboEditor, 3, 7);
			this.tableLayoutPanel1.Controls.Add(this.workingCopiesOnlyCheckBox, 1, 10);
			this.tableLayoutPanel1.Controls.Add(this.cdateFromDateTime, 1, 8);
			this.tableLayoutPanel1.Controls.Add(this.cdateToDateTime, 1, 9);
			this.tableLayoutPanel1.Controls.Add(this.uDateTimeEditor1, 3, 8);
			this.tableLayoutPanel1.Controls.Add(this.uDateTimeEditor2, 3, 9);
			this.tableLayoutPanel1.Controls.Add(this.label18, 0, 8);
			this.tableLayoutPanel1.Controls.Add(this.label19, 0, 9);
			this.tableLayoutPanel1.Controls.Add(this.label20, 2, 8);
			this.tableLayoutPanel1.Controls.Add(this.label21, 2, 9);
			this.tableLayoutPanel1.Controls.Add(this.documentPrimaryLanguageCombobox, 3, 2);
			this.tableLayoutPanel1.Controls.Add(this.label12, 2, 2);
			this.tableLayoutPanel1.Controls.Add(this.documentAuthorTextBox, 3, 3);
			this.tableLayoutPanel1.Controls.Add(this.label13, 2, 3);
			this.tableLayoutPanel1.Controls.Add(this.label16, 2, 4);
			this.tableLayoutPanel1.Controls.Add(this.catagoriesComboEditor, 3, 4);
			this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 18);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 11;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.090909f));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.090909f));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.090909f));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.090909f));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.090909f));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.090909f));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.090909f));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.090909f));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.090909f));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.090909f));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.090909f));
			this.tableLayoutPanel1.Size = new System.Drawing.Size(713, 304);
			this.tableLayoutPanel1.TabIndex = 0;
			this.label15.AutoSize = true;
			this.label15.Dock = System.Windows.Forms.DockStyle.Fill;
			this.label15.Location = new System.Drawing.Point(356, 189);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(106, 27);
			this.label15.TabIndex = 1;
			this.label15.Text = "Modified :";
			this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.CreatedDateUltraComboEditor.Dock = System.Windows.Forms.DockStyle.Fill;
			this.CreatedDateUltraComboEditor.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
			valueListItem.DataValue = "ValueListItem8";
			valueListItem.DisplayText = "None";
			valueListItem.Tag = "None";
			valueListItem2.DataValue = "ValueListItem1";
			valueListItem2.DisplayText = "Today";
			valueListItem2.Tag = "Today";
			valueListItem3.DataValue = "ValueListItem0";
			valueListItem3.DisplayText = "Yesterday";
			valueListItem3.Tag = "Yesterday";
			valueListItem4.DataValue = "ValueListItem2";
			valueListItem4.DisplayText = "Last 7 Days";
			valueListItem4.Tag = "in the Last 7 Days";
			valueListItem20.DataValue = "ValueListItem9";
			valueListItem20.DisplayText = "Last 30 Days";
			valueListItem20.Tag = "in the Last 30 Days";
			valueListItem5.DataValue = "ValueListItem4";
			valueListItem5.DisplayText = "This Week";
			valueListItem5.Tag = "This Week";
			valueListItem6.DataValue = "ValueListItem3";
			valueListItem6.DisplayText = "Last Week";
			valueListItem6.Tag = "Last Week";
			valueListItem7.DataValue = "ValueListItem6";
			valueListItem7.DisplayText = "This Month";
			valueListItem7.Tag = "This Month";
			valueListItem8.DataValue = "ValueListItem5";
			valueListItem8.DisplayText = "Last Month";
			valueListItem8.Tag = "Last Month";
			valueListItem9.DataValue = "ValueListItem7";
			valueListItem9.DisplayText = "Specific";
			valueListItem9.Tag = "Specific";
			this.CreatedDateUltraComboEditor.Items.AddRange(new Infragistics.Win.ValueListItem[]
			{
				valueListItem,
				valueListItem2,
				valueListItem3,
				valueListItem4,
				valueListItem20,
				valueListItem5,
				valueListItem6,
				valueListItem7,
				valueListItem8,
				valueListItem9
			});
			this.CreatedDateUltraComboEditor.Location = new System.Drawing.Point(122, 192);
			this.CreatedDateUltraComboEditor.Name = "CreatedDateUltraComboEditor";
			this.CreatedDateUltraComboEditor.NullText = "None";
			this.CreatedDateUltraComboEditor.Size = new System.Drawing.Size(228, 24);
			this.CreatedDateUltraComboEditor.TabIndex = 19;
			this.CreatedDateUltraComboEditor.ValueChanged += new System.EventHandler(this.CreatedDateUltraComboEditor_ValueChanged);
			this.CreatedDateUltraComboEditor.KeyUp += new System.Windows.Forms.KeyEventHandler(this.AdvancedManagedDocumentSearch_KeyUp);
			this.label14.AutoSize = true;
			this.label14.Dock = System.Windows.Forms.DockStyle.Fill;
			this.label14.Location = new System.Drawing.Point(3, 189);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(113, 27);
			this.label14.TabIndex = 0;
			this.label14.Text = "Created :";
			this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.documentFilenameTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.documentFilenameTextBox.Location = new System.Drawing.Point(468, 30);
			this.documentFilenameTextBox.Name = "documentFilenameTextBox";
			this.documentFilenameTextBox.Size = new System.Drawing.Size(242, 22);
			this.documentFilenameTextBox.TabIndex = 10;
			this.documentFilenameTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.AdvancedManagedDocumentSearch_KeyUp);
			this.documentDescriptionTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.documentDescriptionTextBox.Location = new System.Drawing.Point(468, 3);
			this.documentDescriptionTextBox.Name = "documentDescriptionTextBox";
			this.documentDescriptionTextBox.Size = new System.Drawing.Size(242, 22);
			this.documentDescriptionTextBox.TabIndex = 8;
			this.documentDescriptionTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.AdvancedManagedDocumentSearch_KeyUp);
			this.label3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.label3.Location = new System.Drawing.Point(3, 27);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(113, 27);
			this.label3.TabIndex = 1;
			this.label3.Text = "Title :";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.label4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.label4.Location = new System.Drawing.Point(3, 54);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(113, 27);
			this.label4.TabIndex = 2;
			this.label4.Text = "Document Type :";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.label5.AutoSize = true;
			this.label5.Dock = System.Windows.Forms.DockStyle.Fill;
			this.label5.Location = new System.Drawing.Point(3, 81);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(113, 27);
			this.label5.TabIndex = 3;
			this.label5.Text = "Extension :";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.label6.AutoSize = true;
			this.label6.Dock = System.Windows.Forms.DockStyle.Fill;
			this.label6.Location = new System.Drawing.Point(3, 108);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(113, 27);
			this.label6.TabIndex = 4;
			this.label6.Text = "External Reference :";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.label7.AutoSize = true;
			this.label7.Dock = System.Windows.Forms.DockStyle.Fill;
			this.label7.Location = new System.Drawing.Point(3, 135);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(113, 27);
			this.label7.TabIndex = 5;
			this.label7.Text = "Comments :";
			this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.label8.AutoSize = true;
			this.label8.Dock = System.Windows.Forms.DockStyle.Fill;
			this.label8.Location = new System.Drawing.Point(3, 162);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(113, 27);
			this.label8.TabIndex = 6;
			this.label8.Text = "Full Text :";
			this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.label9.AutoSize = true;
			this.label9.Dock = System.Windows.Forms.DockStyle.Fill;
			this.label9.Location = new System.Drawing.Point(356, 0);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(106, 27);
			this.label9.TabIndex = 7;
			this.label9.Text = "Description :";
			this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.label10.AutoSize = true;
			this.label10.Dock = System.Windows.Forms.DockStyle.Fill;
			this.label10.Location = new System.Drawing.Point(356, 27);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(106, 27);
			this.label10.TabIndex = 8;
			this.label10.Text = "File Name :";
			this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.documentIDtextBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.documentIDtextBox.Location = new System.Drawing.Point(122, 3);
			this.documentIDtextBox.Name = "documentIDtextBox";
			this.documentIDtextBox.Size = new System.Drawing.Size(228, 22);
			this.documentIDtextBox.TabIndex = 7;
			this.documentIDtextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.AdvancedManagedDocumentSearch_KeyUp);
			this.documentTitleTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.documentTitleTextBox.Location = new System.Drawing.Point(122, 30);
			this.documentTitleTextBox.Name = "documentTitleTextBox";
			this.documentTitleTextBox.Size = new System.Drawing.Size(228, 22);
			this.documentTitleTextBox.TabIndex = 9;
			this.documentTitleTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.AdvancedManagedDocumentSearch_KeyUp);
			this.documentExtensionTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.documentExtensionTextBox.Location = new System.Drawing.Point(122, 84);
			this.documentExtensionTextBox.Name = "documentExtensionTextBox";
			this.documentExtensionTextBox.Size = new System.Drawing.Size(228, 22);
			this.documentExtensionTextBox.TabIndex = 13;
			this.documentExtensionTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.AdvancedManagedDocumentSearch_KeyUp);
			this.documentExternalReferenceTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.documentExternalReferenceTextBox.Location = new System.Drawing.Point(122, 111);
			this.documentExternalReferenceTextBox.Name = "documentExternalReferenceTextBox";
			this.documentExternalReferenceTextBox.Size = new System.Drawing.Size(228, 22);
			this.documentExternalReferenceTextBox.TabIndex = 15;
			this.documentExternalReferenceTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.AdvancedManagedDocumentSearch_KeyUp);
			this.documentCommentsTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.documentCommentsTextBox.Location = new System.Drawing.Point(122, 138);
			this.documentCommentsTextBox.Name = "documentCommentsTextBox";
			this.documentCommentsTextBox.Size = new System.Drawing.Size(228, 22);
			this.documentCommentsTextBox.TabIndex = 17;
			this.documentCommentsTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.AdvancedManagedDocumentSearch_KeyUp);
			this.tableLayoutPanel1.SetColumnSpan(this.documentFulltextTextBox, 3);
			this.documentFulltextTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.documentFulltextTextBox.Location = new System.Drawing.Point(122, 165);
			this.documentFulltextTextBox.Name = "documentFulltextTextBox";
			this.documentFulltextTextBox.Size = new System.Drawing.Size(588, 22);
			this.documentFulltextTextBox.TabIndex = 18;
			this.documentFulltextTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.AdvancedManagedDocumentSearch_KeyUp);
			this.documentTypeComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.documentTypeComboBox.Location = new System.Drawing.Point(122, 57);
			this.documentTypeComboBox.Name = "documentTypeComboBox";
			this.documentTypeComboBox.Size = new System.Drawing.Size(228, 24);
			this.documentTypeComboBox.TabIndex = 11;
			this.documentTypeComboBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.AdvancedManagedDocumentSearch_KeyUp);
			this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.label2.Location = new System.Drawing.Point(3, 0);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(113, 27);
			this.label2.TabIndex = 0;
			this.label2.Text = "Document ID :";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.ModifiedDateUltraComboEditor.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ModifiedDateUltraComboEditor.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
			valueListItem10.DataValue = "ValueListItem8";
			valueListItem10.DisplayText = "None";
			valueListItem10.Tag = "None";
			valueListItem11.DataValue = "ValueListItem1";
			valueListItem11.DisplayText = "Today";
			valueListItem11.Tag = "Today";
			valueListItem12.DataValue = "ValueListItem0";
			valueListItem12.DisplayText = "Yesterday";
			valueListItem12.Tag = "Yesterday";
			valueListItem13.DataValue = "ValueListItem2";
			valueListItem13.DisplayText = "Last 7 Days";
			valueListItem13.Tag = "in the Last 7 Days";
			valueListItem19.DataValue = "ValueListItem9";
			valueListItem19.DisplayText = "Last 30 Days";
			valueListItem19.Tag = "in the Last 30 Days";
			valueListItem14.DataValue = "ValueListItem4";
			valueListItem14.DisplayText = "This Week";
			valueListItem14.Tag = "This Week";
			valueListItem15.DataValue = "ValueListItem3";
			valueListItem15.DisplayText = "Last Week";
			valueListItem15.Tag = "Last Week";
			valueListItem16.DataValue = "ValueListItem6";
			valueListItem16.DisplayText = "This Month";
			valueListItem16.Tag = "This Month";
			valueListItem17.DataValue = "ValueListItem5";
			valueListItem17.DisplayText = "Last Month";
			valueListItem17.Tag = "Last Month";
			valueListItem18.DataValue = "ValueListItem7";
			valueListItem18.DisplayText = "Specific";
			valueListItem18.Tag = "Specific";
			this.ModifiedDateUltraComboEditor.Items.AddRange(new Infragistics.Win.ValueListItem[]
			{
				valueListItem10,
				valueListItem11,
				valueListItem12,
				valueListItem13,
				valueListItem19,
				valueListItem14,
				valueListItem15,
				valueListItem16,
				valueListItem17,
				valueListItem18
			});
			this.ModifiedDateUltraComboEditor.Location = new System.Drawing.Point(468, 192);
			this.ModifiedDateUltraComboEditor.Name = "ModifiedDateUltraComboEditor";
			this.ModifiedDateUltraComboEditor.NullText = "None";
			this.ModifiedDateUltraComboEditor.Size = new System.Drawing.Size(242, 24);
			this.ModifiedDateUltraComboEditor.TabIndex = 20;
			this.ModifiedDateUltraComboEditor.ValueChanged += new System.EventHandler(this.ModifiedDateUltraComboEditor_ValueChanged);
			this.ModifiedDateUltraComboEditor.KeyUp += new System.Windows.Forms.KeyEventHandler(this.AdvancedManagedDocumentSearch_KeyUp);
			this.workingCopiesOnlyCheckBox.AutoSize = true;
			this.tableLayoutPanel1.SetColumnSpan(this.workingCopiesOnlyCheckBox, 2);
			this.workingCopiesOnlyCheckBox.Location = new System.Drawing.Point(128, 273);
			this.workingCopiesOnlyCheckBox.Margin = new System.Windows.Forms.Padding(9, 3, 3, 3);
			this.workingCopiesOnlyCheckBox.Name = "workingCopiesOnlyCheckBox";
			this.workingCopiesOnlyCheckBox.Size = new System.Drawing.Size(136, 17);
			this.workingCopiesOnlyCheckBox.TabIndex = 25;
			this.workingCopiesOnlyCheckBox.Text = "Only Working Copies";
			this.workingCopiesOnlyCheckBox.UseVisualStyleBackColor = true;
			this.cdateFromDateTime.DateTime = new System.DateTime(2014, 1, 3, 0, 0, 0, 0);
			this.cdateFromDateTime.Dock = System.Windows.Forms.DockStyle.Fill;
			this.cdateFromDateTime.Enabled = false;
			this.cdateFromDateTime.Location = new System.Drawing.Point(122, 219);
			this.cdateFromDateTime.Name = "cdateFromDateTime";
			this.cdateFromDateTime.NullText = "Not Set";
			this.cdateFromDateTime.Size = new System.Drawing.Size(228, 24);
			this.cdateFromDateTime.TabIndex = 21;
			this.cdateFromDateTime.Value = new System.DateTime(2014, 1, 3, 0, 0, 0, 0);
			this.cdateFromDateTime.KeyUp += new System.Windows.Forms.KeyEventHandler(this.AdvancedManagedDocumentSearch_KeyUp);
			this.cdateToDateTime.DateTime = new System.DateTime(2013, 7, 18, 0, 0, 0, 0);
			this.cdateToDateTime.Dock = System.Windows.Forms.DockStyle.Fill;
			this.cdateToDateTime.Enabled = false;
			this.cdateToDateTime.Location = new System.Drawing.Point(122, 246);
			this.cdateToDateTime.Name = "cdateToDateTime";
			this.cdateToDateTime.NullText = "Not Set";
			this.cdateToDateTime.Size = new System.Drawing.Size(228, 24);
			this.cdateToDateTime.TabIndex = 22;
			this.cdateToDateTime.Value = new System.DateTime(2013, 7, 18, 0, 0, 0, 0);
			this.cdateToDateTime.KeyUp += new System.Windows.Forms.KeyEventHandler(this.AdvancedManagedDocumentSearch_KeyUp);
			this.uDateTimeEditor1.DateTime = new System.DateTime(2013, 7, 18, 0, 0, 0, 0);
			this.uDateTimeEditor1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.uDateTimeEditor1.Enabled = false;
			this.uDateTimeEditor1.Location = new System.Drawing.Point(468, 219);
			this.uDateTimeEditor1.Name = "uDateTimeEditor1";
			this.uDateTimeEditor1.NullText = "Not Set";
			this.uDateTimeEditor1.Size = new System.Drawing.Size(242, 24);
			this.uDateTimeEditor1.TabIndex = 23;
			this.uDateTimeEditor1.Value = new System.DateTime(2013, 7, 18, 0, 0, 0, 0);
			this.uDateTimeEditor1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.AdvancedManagedDocumentSearch_KeyUp);
			this.uDateTimeEditor2.DateTime = new System.DateTime(2013, 7, 18, 0, 0, 0, 0);
			this.uDateTimeEditor2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.uDateTimeEditor2.Enabled = false;
			this.uDateTimeEditor2.Location = new System.Drawing.Point(468, 246);
			this.uDateTimeEditor2.Name = "uDateTimeEditor2";
			this.uDateTimeEditor2.NullText = "Not Set";
			this.uDateTimeEditor2.Size = new System.Drawing.Size(242, 24);
			this.uDateTimeEditor2.TabIndex = 24;
			this.uDateTimeEditor2.Value = new System.DateTime(2013, 7, 18, 0, 0, 0, 0);
			this.uDateTimeEditor2.KeyUp += new System.Windows.Forms.KeyEventHandler(this.AdvancedManagedDocumentSearch_KeyUp);
			this.label18.AutoSize = true;
			this.label18.Dock = System.Windows.Forms.DockStyle.Fill;
			this.label18.Location = new System.Drawing.Point(3, 216);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(113, 27);
			this.label18.TabIndex = 33;
			this.label18.Text = "Start :";
			this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.label19.AutoSize = true;
			this.label19.Dock = System.Windows.Forms.DockStyle.Fill;
			this.label19.Location = new System.Drawing.Point(3, 243);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(113, 27);
			this.label19.TabIndex = 34;
			this.label19.Text = "End :";
			this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.label20.AutoSize = true;
			this.label20.Dock = System.Windows.Forms.DockStyle.Fill;
			this.label20.Location = new System.Drawing.Point(356, 216);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(106, 27);
			this.label20.TabIndex = 35;
			this.label20.Text = "Start :";
			this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.label21.AutoSize = true;
			this.label21.Dock = System.Windows.Forms.DockStyle.Fill;
			this.label21.Location = new System.Drawing.Point(356, 243);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(106, 27);
			this.label21.TabIndex = 36;
			this.label21.Text = "End :";
			this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.documentPrimaryLanguageCombobox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.documentPrimaryLanguageCombobox.Location = new System.Drawing.Point(468, 57);
			this.documentPrimaryLanguageCombobox.Name = "documentPrimaryLanguageCombobox";
			this.documentPrimaryLanguageCombobox.Size = new System.Drawing.Size(242, 24);
			this.documentPrimaryLanguageCombobox.TabIndex = 12;
			this.documentPrimaryLanguageCombobox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.AdvancedManagedDocumentSearch_KeyUp);
			this.label12.AutoSize = true;
			this.label12.Dock = System.Windows.Forms.DockStyle.Fill;
			this.label12.Location = new System.Drawing.Point(356, 54);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(106, 27);
			this.label12.TabIndex = 10;
			this.label12.Text = "Primary Language :";
			this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.documentAuthorTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.documentAuthorTextBox.Location = new System.Drawing.Point(468, 84);
			this.documentAuthorTextBox.Name = "documentAuthorTextBox";
			this.documentAuthorTextBox.Size = new System.Drawing.Size(242, 22);
			this.documentAuthorTextBox.TabIndex = 14;
			this.documentAuthorTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.AdvancedManagedDocumentSearch_KeyUp);
			this.label13.AutoSize = true;
			this.label13.Dock = System.Windows.Forms.DockStyle.Fill;
			this.label13.Location = new System.Drawing.Point(356, 81);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(106, 27);
			this.label13.TabIndex = 11;
			this.label13.Text = "Author :";
			this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.label16.AutoSize = true;
			this.label16.Dock = System.Windows.Forms.DockStyle.Fill;
			this.label16.Location = new System.Drawing.Point(356, 108);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(106, 27);
			this.label16.TabIndex = 26;
			this.label16.Text = "Categories :";
			this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.catagoriesComboEditor.CheckedListSettings.CheckBoxStyle = Infragistics.Win.CheckStyle.CheckBox;
			this.catagoriesComboEditor.CheckedListSettings.EditorValueSource = Infragistics.Win.EditorWithComboValueSource.CheckedItems;
			this.catagoriesComboEditor.CheckedListSettings.ListSeparator = " | ";
			this.catagoriesComboEditor.DisplayMember = "DisplayName";
			this.catagoriesComboEditor.Dock = System.Windows.Forms.DockStyle.Fill;
			this.catagoriesComboEditor.Location = new System.Drawing.Point(468, 111);
			this.catagoriesComboEditor.Name = "catagoriesComboEditor";
			this.catagoriesComboEditor.Size = new System.Drawing.Size(242, 24);
			this.catagoriesComboEditor.TabIndex = 16;
			this.catagoriesComboEditor.KeyUp += new System.Windows.Forms.KeyEventHandler(this.AdvancedManagedDocumentSearch_KeyUp);
			this.groupBox1.Controls.Add(this.incArchivedWorkspaces);
			this.groupBox1.Controls.Add(this.incSubFoldersCheckBox);
			this.groupBox1.Controls.Add(this.button2);
			this.groupBox1.Controls.Add(this.selectedSubGroups);
			this.groupBox1.Controls.Add(this.flowLayoutPanel1);
			this.groupBox1.Controls.Add(this.button1);
			this.groupBox1.Controls.Add(this.selectedFolders);
			this.groupBox1.Controls.Add(this.AllFoldersRadioButton);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Location = new System.Drawing.Point(12, 6);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(719, 129);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Search Scope";
			this.incSubFoldersCheckBox.AutoSize = true;
			this.incSubFoldersCheckBox.Checked = true;
			this.incSubFoldersCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.incSubFoldersCheckBox.Location = new System.Drawing.Point(542, 87);
			this.incSubFoldersCheckBox.Name = "incSubFoldersCheckBox";
			this.incSubFoldersCheckBox.Size = new System.Drawing.Size(129, 17);
			this.incSubFoldersCheckBox.TabIndex = 6;
			this.incSubFoldersCheckBox.Text = "Include Sub-Folders";
			this.incSubFoldersCheckBox.UseVisualStyleBackColor = true;
			this.incArchivedWorkspaces.AutoSize = true;
			this.incArchivedWorkspaces.Checked = true;
			this.incArchivedWorkspaces.CheckState = System.Windows.Forms.CheckState.Unchecked;
			this.incArchivedWorkspaces.Location = new System.Drawing.Point(542, 105);
			this.incArchivedWorkspaces.Name = "incArchivedWorkspaces";
			this.incArchivedWorkspaces.Size = new System.Drawing.Size(129, 17);
			this.incArchivedWorkspaces.TabIndex = 6;
			this.incArchivedWorkspaces.Text = "Include Archived";
			if (!string.IsNullOrEmpty(VelviZoConfig.ArchivedCheckBoxName))
			{
				this.incArchivedWorkspaces.Text = VelviZoConfig.ArchivedCheckBoxName;
			}
			this.incArchivedWorkspaces.UseVisualStyleBackColor = true;
			this.incArchivedWorkspaces.Visible = false;
			this.toolTip1.SetToolTip(this.incArchivedWorkspaces, "Include Archived Workspaces");
			this.button2.Location = new System.Drawing.Point(684, 58);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(29, 23);
			this.button2.TabIndex = 5;
			this.button2.Text = "...";
			this.toolTip1.SetToolTip(this.button2, "Find Workspace Collections");
			this.button2.UseVisualStyleBackColor = true;
			this.button2.Click += new System.EventHandler(this.button2_Click);
			this.selectedSubGroups.AutoSize = true;
			this.selectedSubGroups.Location = new System.Drawing.Point(542, 62);
			this.selectedSubGroups.Name = "selectedSubGroups";
			this.selectedSubGroups.Size = new System.Drawing.Size(128, 17);
			this.selectedSubGroups.TabIndex = 4;
			this.selectedSubGroups.Text = "Selected Collections";
			this.selectedSubGroups.UseVisualStyleBackColor = true;
			this.selectedSubGroups.CheckedChanged += new System.EventHandler(this.selectedSubGroups_CheckedChanged);
			this.flowLayoutPanel1.AutoScroll = true;
			this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			this.flowLayoutPanel1.Location = new System.Drawing.Point(79, 17);
			this.flowLayoutPanel1.Name = "flowLayoutPanel1";
			this.flowLayoutPanel1.Size = new System.Drawing.Size(445, 93);
			this.flowLayoutPanel1.TabIndex = 0;
			this.flowLayoutPanel1.WrapContents = false;
			this.button1.Location = new System.Drawing.Point(684, 17);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(29, 23);
			this.button1.TabIndex = 2;
			this.button1.Text = "...";
			this.toolTip1.SetToolTip(this.button1, "Find Workspaces");
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click += new System.EventHandler(this.button1_Click);
			this.selectedFolders.AutoSize = true;
			this.selectedFolders.Checked = true;
			this.selectedFolders.Location = new System.Drawing.Point(542, 16);
			this.selectedFolders.Name = "selectedFolders";
			this.selectedFolders.Size = new System.Drawing.Size(109, 17);
			this.selectedFolders.TabIndex = 1;
			this.selectedFolders.TabStop = true;
			this.selectedFolders.Text = "Selected Folders";
			this.selectedFolders.UseVisualStyleBackColor = true;
			this.selectedFolders.CheckedChanged += new System.EventHandler(this.selectedFolders_CheckedChanged);
			this.AllFoldersRadioButton.AutoSize = true;
			this.AllFoldersRadioButton.Location = new System.Drawing.Point(542, 39);
			this.AllFoldersRadioButton.Name = "AllFoldersRadioButton";
			this.AllFoldersRadioButton.Size = new System.Drawing.Size(103, 17);
			this.AllFoldersRadioButton.TabIndex = 3;
			this.AllFoldersRadioButton.Text = "All Workspaces";
			this.AllFoldersRadioButton.UseVisualStyleBackColor = true;
			this.AllFoldersRadioButton.CheckedChanged += new System.EventHandler(this.AllFoldersRadioButton_CheckedChanged);
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(7, 20);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(62, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Locations :";
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.CancelButton = this.cancelButton;
			base.ClientSize = new System.Drawing.Size(743, 497);
			base.Controls.Add(this.panel1);
			base.Controls.Add(this.groupBox2);
			base.Controls.Add(this.groupBox1);
			base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			base.Icon = (System.Drawing.Icon)componentResourceManager.GetObject("$this.Icon");
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "AdvancedManagedDocumentSearch";
			base.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Advanced Search";
			this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.AdvancedManagedDocumentSearch_KeyUp);
			this.panel1.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.CreatedDateUltraComboEditor)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.documentTypeComboBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ModifiedDateUltraComboEditor)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cdateFromDateTime)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cdateToDateTime)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uDateTimeEditor1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uDateTimeEditor2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.documentPrimaryLanguageCombobox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.catagoriesComboEditor)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
