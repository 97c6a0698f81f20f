/*
 * A bordered user control shows one container's folder path as a clickable label with a
 * filing-status icon. Either SetContainerLabel overload fills the label. The name-and-id overload
 * with an empty name shows the raw id first, then fetches the container asynchronously and
 * replaces the text and tooltip in OnGetContainer. SetIcons decides which of the four icons is
 * visible for a filing state. Clicking the delete icon raises RemoveContainer so the owner can
 * remove this control. Clicking the label checks permissions and the context folder before
 * recording a recent lookup.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ValvaLin.Extensions;
using Garnero.Services.ContextStore;
using Garnero.Services.Rest;
using ValvaLin.Properties;
using Logging = ValvaLin.Logging;
using System.Text.RegularExpressions;
using System;

namespace ValvaLin.UserControls
{
    public partial class ContainerLabel : BaseUserControl
    {
        /// <summary>
        /// Id used by every server call on click; it stays null until one of the SetContainerLabel
        /// overloads runs.
        /// </summary>
        private string _containerId;
        private Container _container;
        /// <summary>
        /// Set only by the one-argument constructor; on a successful label click it is copied to
        /// ThisAddIn.SelectedEmailArtifact.
        /// </summary>
        private readonly string _artifactID;
        

        /// <summary>
        /// Raised with this control as the argument when the delete icon is clicked; the subscriber
        /// is responsible for removing it.
        /// </summary>
        public event Action<ContainerLabel> RemoveContainer;
        public bool IsDelayed { get; set; }

        public ContainerLabel()
        {
            InitializeComponent();
        }

        public ContainerLabel(string artifactID)
        {
            _artifactID = artifactID;
            InitializeComponent();

            // This tooltip is separate from the designer's toolTip1, which the SetContainerLabel
            // methods later fill with the container description.
            ToolTip toolTip = new ToolTip();
            toolTip.SetToolTip(label, "Click to open this location in Garnero");
            this.label.Font = new System.Drawing.Font(label.Font, FontStyle.Bold | FontStyle.Underline);
            this.label.ForeColor = System.Drawing.ColorTranslator.FromHtml("#3385ff");
            // The label gets a sunken border only when the configuration value is 2 or 3; other
            // values keep the designer's plain label.
            if (VelviZoConfig.ReadRegOutlookHKCU == 2 || VelviZoConfig.ReadRegOutlookHKCU == 3)
                this.label.BorderStyle = BorderStyle.Fixed3D;
            this.label.Cursor = Cursors.Hand;
        }

        public string ContainerId
        {
            get { return _containerId; }
        }

        public void SetContainerLabel(Container container, FilingState filingstate)
        {
           
            _container = container;
            _containerId = container.Id;

            // The regex needs a '[' followed later by a ']', so Split yields at least three parts
            // and index 2 exists; for "Root[X]Leaf" the parts are "Root", "X", "Leaf" and the
            // label shows "Leaf".
            if (VelviZoConfig.FolderPathOnly &&
                Regex.IsMatch(container.FolderPath, @"\[.*?\]"))
            {
                label.Text = container.FolderPath.Split('[', ']')[2];
            }
            else
            {
                label.Text = container.FolderPath;
            }

            SetIcons(filingstate);
            this.toolTip1.SetToolTip(label, container.Description);
        }

        /// <summary>
        /// Helper method to set icons according to filing status.
        /// </summary>
        private void SetIcons(FilingState filingState)
        {
            // Filed and any unlisted state both hide all four icons; Pending shows only the delete
            // icon, Failed only the error icon, and Sugested only the light.
            switch (filingState)
            {
                case FilingState.Filed:
                    deletePic.Visible = false;
                    Failed.Visible = false;
                    light.Visible = false;
                    filedPic.Visible = false;
                    break;
                case FilingState.Pending:
                    deletePic.Visible = true;
                    Failed.Visible = false;
                    filedPic.Visible = false;
                    light.Visible = false;
                    break;
                case FilingState.Failed:
                    deletePic.Visible = false;
                    Failed.Visible = true;
                    filedPic.Visible = false;
                    light.Visible = false;
                    break;
                case FilingState.Sugested:
                    deletePic.Visible = false;
                    Failed.Visible = false;
                    filedPic.Visible = false;
                    light.Visible = true;
                    break;
                default:
                    deletePic.Visible = false;
                    Failed.Visible = false;
                    light.Visible = false;
                    filedPic.Visible = false;
                    break;                    
            }

        }

        /// <summary>
        /// Unlike the Container overload, this one leaves _container and the tooltip unchanged
        /// unless the asynchronous lookup below completes.
        /// </summary>
        public void SetContainerLabel(string name, string containerId, FilingState filingstate )
        {

            _containerId = containerId;
            if (string.IsNullOrEmpty(name))
            {
                label.Text = containerId;
                // The id stays on screen as a placeholder until OnGetContainer replaces it with
                // the folder path.
                ThisAddIn.LorviniaSession.MainService.GetContainerAsync(containerId, OnGetContainer);
            }
            else
            {

                if (VelviZoConfig.FolderPathOnly &&
                Regex.IsMatch(name, @"\[.*?\]"))
                {
                    label.Text = name.Split('[', ']')[2];
                }
                else
                {
                    label.Text = name;
                }
            }
            SetIcons(filingstate);
            
        }

        private void OnGetContainer(Container container)
        {
           
            // A null result leaves the placeholder id and the current tooltip in place.
            if (container == null)
                return;
           

            // The callback may arrive on another thread, so the label and tooltip updates go
            // through the MaybeInvoke extension on the label.
            this.label.MaybeInvoke(() =>
            {
                // Only _container is refreshed here; _containerId keeps the value passed to
                // SetContainerLabel.
                _container = container;

                if (VelviZoConfig.FolderPathOnly &&
                Regex.IsMatch(container.FolderPath, @"\[.*?\]"))
                {
                    label.Text = container.FolderPath.Split('[', ']')[2];
                }
                else
                {
                    label.Text = container.FolderPath;
                }
                toolTip1.SetToolTip(label, container.Description);
            });
        }

        private void deletePic_Click(object sender, EventArgs e)
        {
            if(RemoveContainer!=null)
            {
                RemoveContainer(this);
            }
        }

        private void deletePic_MouseEnter(object sender, EventArgs e)
        {
            
            // Swaps to the highlighted image on hover; after the first MouseLeave the designer's
            // error icon is replaced by Symbol_Delete.
            this.deletePic.Image = Properties.Resources.Symbol_Delete_hot;
        }

        private void deletePic_MouseLeave(object sender, EventArgs e)
        {
           
            deletePic.Image = Properties.Resources.Symbol_Delete;
        }

        private void label_Click(object sender, EventArgs e)
        {

            // Labels showing the placeholder or one of the fixed area names are not treated as
            // links, so clicking them does nothing.
            if (IsMyAreaContext())
            {
                return;
            }
            // When offline the click is ignored, and the wait cursor is never set.
            if (ThisAddIn.LorviniaOnline)
            {
                Cursor.Current = Cursors.WaitCursor;
                // An empty permission list means the user cannot see the folder, so the context
                // folder is never requested.
                var permissions = ThisAddIn.LorviniaSession.PermissionsService.GetAllPermissionsOnLorviniaObject(_containerId);

                if (permissions.Any())
                {

                    var cf = ThisAddIn.LorviniaSession.MainService.GetContextFolder(_containerId);
                    if (cf != null)
                    {
                        if (_artifactID != null)
                            ThisAddIn.SelectedEmailArtifact = _artifactID;
                        // Records the folder's context container id together with this container's
                        // id.
                        Helper.AddRecentLookup(cf.ContextContainerId, _containerId);
                    }
                    else
                    {
                        MessageBox.Show(Properties.Resources.UnrecognisedContextFolder
                                                                   , Properties.Resources.VelviZoName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation );
                      
                       
                            Logging.Log.ErrorFormat("Unable to Lookup ContainerId via HyperLink ConainerId:{0}", _containerId);
                    }

                  
                }
                else
                {
                    MessageBox.Show(Properties.Resources.NoPermissiontoSeeContextFolder
                                                                  , Properties.Resources.VelviZoName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    Logging.Log.ErrorFormat("No Permissions for ContainerId {0}", _containerId);
                    
                }
            // Runs after every online path, so the wait cursor is reset whichever message or
            // lookup happened.
            Cursor.Current = Cursors.Default;
                
            }
        }

        private bool IsMyAreaContext()
        {
            // The match uses the displayed text, so a folder whose displayed name equals one of
            // these words is also treated as a fixed area.
            return label.Text == "<Not Filed>"
                || label.Text == "Office"
                || label.Text == "New"
                || label.Text == "Personal"
                || label.Text == "Deleted";
        }

        private void label_MouseHover(object sender, EventArgs e)
        {
          
                 // The result is discarded, so hovering changes nothing.
                 IsMyAreaContext();
        }

        private void label_MouseLeave(object sender, EventArgs e)
        {
            
        }

        private void ContainerLabel_Paint(object sender, PaintEventArgs e)
        {

        }

        private void light_Click(object sender, EventArgs e)
        {
            // Clicking the suggestion light moves the label to the pending look: the light hides
            // and the delete icon appears.
            SetIcons(FilingState.Pending);
        }

      
    }
}
