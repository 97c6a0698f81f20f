/*
 * Runs an advanced email search dialog. BuildSearch turns the form fields into a string of
 * "(key:value)" terms, Search wraps that string in a SearchDefinition and hands it to the grid
 * controller, and FillInFieldsWithSearchDefinition parses the same format back into the fields
 * when a saved advanced email search is the current folder. The search scope lives in two lists,
 * one of container tree nodes and one of subgroup tree nodes. Each entry has a removable label in
 * flowLayoutPanel1 whose control name is the node's id, and switching the scope radio buttons
 * clears both lists and the panel. A subscription to the email data source's load status hides the
 * Stop button when loading finishes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Garnero.Client.Common.Controls;
using Garnero.Services.ContextStore;
using TreeNode = Garnero.Services.ContextStore.TreeNode;
using ValvaLin.Model;
using ValvaLin.Model.Grid;
using ValvaLin.UserControls;

namespace ValvaLin.Forms.AdvancedSearch
{
    public partial class AdvancedEmailSearch : AdvancedSearchForm
    {
        /// <summary>
        /// Receives the searches, container changes and stop requests; also supplies the
        /// load-status stream and the last search definition.
        /// </summary>
        private readonly GridController _gridController;
        
        /// <summary>
        /// Containers in the current scope, unique by ContainerId, each mirrored by a label in
        /// flowLayoutPanel1 named with that ContainerId.
        /// </summary>
        List<TreeNode> _currentTreeNodes;
        /// <summary>
        /// Subgroups in the current scope, unique by ContextSubCode, each mirrored by a label named
        /// with that ContextSubCode.
        /// </summary>
        List<TreeNode> _currentSubgroups;
        
        //used to preserver the folder for the current context - to reuse when location changes.
        private TreeNode _orignalTreeNode;
        /// <summary>
        /// Subscription to the load-status stream; it is disposed in Dispose so the stream stops
        /// calling into a closed form.
        /// </summary>
        private readonly System.IDisposable _statusObserber;
        private SearchDefinition.SearchScopes _currentSearch = SearchDefinition.SearchScopes.Context;
        public AdvancedEmailSearch(GridController gridController)
        {
            // Stored before InitializeComponent because the subscription below reads the
            // controller's data source.
            _gridController = gridController;
           
            
            InitializeComponent();
            // Must run before ResetFields, which calls Clear on both lists and would fail on null
            // lists.
            InitLists();
            ResetFields();
            FlatButtonStyler.Apply2013Style(button1, button2, button3, clearButton, searchButton, stopButton);
            // DistinctUntilChanged drops repeated equal statuses, and ObserveOn moves delivery to
            // CurrentSynchronizationContext before OnNewLoadStatus changes stopButton.
            _statusObserber = _gridController.EmailDataSource.StatusSubject.DistinctUntilChanged().
                                                                            ObserveOn(CurrentSynchronizationContext).
                                                                            Subscribe(OnNewLoadStatus);

        }

        private void InitLists()
        {
            _currentTreeNodes = new List<TreeNode>();
            _currentSubgroups = new List<TreeNode>();
        }


        /// <summary>
        /// Wired to the Clear button: empties the form, then points the grid back at the folder the
        /// dialog was opened for, as an email container.
        /// </summary>
        private void cancelButton_Click(object sender, EventArgs e)
        {
            ResetFields();
            _gridController.SetContainer(_orignalTreeNode, "EMAIL_ARTIFACT");
        }

        /// <summary>
        /// Returns every field to its default state. Setting SelectedIndex to 0 ("None") raises
        /// ValueChanged, which disables the specific-date editors. Checking selectedFolders raises
        /// its handler only if it was not already checked.
        /// </summary>
        private void ResetFields()
        {
            _currentTreeNodes.Clear();
            _currentSubgroups.Clear();
            receivedFromDateTime.Value = null;
            receivedToDateTime.Value = null;
            fromTextBox.Text = "";
            toTextbox.Text = "";
            ccTextBox.Text = "";
            subjectTextBox.Text = "";
            fulltextTextBox.Text = "";
            hasAttachments.Checked = false;
            CreatedDateUltraComboEditor.SelectedIndex = 0;
            selectedFolders.Checked = true;
            // SetCurrentFolder clears the scope lists first, so calling it after the radio handler
            // has already re-added the folder does not add it twice.
            if (_orignalTreeNode != null)
            {
                SetCurrentFolder(_orignalTreeNode);
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {


            Search();
          
        }

        /// <summary>
        /// Search runs before Close, so the grid controller already has the definition when the
        /// dialog goes away.
        /// </summary>
        private void btnSearchclose_Click(object sender, EventArgs e)
        {
            Search();
            Close();
        }
      

        /// <summary>
        /// Does nothing when no field produced a term. Scope is Global when searching all
        /// workspaces or collections, and None for selected folders, whose container ids travel
        /// inside the query string.
        /// </summary>
        private void Search()
        {
            string search = BuildSearch();
            if (!string.IsNullOrEmpty(search))
            {
                // Shown until OnNewLoadStatus sees Finished or the user presses Stop.
                stopButton.Visible = true;

                SearchDefinition.SearchScopes searchScope = SearchDefinition.SearchScopes.None;
                if (AllFoldersRadioButton.Checked || selectedSubGroups.Checked)
                {
                    searchScope = SearchDefinition.SearchScopes.Global;
                }
                CurrentDef = new SearchDefinition(SearchDefinition.SearchTypes.Advanced,
                    search, searchScope, SearchDefinition.ArtifactTypes.EMAIL);
                // Searches without a date range go through the partitioned path; searches with a
                // date range go to SetSearch.
                if (!CurrentDef.IsAdvancedSearchWithDate())
                {
                    _gridController.SetPartitionedSearch(CurrentDef);
                  
                }
                else
                {
                    _gridController.SetSearch(CurrentDef);
                           
                }
            }
        }

        /// <summary>
        /// Only Finished is acted on; every other status leaves the Stop button as it is.
        /// </summary>
        private void OnNewLoadStatus(LoadStatusMessage message)
        {
            var status = message.Status;
            switch (status)
            {
                case LoadStatus.Finished:
                    HideStop();
                    break;
            }
        }

        private void HideStop()
        {
            stopButton.Visible = false;
        }

        /// <summary>
        /// Reverses BuildSearch. It matches each "(...)" term lazily, so a term ends at its first
        /// closing parenthesis. The culture matches BuildSearch's so dates written there parse back
        /// here. Keys with no case, such as includeArchived, are ignored.
        /// </summary>
        private void FillInFieldsWithSearchDefinition(SearchDefinition searchDefinition)
        {
            var s = searchDefinition.ToString();
            var cultureInfo = new System.Globalization.CultureInfo(2057);
            MatchCollection matches = Regex.Matches(s, @"\((.*?)\)");

            foreach (Match match in matches)
            {
                var value = match.Groups[1].ToString();
                // Splitting into at most two parts keeps colons inside the value. For example,
                // "received:01/02/2024 00:00:00" gives type "received" and the full date-time as
                // the value.
                var typesplit = value.Split(new[] { ':' }, 2);
                var type = typesplit[0];
                var val = typesplit[1];

                switch (type)
                {
                    case "from":
                        fromTextBox.Text = val;
                        break;
                    case "to":
                        toTextbox.Text = val;
                        break;
                    case "cc":
                        ccTextBox.Text = val;
                        break;
                    case "subject":
                        subjectTextBox.Text = val;
                        break;
                    case "body":
                        fulltextTextBox.Text = val;
                        break;
                    case "hasattachments":
                        this.hasAttachments.Checked = val == "yes";
                        break;
                    case "incsubFolders":
                        this.incSubFoldersCheckBox.Checked = val == "yes";
                        break;
                    case "received":
                        // A range is stored as "start..end", or "..end" with no start. A single
                        // date fills only the start field.
                        if (val.Contains(".."))
                        {
                            var dates = val.Split(new []{".."},StringSplitOptions.None);
                            var end = DateTime.Parse(dates[1], cultureInfo);
                            if (dates[0] != "") receivedFromDateTime.DateTime = DateTime.Parse(dates[0], cultureInfo);
                            receivedToDateTime.DateTime = end;

                        }
                        else
                        {
                            DateTime single;
                            if (DateTime.TryParse(val, cultureInfo, System.Globalization.DateTimeStyles.None, out single))
                            {
                                receivedFromDateTime.DateTime = single;
                            }
                            else
                            {
                                // A value that is neither a range nor a date is taken to be a
                                // preset; it is passed to SelectPreset with the date combo editor.
                                SelectPreset(CreatedDateUltraComboEditor, val);
                            }
                        }
                        break;
                    case "container_id":
                        var containerIds = val.Split(new[] { "," }, StringSplitOptions.RemoveEmptyEntries);

                        // An empty id list switches the scope to all workspaces instead of
                        // selecting folders.
                        if (!containerIds.Any())
                        {
                            AllFoldersRadioButton.Checked = true;
                            break;
                        }
                        foreach (var containerId in containerIds)
                        {
                            // Each id is resolved through the session service, and only the first
                            // returned node is used.
                            var treeNodes = ThisAddIn.LorviniaSession.MainService.GetContextTree(containerId);

                            _currentTreeNodes.Add(treeNodes[0]);
                            flowLayoutPanel1.Controls.Add(CreateContainerLabelfromTreeNode(treeNodes[0]));
                            // Only a single-container search becomes the remembered original
                            // folder that Clear and the folder radio button return to.
                            if (containerIds.Count() == 1)
                            {
                                _orignalTreeNode = treeNodes[0];
                            }

                        }
                        break;
                    case "context_subcode":
                        var subGroupIds = val.Split(new[] { "," }, StringSplitOptions.RemoveEmptyEntries);
                        // Checking the radio button runs selectedSubGroups_CheckedChanged, which
                        // clears both lists and the panel before the subgroups below are added.
                        selectedSubGroups.Checked = true;
                        foreach (var subGroupId in subGroupIds)
                        {
                        
                            var tn = ThisAddIn.LorviniaSession.MainService.GetContextsForSubGroupAsTreeNodes("", "", subGroupId);
                            _currentSubgroups.Add(tn[0]);
                            flowLayoutPanel1.Controls.Add(CreateSubGroupLabelfromTreeNode(tn[0]));
                       

                        }
                        break;

                }


            }
        }

        /// <summary>
        /// Writes one parenthesised term per filled field, in a fixed order. An empty string means
        /// nothing was set, and Search then does nothing. Text values are inserted as typed.
        /// </summary>
        private string BuildSearch()
        {
            var cultureInfo = new System.Globalization.CultureInfo(2057);
            var builder = new StringBuilder();
            if (!string.IsNullOrEmpty(fromTextBox.Text))
            {
                builder.Append(string.Format("(from:{0})", fromTextBox.Text));
            }
            if (!string.IsNullOrEmpty(toTextbox.Text))
            {
                builder.Append(string.Format("(to:{0})", toTextbox.Text));
            }
            if (!string.IsNullOrEmpty(ccTextBox.Text))
            {
                builder.Append(string.Format("(cc:{0})", ccTextBox.Text));
            }
            if (!string.IsNullOrEmpty(subjectTextBox.Text))
            {
                builder.Append(string.Format("(subject:{0})", subjectTextBox.Text));
            }
            if (!string.IsNullOrEmpty(fulltextTextBox.Text))
            {
                builder.Append(string.Format("(body:{0})", fulltextTextBox.Text));
            }
            if (hasAttachments.Checked)
            {
                // Only reached when checked, so the term is always "yes"; an unchecked box writes
                // no term.
                builder.Append(string.Format("(hasattachments:{0})", hasAttachments.Checked ? "yes" : "no"));
            }
            // The checkbox is enabled only in selected-folders mode, so the sub-folder flag is
            // written only for that scope.
            if (incSubFoldersCheckBox.Enabled)
            {
                builder.Append(string.Format("(incsubFolders:{0})", incSubFoldersCheckBox.Checked ? "yes" : "no"));
            }
            // When the archived checkbox is hidden (selected-folders mode), archived search is
            // still switched on if any chosen container's ContextType equals the configured
            // archive name.
            var searchArchivedWorkspace = _currentTreeNodes.Any(elem => string.Equals(elem.ContextType, VelviZoConfig.ArchiveName));
            if (incArchivedWorkspaces.Visible)
            {
                builder.Append(string.Format("(includeArchived:{0})", incArchivedWorkspaces.Checked ? "true" : "false"));
            
            }
            else if(searchArchivedWorkspace)
            {
                builder.Append("(includeArchived:true)");
            }
           
            // Index 0 is "None", so no date term is written. Index 9 is "Specific", the last item
            // in the list, which uses the two date editors; other indexes write the item's Tag,
            // for example "(received:in the Last 7 Days)".
            if (CreatedDateUltraComboEditor.SelectedIndex > 0)
            {

                if (CreatedDateUltraComboEditor.SelectedIndex == 9)
                {
                    if (receivedFromDateTime.Value != null || receivedToDateTime.Value != null)
                    {


                        if (receivedFromDateTime.IsDateValid && receivedToDateTime.IsDateValid)
                        {

                            // The end bound is the day after the chosen end date. For example,
                            // start 3 March and end 5 March write "3 March..6 March" at midnight,
                            // in this culture's format.
                            builder.Append(string.Format("(received:{0})", receivedFromDateTime.DateTime.Date.ToString(cultureInfo) + ".." + receivedToDateTime.DateTime.AddDays(1).Date.ToString(cultureInfo)));
                        }
                        else
                        {
                            // Only one of the two dates is valid here, so a single open-ended
                            // bound is written: "start" or "..end". If both are invalid, no date
                            // term is added.
                            if (receivedFromDateTime.IsDateValid)
                            {
                                builder.Append(string.Format("(received:{0})", receivedFromDateTime.DateTime.Date.ToString(cultureInfo)));
                            }
                            if (receivedToDateTime.IsDateValid)
                            {
                                builder.Append(string.Format("(received:..{0})", receivedToDateTime.DateTime.AddDays(1).Date.ToString(cultureInfo)));
                            }
                        }
                    }

                }
                else
                {
                    builder.Append(string.Format("(received:{0})", CreatedDateUltraComboEditor.SelectedItem.Tag.ToString()));
                }


            }
            // Container ids are comma-joined, for example two folders give "(container_id:A,B)";
            // FillInFieldsWithSearchDefinition splits on the same comma.
            if (_currentTreeNodes.Any())
            {
                var containerIds = string.Join(",", _currentTreeNodes.Select(t => t.ContainerId));
                builder.Append(string.Format("(container_id:{0})", containerIds));
            }
            if (_currentSubgroups.Any())
            {
                var subGroupIds = string.Join(",", _currentSubgroups.Select(t => t.ContextSubCode));
                builder.Append(string.Format("(context_subcode:{0})", subGroupIds));
            }

            return builder.ToString();
        }

       

        private void button1_Click_1(object sender, EventArgs e)
        {
            
            Close();
        }

        /// <summary>
        /// Attached to the form and to each text box, so Enter in any of them clicks Search.
        /// </summary>
        private void AdvancedSearch_KeyUp(object sender, KeyEventArgs e)
        {
            //hitting the enter key on any part if the search form will now trigger the search button
            if (e.KeyCode == Keys.Return)
            {

                searchButton.PerformClick();
            }
        }

        /// <summary>
        /// Asks the controller to stop the running task and hides Stop at once, without waiting for
        /// a Finished status.
        /// </summary>
        private void stopButton_Click(object sender, EventArgs e)
        {
            _gridController.StopTask();
            HideStop();
        }    

        /// <summary>
        /// All-workspaces mode always includes sub-folders, so the checkbox is forced on and
        /// locked. Any chosen folders or collections are discarded.
        /// </summary>
        private void AllFoldersRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (AllFoldersRadioButton.Checked)
            {
                label8.Text = "Workspaces :";
                incSubFoldersCheckBox.Enabled = false;
                incSubFoldersCheckBox.Checked = true;
                if (VelviZoConfig.ShowArchivedCheckBox)
                {
                    incArchivedWorkspaces.Show();
                }
                ResetCollections();
            }
        }  
        
        /// <summary>
        /// Returning to folder mode re-selects the original folder through SetCurrentFolder and
        /// hides the archived checkbox, since BuildSearch then infers the archived flag from the
        /// chosen folders.
        /// </summary>
        private void selectedFolders_CheckedChanged(object sender, EventArgs e)
        {
            if (selectedFolders.Checked)
            {
                incSubFoldersCheckBox.Enabled = true;
                incArchivedWorkspaces.Hide();
                ResetCollections();
                SetCurrentFolder(_orignalTreeNode);
                label8.Text = "Workspaces :"; 
            }
        }

        private void selectedSubGroups_CheckedChanged(object sender, EventArgs e)
        {
            if (selectedSubGroups.Checked)
            {

                incSubFoldersCheckBox.Enabled = false;
                if (VelviZoConfig.ShowArchivedCheckBox)
                {
                    incArchivedWorkspaces.Show();
                }
                ResetCollections();
                label8.Text = "Collections :";
            }
        }

        /// <summary>
        /// Clears both lists and the panel together so the labels and lists stay in step.
        /// </summary>
        private void ResetCollections()
        {
            _currentTreeNodes.Clear();
            _currentSubgroups.Clear();
            flowLayoutPanel1.Controls.Clear();
        }

        /// <summary>
        /// Switches to folder mode first if needed, then adds the chosen node unless a node with
        /// the same ContainerId is already in the list.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            if (!selectedFolders.Checked)
            {
                selectedFolders.Enabled = true;
                selectedFolders.Checked = true;
                label8.Text = "Workspaces :"; 
                _currentTreeNodes.Clear();
            }
            var selectedTreeNode = ContextSelector.SelectTNode(true, IntPtr.Zero);
            if (selectedTreeNode != null &&
                _currentTreeNodes.All(t => t.ContainerId != selectedTreeNode.ContainerId))
            {
                _currentTreeNodes.Add(selectedTreeNode);
                flowLayoutPanel1.Controls.Add(CreateContainerLabelfromTreeNode(selectedTreeNode));
            }
        }

        /// <summary>
        /// The label's Name is the ContainerId, which item_RemoveItem later uses as the key to find
        /// and remove it.
        /// </summary>
        private ItemWithRemove CreateContainerLabelfromTreeNode(TreeNode treeNode)
        {
            var br = new ItemWithRemove();
            br.SetDisplay(treeNode.ContainerId, treeNode.ContainerFolderPath);
            br.Name = treeNode.ContainerId;
            br.RemoveItem += item_RemoveItem;
            return br;
        }

        /// <summary>
        /// The key may be a ContainerId or a ContextSubCode, so matching entries are removed from
        /// both lists. Removing the last label switches the scope to all workspaces.
        /// </summary>
        void item_RemoveItem(string containerId)
        {
            if (flowLayoutPanel1.Controls.ContainsKey(containerId))
            {
                flowLayoutPanel1.Controls.RemoveByKey(containerId);
                _currentTreeNodes.RemoveAll(t => t.ContainerId == containerId);
                _currentSubgroups.RemoveAll(t => t.ContextSubCode == containerId);
                CheckIfNotItems();

            }
        }

        

        private void CheckIfNotItems()
        {
            if (flowLayoutPanel1.Controls.Count == 0)
            {
                AllFoldersRadioButton.Checked = true;

            }
        }

        /// <summary>
        /// Called with the folder the dialog should search. A node with a container becomes the
        /// remembered original and the single scope entry. A saved-search node refills the form
        /// only when the grid is showing an advanced email saved search. Anything else, including
        /// null, falls back to all workspaces.
        /// </summary>
        public override void SetCurrentFolder(TreeNode treeNode)
        {
            ResetCollections();
            //if treeNode with containerId, setting to this folder.
            if (treeNode != null && treeNode.ContainerId != null)
            {
                _orignalTreeNode = treeNode;
                _currentTreeNodes.Add(treeNode);
                flowLayoutPanel1.Controls.Add(CreateContainerLabelfromTreeNode(treeNode));
            }
            //no container Id is indication that saved search is selected.
            else if (treeNode != null && treeNode.Type == "SAVED_SEARCH")
            {
                if (_gridController.CurrentGridDisplayResult ==
                    GridController.GridDisplayResultType.SavedSearch && _gridController.LastSearchDefinition.ArtifactType == SearchDefinition.ArtifactTypes.EMAIL && _gridController.LastSearchDefinition.SearchType == SearchDefinition.SearchTypes.Advanced)
                {
                    FillInFieldsWithSearchDefinition(_gridController.LastSearchDefinition);
                }
            }
            //replacement for null.
            else
            {
                SetGlobal();
            }
            
        }

        public override void SetGlobal()
        {
                AllFoldersRadioButton.Checked = true;
          
        }

        /// <summary>
        /// Index 9 is the "Specific" item; only it enables the start and end editors.
        /// </summary>
        private void CreatedDateUltraComboEditor_ValueChanged(object sender, EventArgs e)
        {
            if (CreatedDateUltraComboEditor.SelectedIndex == 9)
            {
                ShowSpecficDate();
            }
            else
            {
                HideSpecficDate();
            }
        }

        private void HideSpecficDate()
        {
            this.receivedFromDateTime.Enabled = false;
            this.label4.Enabled = false;
            this.label7.Enabled = false;
            this.receivedToDateTime.Enabled = false;
        }

        /// <summary>
        /// Both editors start at the current time, so choosing "Specific" without editing searches
        /// today only.
        /// </summary>
        private void ShowSpecficDate()
        {
            this.receivedFromDateTime.Enabled = true;
            this.label4.Enabled = true;
            this.label7.Enabled = true;
            this.receivedToDateTime.Enabled = true;
            receivedFromDateTime.Value = DateTime.Now;
            receivedToDateTime.Value = DateTime.Now;
        }
        /// <summary>
        /// Switches to collection mode if needed and empties the scope, then opens the lookup with
        /// its right edge at the mouse pointer (X minus the dialog width).
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            if (!selectedSubGroups.Checked)
            {
                selectedSubGroups.Checked = true;
                flowLayoutPanel1.Controls.Clear();
                _currentTreeNodes.Clear();
                _currentSubgroups.Clear();
            }
            using (var subGroupLookup = new SubGroupLookup())
            {
                subGroupLookup.StartPosition = FormStartPosition.Manual;
                subGroupLookup.SetDesktopLocation(Control.MousePosition.X - subGroupLookup.Width,
                                           Control.MousePosition.Y);
                var result = subGroupLookup.ShowDialog();

                if (result == DialogResult.OK)
                {
                    var selected = subGroupLookup.SelectedTreeNode;
                    // A subgroup already in the list by ContextSubCode is not added again.
                    if (_currentSubgroups.All(t => t.ContextSubCode != selected.ContextSubCode))
                    {
                        _currentSubgroups.Add(selected);
                        flowLayoutPanel1.Controls.Add(CreateSubGroupLabelfromTreeNode(selected));
                    }
                }
            }

        }

        private ItemWithRemove CreateSubGroupLabelfromTreeNode(TreeNode treeNode)
        {
            var br = new ItemWithRemove();
            // Falls back to ContextSubName when there is no display name.
            br.SetDisplay(treeNode.ContextSubCode, treeNode.ContextSubDisplayName ?? treeNode.ContextSubName);
            br.Name = treeNode.ContextSubCode;
            br.RemoveItem += item_RemoveItem;
            return br;
        }

        private void groupBox6_Enter(object sender, EventArgs e)
        {

        }

        private void saveButton_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Set by Search to the definition last sent to the grid controller.
        /// </summary>
        public SearchDefinition CurrentDef { get; set; }

        private void AdvancedEmailSearch_Load(object sender, EventArgs e)
        {

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {

                // Ends the load-status subscription along with the designer components.
                if (_statusObserber != null) _statusObserber.Dispose();
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
