/*
 * Invites one or more email addresses to the workspace of SelectedTreeNode, with an optional
 * read-only flag. It plugs into TextInputForm's two hooks: CheckText validates the typed text,
 * then Commit sends the invitations. Both hooks split the text with
 * ShareExternally.ParseRecipients, so validation and sending see the same address list.
 */
using System;
using System.Windows.Forms;
using Garnero.Services.ContextStore;
using ValvaLin.Properties;
using TreeNode = Garnero.Services.ContextStore.TreeNode;

namespace ValvaLin.Forms
{
    /// <summary>
    /// "Create Invitation...": invites people by email address to the workspace of
    /// SelectedTreeNode (VelviZoLiteService.CreateContextInvite), optionally read-only.
    /// </summary>
    public class CreateInvite : TextInputForm
    {
        private readonly CheckBox _readOnlyCheckBox;

        public CreateInvite() : base("Create Invitation", "Email addresses to invite (separated by ; or ,):")
        {
            // Placed below the base form's input row. The next line adds it, and the one after
            // grows the client height by 26 pixels to make room.
            _readOnlyCheckBox = new CheckBox { AutoSize = true, Location = new System.Drawing.Point(15, 63), Text = "Read only", TabIndex = 2 };
            Controls.Add(_readOnlyCheckBox);
            ClientSize = new System.Drawing.Size(ClientSize.Width, ClientSize.Height + 26);
        }

        public TreeNode SelectedTreeNode { get; set; }

        protected override string CheckText(string text)
        {
            // The node is checked before the addresses, so with no workspace the address text is
            // not looked at.
            if (SelectedTreeNode == null) return "Please select a workspace.";
            return ShareExternally.CheckRecipients(ShareExternally.ParseRecipients(text));
        }

        /// <summary>
        /// Returns null after every invitation is created, otherwise the message text.
        /// </summary>
        protected override string Commit(string text)
        {
            try
            {
                // Sends one service call per parsed address. If one fails, the loop stops and the
                // invitations already created are kept.
                foreach (var address in ShareExternally.ParseRecipients(text))
                {
                    ThisAddIn.LorviniaSession.VelviZoLiteService.CreateContextInvite(new ContextInvite
                    {
                        ContainerId = SelectedTreeNode.ContextContainerId ?? SelectedTreeNode.ContainerId,
                        FromUserId = ThisAddIn.CurrentUser?.Id,
                        ToEmailAddress = address,
                        ReadOnly = _readOnlyCheckBox.Checked
                    });
                }
            }
            catch (Exception ex)
            {
                Logging.Log.Error("Creating the invitation failed", ex);
                return "The invitation could not be created: " + ex.Message;
            }
            // Shown only after every address was sent without an exception.
            MessageBox.Show(this, "The invitation has been created.", Resources.VelviZoName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            return null;
        }
    }
}
