/*
 * Edits the permission list of one folder or workspace node. On load the node's permissions are
 * fetched and wrapped as PermissionEx rows with a readable name, and the grid edits them in place
 * through a BindingList. Find fills the combo box with matching users and then groups, Add turns
 * the chosen one into a new row, and Save sends the whole list back in one call. Server calls go
 * through ThisAddIn.LorviniaSession, and their failures end in a message box rather than an
 * exception.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Garnero.Client.Common.Controls;
using Garnero.Services.ContextStore;
using ValvaLin.Model;
using ValvaLin.Properties;
using TreeNode = Garnero.Services.ContextStore.TreeNode;

namespace ValvaLin.Forms
{
    /// <summary>
    /// "Permissions...": shows who may do what on a folder or workspace, lets users and groups
    /// be found, added, removed and their rights ticked, and saves the list with
    /// PermissionsService.OverwritePermissionsOnLorviniaObject.
    /// </summary>
    public partial class Permissions : BaseForm
    {
        private readonly TreeNode _containerTreeNode;
        private readonly BindingList<PermissionEx> _permissions = new BindingList<PermissionEx>();

        public Permissions(TreeNode containerTreeNode)
        {
            _containerTreeNode = containerTreeNode;
            InitializeComponent();
            FlatButtonStyler.Apply2013Style(findButton, addButton, removeButton, saveButton, cancelButton);
            // With generated columns off, only the designer columns appear, each bound to a
            // PermissionEx property through its DataPropertyName.
            permissionsGridView.AutoGenerateColumns = false;
            permissionsGridView.DataSource = _permissions;
            ownerComboBox.DisplayMember = "DisplayName";
            // Falls back to the node name when the node has no folder path.
            containerLabel.Text = "Permissions on: " + (string.IsNullOrEmpty(containerTreeNode.ContainerFolderPath) ? containerTreeNode.Name : containerTreeNode.ContainerFolderPath);
        }

        private void Permissions_Load(object sender, EventArgs e)
        {
            try
            {
                // Rows added before a failure stay in the grid.
                foreach (var permission in ThisAddIn.LorviniaSession.PermissionsService.GetAllPermissionsOnLorviniaObject(_containerTreeNode.ContainerId))
                    _permissions.Add(new PermissionEx(permission, NameOf(permission.PermittedTo)));
            }
            catch (Exception ex)
            {
                Logging.Log.Error("Reading permissions failed", ex);
                MessageBox.Show(this, ex.Message, Resources.VelviZoName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>The display name of a user ("-US-" in the id) or group; the id if it cannot be read.</summary>
        private static string NameOf(string principalId)
        {
            try
            {
                var mainService = ThisAddIn.LorviniaSession.MainService;
                // The id is split on '-' and its second part picks the lookup, so "ab-US-cd" is
                // looked up as a user and "ab-GR-cd" as a group. An id without '-' throws on the
                // index and, like any failed lookup, ends in the catch.
                return principalId.Split('-')[1].Equals("US", StringComparison.InvariantCultureIgnoreCase)
                    ? mainService.GetUser(principalId).DisplayName
                    : mainService.GetGroup(principalId).Name;
            }
            catch (Exception)
            {
                return principalId;
            }
        }

        private void findButton_Click(object sender, EventArgs e)
        {
            var term = findTextBox.Text.Trim();
            if (term.Length == 0) return;
            try
            {
                Cursor = Cursors.WaitCursor;
                var mainService = ThisAddIn.LorviniaSession.MainService;
                // Users come first, then groups; a user without a display name is shown by logon
                // id.
                var owners = mainService.SearchForUsers(term).Select(u => new Owner(u, u.DisplayName ?? u.LogonId))
                    .Concat(mainService.SearchForGroups(term).Select(g => new Owner(g, g.Name))).ToList();
                // Replacing the data source drops earlier results; each owner is shown by its
                // DisplayName, as set in the constructor.
                ownerComboBox.DataSource = owners;
                if (owners.Count == 0)
                    MessageBox.Show(this, "No users or groups found.", Resources.VelviZoName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, Resources.VelviZoName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        private void addButton_Click(object sender, EventArgs e)
        {
            var owner = ownerComboBox.SelectedItem as Owner;
            // Nothing is added without a selection or when a row with the same principal id exists
            // already. New rows start with read rights on the container and on its items.
            if (owner == null || _permissions.Any(p => p.PermittedTo == owner.Id)) return;
            _permissions.Add(new PermissionEx { PermittedTo = owner.Id, Name = owner.DisplayName, Read = true, ReadArtifacts = true });
        }

        private void removeButton_Click(object sender, EventArgs e)
        {
            // Selected rows are copied to a list first, since each removal changes the grid's rows
            // while they would still be enumerated.
            foreach (var permission in permissionsGridView.SelectedRows.Cast<DataGridViewRow>().Select(r => (PermissionEx)r.DataBoundItem).ToList())
                _permissions.Remove(permission);
        }

        private void saveButton_Click(object sender, EventArgs e)
        {
            // Commits a checkbox still in edit so its value reaches the bound PermissionEx before
            // the list is read.
            permissionsGridView.EndEdit();
            try
            {
                Cursor = Cursors.WaitCursor;
                var list = new PermissionList();
                list.AddRange(_permissions.Select(p => p.Permission));
                // The dialog closes as OK only if this call returns; a failure leaves it open with
                // the edits intact.
                ThisAddIn.LorviniaSession.PermissionsService.OverwritePermissionsOnLorviniaObject(_containerTreeNode.ContainerId, list);
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                Logging.Log.Error("Saving permissions failed", ex);
                MessageBox.Show(this, ex.Message, Resources.VelviZoName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }
    }
}
