/*
 * Shows a checkbox tree of the Outlook session's categories so the user can pick several of them,
 * and returns the picks as a comma-joined string. The constructor builds the controls, loads the
 * session's categories and a color-to-hex table, then adds one root node per category,
 * pre-checking those named in the caller's list. The Categories property reads the checked nodes'
 * names whenever it is asked. OK sets DialogResult.OK and closes the form, while Cancel closes it
 * through the button's own DialogResult.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Office.Interop.Outlook;
using ValvaLin.Extensions;
using Exception = System.Exception;
using TreeView = System.Windows.Forms.TreeView;

namespace ValvaLin.Forms
{
    public class CategorySelector : Form
    {
        public Categories oCats;
        /// <summary>
        /// Holds one HTML hex string per Outlook category color; Add throws on a repeated key, so
        /// each color appears once.
        /// </summary>
        public Dictionary<OlCategoryColor, string> dCats;

        /// <summary>
        /// emailCatList is searched once per category, so it must not be null when the session has
        /// any categories.
        /// </summary>
        public CategorySelector(List<string> emailCatList)
        {
            InitializeComponent();
            CreateCategoryDictionary();
            // Must come last: tvwContext is created by InitializeComponent and oCats is set by
            // CreateCategoryDictionary.
            CategorySelectorListReady(emailCatList);
        }

        private void CreateCategoryDictionary()
        {
            // Categories come from the session of the running add-in's Outlook application.
            NameSpace ns = Globals.ThisAddIn.Application.Session; 
            oCats = ns.Categories;
            dCats = new Dictionary<OlCategoryColor, string>();
            dCats.Add(OlCategoryColor.olCategoryColorNone, "#FFFFFF");
            dCats.Add(OlCategoryColor.olCategoryColorRed, "#F07D88");
            dCats.Add(OlCategoryColor.olCategoryColorOrange, "#FF8C00");
            dCats.Add(OlCategoryColor.olCategoryColorPeach, "#FECB6F");
            dCats.Add(OlCategoryColor.olCategoryColorYellow, "#FFF100");
            dCats.Add(OlCategoryColor.olCategoryColorGreen, "#5FBE7D");
            dCats.Add(OlCategoryColor.olCategoryColorTeal, "#33BAB1");
            dCats.Add(OlCategoryColor.olCategoryColorOlive, "#A3B367");
            dCats.Add(OlCategoryColor.olCategoryColorBlue, "#55ABE5");
            dCats.Add(OlCategoryColor.olCategoryColorPurple, "#A895E2");
            dCats.Add(OlCategoryColor.olCategoryColorMaroon, "#E48BB5");
            dCats.Add(OlCategoryColor.olCategoryColorSteel, "#B9C0CB");
            dCats.Add(OlCategoryColor.olCategoryColorDarkSteel, "#4C596E");
            dCats.Add(OlCategoryColor.olCategoryColorGray, "#ABABAB");
            dCats.Add(OlCategoryColor.olCategoryColorDarkGray, "#666666");
            dCats.Add(OlCategoryColor.olCategoryColorBlack, "#474747");
            dCats.Add(OlCategoryColor.olCategoryColorDarkRed, "#910A19");
            dCats.Add(OlCategoryColor.olCategoryColorDarkOrange, "#CE4B28");
            dCats.Add(OlCategoryColor.olCategoryColorDarkPeach, "#A47332");
            dCats.Add(OlCategoryColor.olCategoryColorDarkYellow, "#B0A923");
            dCats.Add(OlCategoryColor.olCategoryColorDarkGreen, "#026802");
            dCats.Add(OlCategoryColor.olCategoryColorDarkTeal, "#1C6367");
            dCats.Add(OlCategoryColor.olCategoryColorDarkOlive, "#5C6A22");
            dCats.Add(OlCategoryColor.olCategoryColorDarkBlue, "#254069");
            dCats.Add(OlCategoryColor.olCategoryColorDarkPurple, "#562685");
            dCats.Add(OlCategoryColor.olCategoryColorDarkMaroon, "#80275D");
        }

        public string Categories
        {
            get { return GetCheckedNodes(); }
        }

        /// <summary>
        /// Node names equal category names, so checked nodes "Red", "Work", "Red" give "Red,Work";
        /// no checked node gives an empty string.
        /// </summary>
        private string GetCheckedNodes()
        {
            var selectedCategories = tvwContext.FindNodes(t => t.Checked);

            var selectedNames = selectedCategories.Select(node => node.Name).ToList();
            // Distinct keeps first-seen order and compares names case-sensitively.
            var uniqueNames = string.Join(",",selectedNames.Distinct());

            return uniqueNames;
        }

        private void CategorySelectorListReady(List<string> emailCatList)
        {
            tvwContext.MaybeInvoke(() =>
            {
                // BeginUpdate is paired with EndUpdate below so the tree is not redrawn after each
                // node is added.
                tvwContext.BeginUpdate();
                List<Category> cats = null;
                string col = null;
                cats = oCats.Cast<Category>().Select(c => c).ToList();
                foreach (var cat in cats)
                {
                    // The category name serves as both the node key and its label, and
                    // GetCheckedNodes reads it back from Name.
                    var node = tvwContext.Nodes.Add(cat.Name, cat.Name);

                    // Finds the hex string for the category's color, or null when that color has
                    // no entry in dCats.
                    col = dCats.Where(d => d.Key == cat?.Color).Select(d => d.Value).FirstOrDefault();
                    if (col != null)
                    {
                        var color = ColorTranslator.FromHtml(col);
                    }
                    // The Category object itself stays on the node for later use.
                    node.Tag = cat;
                    // Matching ignores case under the current culture, so "work" in the list
                    // checks the node "Work".
                    if (emailCatList.FirstOrDefault(x => string.Equals(x, cat.Name, StringComparison.CurrentCultureIgnoreCase)) !=
                        null)
                    {
                        node.Checked = true;
                    }
                }
                tvwContext.ExpandAll();
                tvwContext.SelectedNode = tvwContext.TopNode;
                tvwContext.Focus();
                tvwContext.EndUpdate();
            });
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        private void tvwContext_AfterCheck(object sender, TreeViewEventArgs e)
        {
            var chk = GetCheckedNodes();
        }

        /// <summary>
        /// Double-clicking a node toggles its checkbox, which also raises AfterCheck.
        /// </summary>
        private void tvwContext_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Node.Checked == false)
            {
                e.Node.Checked = true;
                return;
            }
            e.Node.Checked = false;
        }

        /// <summary>
        /// Uses the form's own size: a 350-pixel-wide form and a 66-pixel-wide control give Left =
        /// 142.
        /// </summary>
        private void CenterControlInParent(Control ctrlToCenter)
        {
            ctrlToCenter.Left = (Width - ctrlToCenter.Width)/2;
            ctrlToCenter.Top = (Height - ctrlToCenter.Height)/2;
        }

        private void tvwContext_Resize(object sender, EventArgs e)
        {
            // Keeps the loading spinner centered as the tree is resized.
            CenterControlInParent(emailGridSpinner);
        }

        #region Windows Form Designer generated code
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The components container is disposed only on an explicit Dispose call, not from the
        /// finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CategorySelector));
            this._okButton = new System.Windows.Forms.Button();
            this.tvwContext = new System.Windows.Forms.TreeView();
            this.panel1 = new System.Windows.Forms.Panel();
            this._cancelButton = new System.Windows.Forms.Button();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.emailGridSpinner = new MRG.Controls.UI.LoadingCircle();
            this.TreePanel = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.TreePanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // tvwContext
            // 
            this.tvwContext.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tvwContext.CheckBoxes = true;
            this.tvwContext.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvwContext.ImageIndex = 0;
            this.tvwContext.Indent = 20;
            this.tvwContext.ItemHeight = 20;
            this.tvwContext.Location = new System.Drawing.Point(10, 10);
            this.tvwContext.Name = "tvwContext";
            this.tvwContext.SelectedImageIndex = 0;
            this.tvwContext.ShowLines = false;
            this.tvwContext.ShowRootLines = false;
            this.tvwContext.Size = new System.Drawing.Size(350, 250);
            this.tvwContext.TabIndex = 13;
            this.tvwContext.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.tvwContext_AfterCheck);
            this.tvwContext.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvwContext_NodeMouseDoubleClick);
            this.tvwContext.Resize += new System.EventHandler(this.tvwContext_Resize);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this._cancelButton);
            this.panel1.Controls.Add(this._okButton);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 317);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(300, 31);
            this.panel1.TabIndex = 14;
            // 
            // _cancelButton
            // 
            this._cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._cancelButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._cancelButton.Location = new System.Drawing.Point(206, 3);
            this._cancelButton.Name = "_cancelButton";
            this._cancelButton.Size = new System.Drawing.Size(75, 24);
            this._cancelButton.TabIndex = 5;
            this._cancelButton.Text = "Cancel";
            this._cancelButton.UseVisualStyleBackColor = true;
            // 
            // _okButton
            // 
            this._okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._okButton.Enabled = true;
            this._okButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._okButton.Location = new System.Drawing.Point(125, 3);
            this._okButton.Name = "_okButton";
            this._okButton.Size = new System.Drawing.Size(75, 24);
            this._okButton.TabIndex = 4;
            this._okButton.Text = "OK";
            this._okButton.UseVisualStyleBackColor = true;
            this._okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // emailGridSpinner
            // 
            this.emailGridSpinner.Active = false;
            this.emailGridSpinner.BackColor = System.Drawing.Color.White;
            this.emailGridSpinner.Color = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(93)))), ((int)(((byte)(0)))));
            this.emailGridSpinner.InnerCircleRadius = 5;
            this.emailGridSpinner.Location = new System.Drawing.Point(172, 107);
            this.emailGridSpinner.Name = "emailGridSpinner";
            this.emailGridSpinner.NumberSpoke = 12;
            this.emailGridSpinner.OuterCircleRadius = 11;
            this.emailGridSpinner.RotationSpeed = 100;
            this.emailGridSpinner.Size = new System.Drawing.Size(66, 50);
            this.emailGridSpinner.SpokeThickness = 2;
            this.emailGridSpinner.StylePreset = MRG.Controls.UI.LoadingCircle.StylePresets.MacOSX;
            this.emailGridSpinner.TabIndex = 15;
            this.emailGridSpinner.Text = "Loading";
            this.emailGridSpinner.Visible = false;
            // 
            // TreePanel
            // 
            this.TreePanel.Controls.Add(this.emailGridSpinner);
            this.TreePanel.Controls.Add(this.tvwContext);
            this.TreePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TreePanel.Location = new System.Drawing.Point(10, 56);
            this.TreePanel.Margin = new System.Windows.Forms.Padding(50, 50, 50, 50);
            this.TreePanel.Name = "TreePanel";
            this.TreePanel.Size = new System.Drawing.Size(250, 250);
            this.TreePanel.TabIndex = 18;
            // 
            // CategorySelector
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.TreePanel);
            this.Controls.Add(this.panel1);
            this.Name = "CategorySelector";
            this.Text = "Select Categories";
            this.Size = new System.Drawing.Size(350, 350);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.TreePanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Public, so callers can reach the tree directly as well as through Categories.
        /// </summary>
        public System.Windows.Forms.TreeView tvwContext;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        public System.Windows.Forms.Button _okButton;
        public System.Windows.Forms.Button _cancelButton;
        private MRG.Controls.UI.LoadingCircle emailGridSpinner;
        private System.Windows.Forms.Panel TreePanel;
        #endregion
    }
}
