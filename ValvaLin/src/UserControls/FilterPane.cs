/*
 * Shows filter lists in tree controls and turns the user's ticks back into filter objects. Setting
 * EmailAddresses replaces the address tree's nodes, each node keyed by the item's Id and labelled
 * with its SMTP address. Each Checked* getter scans the top-level nodes of one tree, keeps those
 * whose CheckedState is Checked, and builds a fresh object from just the node's Text and Key. The
 * getters read whatever nodes are present when called, so a tree that was never filled yields an
 * empty list.
 */
#region Using directives

using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;
using Infragistics.Win.UltraWinTree;
using Garnero.Services.ContextStore;

#endregion

namespace ValvaLin.UserControls
{
    public partial class FilterPane : UserControl
    {

        #region fields --------------------------------------------------------
        private EmailAddressList _emailAddresses;
        private EmailAddressList _checkedEmailAddreusses;
        #endregion

        #region properties ---------------------------------------------------

        /// <summary>
        /// Write-only; the value must not be null, because Select on a null list throws
        /// ArgumentNullException.
        /// </summary>
        public EmailAddressList EmailAddresses {
            set {
                _emailAddresses = value;
                // ToArray runs the lazy query now, so nodes reflect the list at assignment time.
                var nodes = BuildNodesFromEmailAddresses().ToArray();
                LoadNodesIntoTree(emailAddressTreeUltraTree, nodes);
            }
        }

        private IEnumerable<UltraTreeNode> BuildNodesFromEmailAddresses() {
            return _emailAddresses.Select(emailAddress => new UltraTreeNode(emailAddress.Id, emailAddress.SmtpAddress));
        }

        private void LoadNodesIntoTree(UltraTree tree, UltraTreeNode[] nodes) {
            // BeginUpdate and EndUpdate hold back repainting while the nodes are cleared and
            // re-added.
            tree.BeginUpdate();
            // Both branches clear the tree, so a null or empty array leaves it with no nodes
            // instead of keeping stale ones.
            if (nodes != null  && nodes.Any()) {
                tree.Nodes.Clear();
                tree.Nodes.AddRange(nodes);
            }
            else {
                tree.Nodes.Clear();
            }
            tree.EndUpdate(); 
        }

        public EmailAddressList CheckedEmailAddresses {
            get {
                var emailAddressList = new EmailAddressList();
                emailAddressList.AddRange(emailAddressTreeUltraTree.Nodes.Cast<UltraTreeNode>().Where(node => node.CheckedState == CheckState.Checked).Select(node => 
                    new EmailAddress {
                        SmtpAddress = node.Text,
                        Id = node.Key
                    }));
                return emailAddressList; 
            }
        }

        public EmailDomainList CheckedEmailDomains {
            get {
                var emailDomainsList = new EmailDomainList();
                emailDomainsList.AddRange(emailDomainTreeUltraTree.Nodes.Cast<UltraTreeNode>().Where(node => node.CheckedState == CheckState.Checked).Select(node =>
                    new EmailDomain {
                        SmtpDomain = node.Text,
                        Id = node.Key
                    }));
                return emailDomainsList;
            }
        }

        public UserList CheckedUsers {
            get {
                var userList = new UserList();
                userList.AddRange(usersTreeUltraTree.Nodes.Cast<UltraTreeNode>().Where(node => node.CheckedState == CheckState.Checked).Select(node =>
                    new User {
                        DisplayName = node.Text,
                        Id = node.Key
                    }));
                return userList;
            }
        }

        public CategoryList CheckedCategories {
            get {
                var categoryList = new CategoryList();
                // Here the node key fills Name rather than Id.
                categoryList.AddRange(categoriesTreeUltraTree.Nodes.Cast<UltraTreeNode>().Where(node => node.CheckedState == CheckState.Checked).Select(node =>
                    new Category {
                        DisplayName = node.Text,
                        Name = node.Key
                    }));
                return categoryList;
            }
        }

        public ContainerList CheckedContainers {
            get {
                var containerList = new ContainerList();
                // Reads the tree shown under the "Contexts" group, mapping node text to FolderPath
                // and the key to Name.
                containerList.AddRange(contextTreeUltraTree.Nodes.Cast<UltraTreeNode>().Where(node => node.CheckedState == CheckState.Checked).Select(node =>
                    new Container {
                        FolderPath = node.Text,
                        Name = node.Key
                    }));
                return containerList; 
            }
        }
        #endregion ------------------------------------------------------------

        public FilterPane()
        {
            // Must run before any property touches the tree fields, which it creates.
            InitializeComponent();
        }

    }
}
