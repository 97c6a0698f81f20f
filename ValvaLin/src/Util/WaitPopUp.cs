using System.Drawing;
using System.Windows.Forms;

namespace Garnero.Client.Common.Util
{
    /// <summary>
    /// A small borderless "please wait" window shown while a long action runs on the UI thread.
    /// </summary>
    public class WaitPopUp : Form
    {
        public WaitPopUp() : this("Please wait...")
        {
        }

        public WaitPopUp(string message)
        {
            FormBorderStyle = FormBorderStyle.FixedSingle;
            ControlBox = false;
            ShowInTaskbar = false;
            TopMost = true;
            StartPosition = FormStartPosition.CenterScreen;
            Size = new Size(260, 80);
            Text = string.Empty;
            Controls.Add(new Label { Text = message, Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter });
        }

        /// <summary>
        /// Shows the window and paints it at once, since the caller keeps the UI thread busy.
        /// </summary>
        public new void Show()
        {
            base.Show();
            Refresh();
        }
    }
}
