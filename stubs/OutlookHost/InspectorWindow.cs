// The host example's inspector window (stand-in for Outlook's item window): shows an item that
// Display() opened, and sends it (the stand-in's Send raises ItemSend, then files it in Sent Items).
using System;
using System.Drawing;
using System.Windows.Forms;

namespace OutlookHost {
  public class InspectorWindow : Form {
    public InspectorWindow(dynamic item) {
      Text = (string)item.Subject + " - Message";
      Size = new Size(700, 520);
      var to = new TextBox { Text = (string)item.To, Dock = DockStyle.Top };
      var subject = new TextBox { Text = (string)item.Subject, Dock = DockStyle.Top };
      var body = new TextBox { Text = (string)item.Body, Multiline = true, ScrollBars = ScrollBars.Vertical, Dock = DockStyle.Fill };
      var send = new Button { Text = "Send", Dock = DockStyle.Top, Enabled = !(bool)item.Sent };
      send.Click += (s, e) => {
        if (to.Modified) item.To = to.Text;    // Outlook keeps the resolved recipients unless the line was edited
        item.Subject = subject.Text;
        item.Body = body.Text;
        if (!(bool)item.Recipients.ResolveAll()) {
          MessageBox.Show("Outlook does not recognize one or more names.", "Microsoft Outlook", MessageBoxButtons.OK, MessageBoxIcon.Warning);
          return;
        }
        item.Send();
        if ((bool)item.Sent) Close();
      };
      Controls.Add(body);
      Controls.Add(subject);
      Controls.Add(new Label { Text = "Subject", Dock = DockStyle.Top, Height = 18 });
      Controls.Add(to);
      Controls.Add(new Label { Text = "To", Dock = DockStyle.Top, Height = 18 });
      Controls.Add(send);
    }
  }
}
