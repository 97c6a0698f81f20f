/*
 * A picker dialog for choosing workspace tree nodes, shown with two tabs: the first lets a search
 * control return its selected nodes directly, and the second searches workspace collection groups
 * and then either steps into one group's tree or takes the matching contexts of every selected
 * group. Each way out stores the chosen nodes in SelectedTreeNodes and sets DialogResult before
 * closing. Window size and position are read from Settings in the constructor and written back
 * while the form closes. A lock-guarded busy flag lets the FormClosing handler refuse to close.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTabControl;
using Garnero.Services.ContextStore;
using ValvaLin.Extensions;
using ValvaLin.Properties;
using ValvaLin.UserControls;
using System.Drawing;
using TreeNode = Garnero.Services.ContextStore.TreeNode;

namespace ValvaLin.Forms
{
  public partial class ContextSearch2 : BaseForm, IKmContextPicker
  {
    #region Fields

    /// <summary>
    /// Fixed for the form's lifetime; on load it decides whether both search controls show contexts
    /// only.
    /// </summary>
    private readonly DisplayMode _displayMode;

    private bool _busy;
    /// <summary>
    /// The parameterless constructor defaults to ContextOnly mode.
    /// </summary>
    public ContextSearch2() : this(DisplayMode.ContextOnly)
    {
    }

    #endregion Private Fields

    #region Public Properties

    private TreeNodeList _selectedTNodes = new TreeNodeList();
    private readonly object _busyLockObject = new object();

    public ContextSearch2(DisplayMode displayMode)
    {
      _displayMode = displayMode;
      InitializeComponent();
      LoadFormSettings();
      // These handlers are attached after LoadFormSettings, so the Size and Location set there do
      // not count as a user move.
      this.Resize += ContextSelector_Resize;
      this.LocationChanged += LocationChangedEvent;
    }

    private void LocationChangedEvent(object sender, EventArgs e)
    {
      // Records that the window has been moved, so the next load takes the saved-position branch;
      // the handler then detaches itself so it runs at most once per form instance.
      Settings.Default.SCisMoved = true;
      Settings.Default.Save();
      this.LocationChanged -= LocationChangedEvent;
    }

    /// <summary>
    /// The OK paths differ: okButton2 and _okButton_Click replace this reference with a child
    /// control's list, while the double-click path and okButton_Click2 clear and refill the current
    /// list.
    /// </summary>
    public TreeNodeList SelectedTreeNodes
    {
      get { return _selectedTNodes; }
      private set { _selectedTNodes = value; }
    }

    #endregion Public Properties

    #region Private Methods

    public List<string> SelectedContextContainerIds
    {
      // Builds a new list on every access, one id per selected node, in selection order.
      get { return _selectedTNodes.Select(t => t.ContextContainerId).ToList(); }
    }

    private void ContextSearch2_Load(object sender, EventArgs e)
    {
      // Button and double-click handlers are attached here, on Load, rather than in the
      // constructor.
      WireUpEvents();
     
      contextSearchUserControl.ShowContextsOnly = _displayMode == DisplayMode.ContextOnly;
      subGroupResultsTreeUserControl.ShowContextsOnly = _displayMode == DisplayMode.ContextOnly;

      // Escape maps to the first tab's cancel button whichever tab is active; all cancel buttons
      // share the same handler.
      CancelButton = contextSearchUserControl._cancelButton;

      // The selected tab may have been set through SetDefaultTab before the form was shown, so
      // focus follows whichever tab is current.
      if (ultraTabControl1.SelectedTab.Index == 0)
      {
        this.ActiveControl = contextSearchUserControl;
        contextSearchUserControl.SetFocusToTextBox();
        
      }
      if (ultraTabControl1.SelectedTab.Index == 1)
      {
        this.ActiveControl = subGroupSearchUserControl;
        subGroupSearchUserControl.SetFocusToTextBox();
      }
      
    }

    protected override void OnFormClosing(FormClosingEventArgs e)
    {
      // The base call raises FormClosing, so the busy check in the private handler runs before the
      // settings are saved.
      base.OnFormClosing(e);

      SaveFormSettings();
    }

    private void SaveFormSettings()
    {
      try
      {
        // If the size of the window is less than
        // 40% of the screen's working area in width or 60% in height,
        // store the enlarged size and size the window afresh when it is next opened
        Screen screen = Screen.FromControl(this);
        int minWidth = (int)(screen.WorkingArea.Width * .4);
        int minHeight=  (int)(screen.WorkingArea.Height * .6);

        // Example: a 700x800 window is narrower than 768, so 768x800 is stored and SCIsFirstRun is
        // set; the next load then takes the first-run branch and opens at 768x624.
        if (this.Width < minWidth || this.Height < minHeight)
        {
          Settings.Default.SCWindowSize = new Size(Math.Max(this.Width, minWidth), Math.Max(this.Height, minHeight) );
          Settings.Default.SCIsFirstRun = true;
          Settings.Default.Save();
        }
        else
        {
          // A large enough window keeps its real size; the Save call below persists it together
          // with position and state.
          Settings.Default.SCWindowSize = this.Size;
        }

        Settings.Default.SCWindowPosition = this.Location;
        Settings.Default.SCWindowState = this.WindowState;

        Settings.Default.Save();
      }
      catch (Exception)
      {
        // Ignore all errors...
      }
    }

    private void ContextSelector_Resize(object sender, EventArgs e)
    {

    }

    private void LoadFormSettings()
    {
      try
      {
        // First-run sizing, with the same 40% by 60% rule SaveFormSettings uses, also applies
        // after a save that found the window too small.
        if (Settings.Default.SCIsFirstRun)
        {
          //Default the size to 40% by 60% of the screen's working area
          Screen screen = Screen.FromControl(this);
          int minWidth = (int)(screen.WorkingArea.Width * .4);
          int minHeight = (int)(screen.WorkingArea.Height * .6);

          this.StartPosition = FormStartPosition.CenterParent;
          this.Size = new Size(minWidth, minHeight);
          Settings.Default.SCIsFirstRun = false;
          Settings.Default.Save();
        }
        else
        {
          // Unless the window has been moved or IsFirstRun is set, the saved size is restored and
          // the form is centred on its parent.
          if (!Settings.Default.IsFirstRun && !Settings.Default.SCisMoved)
          {
            var formSize = Settings.Default.SCWindowSize;
            Screen screen = Screen.FromControl(this);
            Size = formSize;
            var formPosition = Settings.Default.SCWindowPosition;
            this.StartPosition = FormStartPosition.CenterParent;
          }
          else
          {
            var formSize = Settings.Default.SCWindowSize;
            Screen screen = Screen.FromControl(this);
            Size = formSize;
            var formPosition = Settings.Default.SCWindowPosition;
            Screen[] screens = Screen.AllScreens;
            bool isScreenValid = false;
            // The saved top-left point must fall inside some screen's bounds; otherwise the form
            // keeps the designer's CenterParent start position instead of opening off-screen.
            foreach (Screen aScreen in screens)
            {
              if (aScreen.Bounds.Contains(formPosition))
              {
                isScreenValid = true;
                break;
              }
            }
            if (isScreenValid)
            {
              this.StartPosition = FormStartPosition.Manual;
              this.Location = formPosition;
            }
          }
        }
      }
      catch (Exception)
      {
        // Ignore all errors...
      }
    }

    private void WireUpEvents()
    {
      contextSearchUserControl._cancelButton.Click += _cancelButton_Click;
      subGroupResultsTreeUserControl.cancelButton.Click += _cancelButton_Click;
      subGroupSearchUserControl.cancelButton.Click += _cancelButton_Click;

      contextSearchUserControl._okButton.Click += _okButton_Click;

      subGroupSearchUserControl.nextButton.Click += nextButton_Click;
      subGroupSearchUserControl.okButton.Click += okButton_Click2;

      subGroupResultsTreeUserControl.nextButton.Click += okButton2;
      subGroupResultsTreeUserControl.backButton.Click += backButton_Click;

      contextSearchUserControl.DoubleClickNode += contextSearchUserControl_DoubleClickNode;
      subGroupResultsTreeUserControl.DoubleClickNode += contextSearchUserControl_DoubleClickNode;
    }

    private void okButton_Click2(object sender, EventArgs e)
    {
      // Any grid selection replaces the control's current nodes before the groups are expanded.
      if (subGroupSearchUserControl.ultraGrid1.Selected.Rows != null)
      {
        subGroupSearchUserControl.SelectedTreeNodes =
          subGroupSearchUserControl.RowsToTreeNodes(subGroupSearchUserControl.ultraGrid1.Selected.Rows);
      }
      var n=new List<TreeNode>();
      foreach (var g in subGroupSearchUserControl.SelectedTreeNodes)
      {
       
        // Each selected group is looked up by its ContextSubCode; results from several groups are
        // appended in order, with no removal of duplicates.
        var associatedNodes = ThisAddIn.LorviniaSession.MainService.GetContextsForSubGroupAsTreeNodes("", "",
           g.ContextSubCode);
       // Only nodes with a non-null ContainerPid containing "-CT-" are kept.
       var asNodes = associatedNodes.Where(c => c.ContainerPid != null && c.ContainerPid.Contains("-CT-"));
        
        n.AddRange(asNodes);
      }
      // The result is set before Close, and the flag on the last line is set after it.
      DialogResult = DialogResult.OK;
      SelectedTreeNodes.Clear();
      SelectedTreeNodes.AddRange(n);
      this.Close();
      VelviZoConfig.IsGroupByClient = true;
    }

    private void contextSearchUserControl_DoubleClickNode(TreeNode treenode)
    {
      SelectedTreeNodes.Clear();
      // A double-click in either tree selects exactly that one node and closes with OK.
      SelectedTreeNodes.Add(treenode);
      DialogResult = DialogResult.OK;
      this.Close();
    }

    private void backButton_Click(object sender, EventArgs e)
    {
      HideContexts();
    }

    private void okButton2(object sender, EventArgs e)
    {
      DialogResult = DialogResult.OK;
      this.SelectedTreeNodes = subGroupResultsTreeUserControl.SelectedTreeNodes;
      this.Close();
    }

    private void nextButton_Click(object sender, EventArgs e)
    {
      // Next expands exactly one group: zero or several selected rows only show the message.
      subGroupSearchUserControl.SelectedTreeNodes = subGroupSearchUserControl.RowsToTreeNodes(subGroupSearchUserControl.ultraGrid1.Selected.Rows);

      if (subGroupSearchUserControl.SelectedTreeNodes.Count == 1)
      {
        ShowContext(subGroupSearchUserControl.SelectedTreeNodes[0]);
      }
      else
      {
        MessageBox.Show("Please select only one Workspace collection group.", Resources.VelviZoName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
      }

    }

    private void ShowContext(TreeNode treeNode)
    {
      // The tree control is loaded with the group before being shown; the search and tree controls
      // are both docked to fill the same tab page, so their visibility decides which one appears.
      subGroupResultsTreeUserControl.SetSubGroup(treeNode);

      subGroupResultsTreeUserControl.MaybeInvoke(() =>
      {
        subGroupResultsTreeUserControl.Visible = true;
        subGroupSearchUserControl.Visible=false;
      });
    }

    private void HideContexts()
    {
      // Reverses ShowContext, returning the second tab to the group search view without changing
      // its selection.
      subGroupResultsTreeUserControl.MaybeInvoke(() =>
      {
        subGroupResultsTreeUserControl.Visible = false;
        subGroupSearchUserControl.Visible = true;
      });
    }

    private void _okButton_Click(object sender, EventArgs e)
    {
      DialogResult = DialogResult.OK;
      this.SelectedTreeNodes = contextSearchUserControl.SelectedTreeNodes;
      Close();
    }

    private void _cancelButton_Click(object sender, EventArgs e)
    {
      DialogResult = DialogResult.Cancel;
      Close();
    }

    private void ultraTabControl1_SelectedTabChanged(object sender, SelectedTabChangedEventArgs e)
    {
      // Moves keyboard focus to the search box of the newly selected tab: index 0 is Workspaces,
      // index 1 is Workspace Collections.
      if (ultraTabControl1.SelectedTab.Index == 0)
      {
        contextSearchUserControl.SetFocusToTextBox();
      }
      if (ultraTabControl1.SelectedTab.Index == 1)
      {
        subGroupSearchUserControl.SetFocusToTextBox();
      }
    }

    public void SetDefaultTab(int tabIndex)
    {
      // Indexes into the two tabs built in InitializeComponent.
      ultraTabControl1.SelectedTab = ultraTabControl1.Tabs[tabIndex];
    }

    private void Busy(bool busy)
    {
      // Writes the flag under the same lock that the closing handler reads it with.
      lock (_busyLockObject)
      {
        _busy = busy;
      }
    }

    private void OnFormClosing(object sender, FormClosingEventArgs e)
    {
      lock (_busyLockObject)
      {
        if (_busy)
        {
          // Cancelling here stops the close while the busy flag is set.
          e.Cancel = true;
        }
      }
    }


    /// <summary>
    /// ContextOnly makes both search controls show contexts only; ContextFolder sets
    /// ShowContextsOnly to false.
    /// </summary>
    public enum DisplayMode
    {
      ContextOnly,
      ContextFolder,
    }

    #endregion

    private void contextSearchUserControl_Load(object sender, EventArgs e)
    {

    }
  }
}
