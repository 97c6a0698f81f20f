/*
 * A search box for the right pane that switches between an idle look (pane colour, "spy" button)
 * and an active-search look (search bar colour, "clear" button). It subscribes to the grid
 * controller's display notifications to choose between these looks. Pressing Return or clicking
 * the spy button builds a simple body search definition and raises RunSearchWithDefEvent. Clicking
 * clear stops the grid task, empties the box and shows the current tree node's container again.
 * The same right-hand editor button does both jobs, and its Tag tells eb_Click which action to
 * take.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reactive.Linq;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using ValvaLin.Model.Grid;
using ValvaLin.Properties;
using IContainer = System.ComponentModel.IContainer;
using ValvaLin.Forms;
using ValvaLin.Extensions;


namespace ValvaLin.UserControls
{
    public class ActiveSearchPanelUndock : BaseUserControl
    {
        private SearchDefinition _currentSearch;
        /// <summary>
        /// Tab name given at construction; it only overrides the right pane's tab when it is
        /// "Documents" or "All Items".
        /// </summary>
        private string _selectedTabName;
        /// <summary>
        /// Raised by RunSimpleSearch with the definition it built; the subscriber is expected to
        /// run the search.
        /// </summary>
        public event EventHandler<SearchDefinition> RunSearchWithDefEvent;
        public ActiveSearchPanelUndock(RightPaneForm rightPaneForm, string selectedTabName = null)
        {
            InitializeComponent();
            var uiContext = SynchronizationContext.Current;
            _rightPaneForm = rightPaneForm;
            _selectedTabName = selectedTabName;
            // Index 1 is the second right button added in InitializeComponent, the one tagged
            // "spy"; index 0 is the drop-down that hosts searchSelectView1.
            _eb = searchBoxUltraTextEditor.ButtonsRight[1] as EditorButton;
            if (_eb != null)
            {
                _eb.Click += eb_Click;
            }
            // Needs _rightPaneForm to be set first. Notifications are observed on
            // CurrentSynchronizationContext before OnGridDisplay changes controls. The handle is
            // kept so Dispose can end the subscription.
            _gridDisplayObserber =
               _rightPaneForm.GridCtrlr.GridDisplaySubject.ObserveOn(CurrentSynchronizationContext).Subscribe(OnGridDisplay);
        }

        /// <summary>
        /// The Tag is switched between "clear" and "spy" by ShowSearchClear and ResetSearchButtons.
        /// For clear, the running grid task is stopped before the box is reset and the container is
        /// reloaded.
        /// </summary>
        void eb_Click(object sender, EditorButtonEventArgs e)
        {
            switch (((Infragistics.Shared.SubObjectBase)e.Button).Tag.ToString())
            {
                case "clear":
                    _rightPaneForm.GridCtrlr.StopTask();
                    ResetSearchButtons();
                    ClearSearchTextAndShowLastConatiner();
                    break;
                case "spy":
                    RunSimpleSearch();
                    break;
            }
        }


        /// <summary>
        /// Read from the grid controller on every access, so it always reflects the most recent
        /// search.
        /// </summary>
        public SearchDefinition SearchDefinition { get { return _rightPaneForm.GridCtrlr.LastSearchDefinition; } }

        /// <summary>
        /// "Documents" or "All Items" passed to the constructor pin the name. Any other value,
        /// including null, defers to the right pane's currently selected tab.
        /// </summary>
        public string SelectedTabName
        {
            get
            {
                if (string.Equals(_selectedTabName, "Documents"))
                {
                    return _selectedTabName;
                }
                if (string.Equals(_selectedTabName, "All Items"))
                {
                    return _selectedTabName;
                }
                return _rightPaneForm.SelectedTabName;
            }
        }

        public void ClearSearchTextAndShowLastConatiner()
        {
            BackColor = Globals.ThisAddIn.RightPaneColour;

            if (_rightPaneForm.CurrentTreeNode.ContainerId == null)
            {
                // The container id is the last 40 characters of Pid, so Pid must have at least 40
                // characters or Substring throws.
                var containerId = _rightPaneForm.CurrentTreeNode.Pid.Substring(_rightPaneForm.CurrentTreeNode.Pid.Length - 40);
                var context = ThisAddIn.LorviniaSession.MainService.GetContextFolder(containerId);
                // The id and folder path are set only so SetContainerAfterSearch sees a container.
                // ContainerId is put back to null afterwards, but ContainerFolderPath stays set.
                _rightPaneForm.CurrentTreeNode.ContainerId = containerId;
                _rightPaneForm.CurrentTreeNode.ContainerFolderPath = context.FolderPath;
                SetContainerAfterSearch();
                _rightPaneForm.CurrentTreeNode.ContainerId = null;
            }
            else
            {
                SetContainerAfterSearch();
            }
        }

        /// <summary>
        /// A BOTH search reloads with no artifact filter. Otherwise the tab picks the filter:
        /// "Emails" gives "EMAIL_ARTIFACT", "Documents" gives "MANAGED_DOC", and "All Items" gives
        /// null.
        /// </summary>
        private void SetContainerAfterSearch()
        {
            if (SearchDefinition.ArtifactType == SearchDefinition.ArtifactTypes.BOTH)
            {
                _rightPaneForm.GridCtrlr.SetContainer(_rightPaneForm.CurrentTreeNode, null);
                return;
            }

            string artType;
            switch (SelectedTabName)
            {
                case "Documents":
                    artType = "MANAGED_DOC";
                    break;
                case "Emails":
                    artType = "EMAIL_ARTIFACT";
                    break;
                default:
                    artType = null;
                    break;
            }
            _rightPaneForm.GridCtrlr.SetContainer(_rightPaneForm.CurrentTreeNode,artType);
        }

        /// <summary>
        /// Clears the text through MaybeInvoke, since this can run from the grid notification path,
        /// and returns the button to its idle spy state.
        /// </summary>
        private void ResetSearchButtons()
        {
            searchBoxUltraTextEditor.MaybeInvoke(() => searchBoxUltraTextEditor.Clear());
            _eb.Appearance.Image = Resources.spy;
            _eb.Tag = "spy";
        }

        private void ActiveSearchPanel_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Empty text does nothing. For the text budget, the query becomes "(body:budget)".
        /// </summary>
        private void RunSimpleSearch()
        {
            if (searchBoxUltraTextEditor.Text.Length <= 0)
            {
                return;
            }
            var searchString = string.Format("(body:{0})", searchBoxUltraTextEditor.Text);
            SearchDefinition.SearchScopes scope = SearchDefinition.SearchScopes.None;
            SearchDefinition searchDef = null;

            // When the last selected node has no container id, the scope view is switched to
            // global before its SearchType is read below.
            if (_rightPaneForm.GridCtrlr.LastSelectedTreeNode != null && string.IsNullOrEmpty(_rightPaneForm.GridCtrlr.LastSelectedTreeNode.ContainerId))
            {
                searchSelectView1.SetGlobal();
            }
            // Emails or Documents narrow the artifact type only while the include checkbox is
            // unchecked. A checked box, or any other tab, falls through to BOTH.
            if (SelectedTabName == "Emails" && !incEmailsAndManagedDocs.Checked)
            {
                searchDef = new SearchDefinition(ValvaLin.SearchDefinition.SearchTypes.Simple, searchString, searchSelectView1.SearchType, SearchDefinition.ArtifactTypes.EMAIL, _rightPaneForm.CurrentTreeNode);
            }
            if (SelectedTabName == "Documents" && !incEmailsAndManagedDocs.Checked)
            {
                searchDef = new SearchDefinition(ValvaLin.SearchDefinition.SearchTypes.Simple, searchString, searchSelectView1.SearchType, SearchDefinition.ArtifactTypes.MANAGED_DOC, _rightPaneForm.CurrentTreeNode);
            }
            if (searchDef == null)
            {
                searchDef = new SearchDefinition(ValvaLin.SearchDefinition.SearchTypes.Simple, searchString, searchSelectView1.SearchType, SearchDefinition.ArtifactTypes.BOTH, _rightPaneForm.CurrentTreeNode);
            }

            // The null-conditional call skips raising the event when no handler is attached.
            RunSearchWithDefEvent?.Invoke(this, searchDef
              );
        }

        /// <summary>
        /// Return runs a search only when there is text, but is marked handled either way. On
        /// Outlook versions below 14, Backspace is handed to Helper.HandleBackspace.
        /// </summary>
        private void searchBoxUltraTextEditor_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (!string.IsNullOrEmpty(searchBoxUltraTextEditor.Text))
                {
                    RunSimpleSearch();
                }
                e.Handled = true;
            }
            if (e.KeyCode == Keys.Back)
            {
                if (Globals.ThisAddIn.OutlookVersion < 14)
                {
                    Helper.HandleBackspace(searchBoxUltraTextEditor);
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Makes the next button click clear the search instead of running one.
        /// </summary>
        private void ShowSearchClear()
        {
            _eb.Tag = "clear";
            _eb.Appearance.Image = Resources.clear;
        }

        /// <summary>
        /// For simple searches, the box text is recovered from the definition's ToString by taking
        /// what follows "body:" up to the first ")". For example, "...(body:budget)" gives
        /// "budget". Index 1 assumes a non-empty part comes before "body:".
        /// </summary>
        private void PopulateSearchWithDef()
        {
            var searchDef = _rightPaneForm.GridCtrlr.LastSearchDefinition;
            if (searchDef.SearchType == SearchDefinition.SearchTypes.Simple)
            {
                var nameValue = searchDef.ToString().Split(new[] { "body:" }, StringSplitOptions.RemoveEmptyEntries);
                searchBoxUltraTextEditor.MaybeInvoke(() => searchBoxUltraTextEditor.Text = nameValue[1].Split(new[] { ")" }, StringSplitOptions.RemoveEmptyEntries)[0]);

            }
            else
            {
                ShowSearchClear();
                searchBoxUltraTextEditor.MaybeInvoke(() => searchBoxUltraTextEditor.Text = "");
            }
        }

        /// <summary>
        /// SavedSearch and Search always switch to the active look. DocumentSearch and EmailSearch
        /// do so only on the matching tab. Recents and Container return to idle, and the remaining
        /// results leave the panel unchanged.
        /// </summary>
        private void OnGridDisplay(GridController.GridDisplayResultType gridDisplayResult)
        {
            switch (gridDisplayResult)
            {
                case GridController.GridDisplayResultType.SavedSearch:
                    BackColor = Globals.ThisAddIn.ActiveSearchBarColor;
                    ShowSearchClear();
                    PopulateSearchWithDef();
                    break;
                case GridController.GridDisplayResultType.DocumentSearch:
                    if (string.Equals(SelectedTabName, "Documents"))
                    {
                        BackColor = Globals.ThisAddIn.ActiveSearchBarColor;
                        ShowSearchClear();
                        PopulateSearchWithDef();
                    }
                    break;
                case GridController.GridDisplayResultType.EmailSearch:
                    if (string.Equals(SelectedTabName, "Emails"))
                    {

                        BackColor = Globals.ThisAddIn.ActiveSearchBarColor;
                        ShowSearchClear();
                        PopulateSearchWithDef();
                    }
                    break;
                case GridController.GridDisplayResultType.Search:
                    BackColor = Globals.ThisAddIn.ActiveSearchBarColor;
                    ShowSearchClear();
                    PopulateSearchWithDef();
                    break;
                case GridController.GridDisplayResultType.Recents:
                    BackColor = Globals.ThisAddIn.RightPaneColour;
                    ResetSearchButtons();
                    break;
                case GridController.GridDisplayResultType.Container:
                    BackColor = Globals.ThisAddIn.RightPaneColour;
                    ResetSearchButtons();
                    break;
                case GridController.GridDisplayResultType.EmailContainer:
                    break;
                case GridController.GridDisplayResultType.DocumentContainer:
                    break;
                default:
                    break;
            }
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Disposing the subscription stops grid display notifications from reaching this control
        /// after it is gone.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            if (_gridDisplayObserber != null)
            {
                _gridDisplayObserber.Dispose();
            }

            base.Dispose(disposing);
        }


        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.DropDownEditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.DropDownEditorButton();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton2 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            this.activeSearchPanel = new System.Windows.Forms.Panel();
            this.searchBoxUltraTextEditor = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.incEmailsAndManagedDocs = new System.Windows.Forms.CheckBox();
            this.searchSelectView1 = new ValvaLin.UserControls.SearchSelectView();

            ((System.ComponentModel.ISupportInitialize)(this.searchBoxUltraTextEditor)).BeginInit();
            this.SuspendLayout();
            // 
            // activeSearchPanel
            // 
            this.activeSearchPanel.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top
                        | System.Windows.Forms.AnchorStyles.Right));
            this.activeSearchPanel.Controls.Add(this.searchBoxUltraTextEditor);
            this.activeSearchPanel.Controls.Add(this.incEmailsAndManagedDocs);
            this.activeSearchPanel.Location = new System.Drawing.Point(752, 1);
            this.activeSearchPanel.Name = "activeSearchPanel";
            this.activeSearchPanel.Size = new System.Drawing.Size(300, 60);
            this.activeSearchPanel.TabIndex = 0;
            activeSearchPanel.BackColor = Color.White;
            // 
            // searchBoxUltraTextEditor
            // 
            appearance1.BackColor = System.Drawing.Color.White;
            appearance1.BackColor2 = System.Drawing.Color.White;
            appearance1.BackColorDisabled = System.Drawing.Color.White;
            appearance1.BackColorDisabled2 = System.Drawing.Color.White;
            appearance1.FontData.SizeInPoints = 8F;
            this.searchBoxUltraTextEditor.Appearance = appearance1;
            this.searchBoxUltraTextEditor.AutoSize = false;
            this.searchBoxUltraTextEditor.BackColor = System.Drawing.Color.White;

            editorButton1.Control = this.searchSelectView1;
            appearance3.Image = global::ValvaLin.Properties.Resources.spy;
            appearance3.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance3.ImageVAlign = Infragistics.Win.VAlign.Middle;
            editorButton2.Appearance = appearance3;
            editorButton2.Tag = "spy";
            this.searchBoxUltraTextEditor.ButtonsRight.Add(editorButton1);
            this.searchBoxUltraTextEditor.ButtonsRight.Add(editorButton2);
            this.searchBoxUltraTextEditor.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Default;
            this.searchBoxUltraTextEditor.Font = new System.Drawing.Font("Microsoft Sans Serif",
                8.25F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.searchBoxUltraTextEditor.Location = new System.Drawing.Point(0, 0);
            this.searchBoxUltraTextEditor.Name = "searchBoxUltraTextEditor";
            this.searchBoxUltraTextEditor.NullText = "Search ";
            appearance2.ForeColor = System.Drawing.Color.Silver;
            this.searchBoxUltraTextEditor.NullTextAppearance = appearance2;
            this.searchBoxUltraTextEditor.Size = new System.Drawing.Size(175, 25);
            this.searchBoxUltraTextEditor.TabIndex = 99;
            this.searchBoxUltraTextEditor.TabStop = false;
            this.searchBoxUltraTextEditor.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.searchBoxUltraTextEditor.KeyUp += new System.Windows.Forms.KeyEventHandler(this.searchBoxUltraTextEditor_KeyUp);

            // 
            // incEmailsAndManagedDocs
            // 
            this.incEmailsAndManagedDocs.AutoSize = true;
            this.incEmailsAndManagedDocs.Checked = false;
            this.incEmailsAndManagedDocs.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.incEmailsAndManagedDocs.Location = new System.Drawing.Point(0, 30);
            this.incEmailsAndManagedDocs.Name = "incEmailsAndManagedDocs";
            this.incEmailsAndManagedDocs.Size = new System.Drawing.Size(170, 30);
            this.incEmailsAndManagedDocs.Text = "Include Emails && Documents";
            this.incEmailsAndManagedDocs.UseVisualStyleBackColor = true;
            // 
            // searchSelectView1
            this.searchSelectView1.BackColor = System.Drawing.Color.Transparent;
            this.searchSelectView1.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.searchSelectView1.Location = new System.Drawing.Point(249, 1);
            this.searchSelectView1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.searchSelectView1.Name = "searchSelectView1";
            this.searchSelectView1.SearchType = ValvaLin.SearchDefinition.SearchScopes.Folder;
            this.searchSelectView1.Size = new System.Drawing.Size(300, 25);
            this.searchSelectView1.TabIndex = 1;
            this.searchSelectView1.Visible = false;
            // 
            // ActiveSearchPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.searchBoxUltraTextEditor);
            this.Controls.Add(this.incEmailsAndManagedDocs);
            this.Name = "ActiveSearchPanel";
            this.Load += new System.EventHandler(this.ActiveSearchPanel_Load);
            this.BackColor = Color.White;
            ((System.ComponentModel.ISupportInitialize)(this.searchBoxUltraTextEditor)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// The spy/clear button whose Tag and image are switched between the two states.
        /// </summary>
        private readonly EditorButton _eb;
        private RightPaneForm _rightPaneForm;
        private IContainer components;
        private Panel activeSearchPanel;
        private CheckBox incEmailsAndManagedDocs;
        private UltraTextEditor searchBoxUltraTextEditor;
        private SearchSelectView searchSelectView1;
        /// <summary>
        /// Subscription to GridDisplaySubject, disposed in Dispose.
        /// </summary>
        private IDisposable _gridDisplayObserber;
        #endregion



    }
}
