/*
 * Base dialog for picking managed documents. A subclass fills the list through ShowDocuments, the
 * user picks rows and confirms, and the subclass reads the picks from SelectedDocuments. Each row
 * keeps its artifact in the item's Tag, which is what ties those two members together. OK and
 * double-click share one check that refuses to close without a selection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Garnero.Client.Common.Controls;
using Garnero.Services.ContextStore;
using ValvaLin.Properties;

namespace ValvaLin.Forms
{
    /// <summary>
    /// A list of managed documents (title, version, file name, modified) with OK/Cancel. OK needs
    /// at least one selected document.
    /// </summary>
    public partial class ManagedDocListForm : BaseForm
    {
        public ManagedDocListForm()
        {
            InitializeComponent();
            FlatButtonStyler.Apply2013Style(okButton, cancelButton);
        }

        protected void ShowDocuments(IEnumerable<ManagedDocArtifact> documents)
        {
            docListView.BeginUpdate();
            docListView.Items.Clear();
            foreach (var doc in documents)
            {
                // The first column falls back from Title to Name to Id, and the Tag carries the
                // artifact for SelectedDocuments to read back.
                var item = new ListViewItem(doc.Title ?? doc.Name ?? doc.Id) { Tag = doc };
                item.SubItems.Add(doc.VersionLabel ?? "WC");
                item.SubItems.Add(doc.Filename ?? "");
                // UDate is shown in local time in the short general date-time format.
                item.SubItems.Add(doc.UDate.ToLocalTime().ToString("g"));
                docListView.Items.Add(item);
            }
            docListView.EndUpdate();
        }

        protected bool MultiSelect
        {
            get { return docListView.MultiSelect; }
            set { docListView.MultiSelect = value; }
        }

        protected List<ManagedDocArtifact> SelectedDocuments
        {
            // Casts each Tag back, so every item must have come from ShowDocuments; an empty list
            // when nothing is selected.
            get { return docListView.SelectedItems.Cast<ListViewItem>().Select(i => (ManagedDocArtifact)i.Tag).ToList(); }
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            if (docListView.SelectedItems.Count == 0)
            {
                MessageBox.Show(this, "Please select a document.", Resources.VelviZoName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        private void docListView_DoubleClick(object sender, EventArgs e)
        {
            // A double-click with nothing selected shows the same prompt as OK.
            okButton_Click(sender, e);
        }
    }
}
