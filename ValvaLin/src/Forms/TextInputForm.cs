using System;
using System.Windows.Forms;
using Garnero.Client.Common.Controls;
using ValvaLin.Properties;

namespace ValvaLin.Forms
{
    /// <summary>
    /// A prompt, one text box and OK/Cancel. OK closes with DialogResult.OK only when CheckText
    /// finds nothing wrong and Commit succeeds; otherwise the reason is shown and the dialog stays open.
    /// </summary>
    public partial class TextInputForm : BaseForm
    {
        public TextInputForm()
        {
            InitializeComponent();
            FlatButtonStyler.Apply2013Style(okButton, cancelButton);
        }

        protected TextInputForm(string caption, string prompt, bool multiline = false) : this()
        {
            Text = caption;
            promptLabel.Text = prompt;
            if (multiline)
            {
                textBox.Multiline = true;
                textBox.ScrollBars = ScrollBars.Vertical;
                textBox.AcceptsReturn = true;
                textBox.Height = 120;
                ClientSize = new System.Drawing.Size(ClientSize.Width, ClientSize.Height + 100);
                AcceptButton = null;
            }
        }

        /// <summary>The text as typed, trimmed.</summary>
        protected string InputText
        {
            get { return textBox.Text.Trim(); }
            set { textBox.Text = value; }
        }

        /// <summary>Returns why the text cannot be accepted, or null when it can.</summary>
        protected virtual string CheckText(string text)
        {
            return null;
        }

        /// <summary>Does the dialog's work once the text is accepted; returns why it failed, or null.</summary>
        protected virtual string Commit(string text)
        {
            return null;
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            var problem = CheckText(InputText) ?? Commit(InputText);
            if (problem != null)
            {
                MessageBox.Show(this, problem, Resources.VelviZoName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                textBox.Focus();
                return;
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        private void TextInputForm_Shown(object sender, EventArgs e)
        {
            textBox.Focus();
            textBox.SelectAll();
        }
    }
}
