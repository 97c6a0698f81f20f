/*
 * Checks the results of add-in jobs that depend on server data: workspace creation with the
 * server's types, filing a reply by its tag, and search by sender. Forms are opened through
 * BeginInvoke, located with Dialog, and their child controls are reached by name with Find.
 * Results are checked against server data through s.Read. Receive writes an .eml into the session
 * folder, adds it to the Inbox and raises NewMailEx, so the add-in handles it as an arriving mail.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Garnero.Services.ContextStore;
using ValvaLin.Forms;
using ValvaLin.Forms.AdvancedSearch;
using ValvaLin.Regions;
using Xunit;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace ValvaLin.Tests.Jobs {
  /// What the server replacement works out from its data for the add-in's jobs: the workspace
  /// types, the external tags of new folders (their round trip) and the senders of stored mail.
  [Collection("AddIn")]
  public class ServerJobsTests {
    /// <summary>
    /// Searches child controls at every depth. Indexing [0] throws when no control has the name,
    /// which fails the test at that point.
    /// </summary>
    static Control Find(Control c, string name) { return c.Controls.Find(name, true)[0]; }

    static T Dialog<T>(AddInSession s) where T : Form {
      // Fails with the form type's name if no visible form of that type opens. The first open form
      // of the type is returned, which is the visible one while only one exists.
      Assert.True(s.WaitFor(() => Application.OpenForms.OfType<T>().Any(f => f.Visible)), "no " + typeof(T).Name);
      return s.Ui(() => Application.OpenForms.OfType<T>().First());
    }

    /// A mail arriving in the Inbox, as the host brings it with NewMailEx.
    static string Receive(AddInSession s, string from, string subject) {
      // The "N" format gives a Guid without hyphens, so each received mail gets its own file name.
      var path = Path.Combine(s.Folder, Guid.NewGuid().ToString("N") + ".eml");
      // The date is an hour back, in the "r" (RFC 1123) format that mail headers use.
      File.WriteAllText(path, "From: " + from + "\r\nTo: alice@lorvinia.test\r\nSubject: " + subject + "\r\nDate: " + DateTime.UtcNow.AddHours(-1).ToString("r") + "\r\n\r\nAbout " + subject + "\r\n");
      return s.Ui(() => {
        // dynamic reads EntryID from whatever AddToFolder returns. Raising NewMailEx with that id
        // passes the mail to the add-in's new-mail handling.
        string id = ((dynamic)Outlook.MailFiles.AddToFolder(s.Outlook.Session.GetDefaultFolder(Outlook.OlDefaultFolders.olFolderInbox), path)).EntryID;
        Outlook.Application.RaiseNewMailEx(id);
        return id;
      });
    }

    [Fact]
    public void CreateWorkspaceOffersTheServersWorkspaceTypes() {
      using (var s = new AddInSession()) {
        s.Window.BeginInvoke((Action)(() => { using (var f = new CreateWorkspaceContext()) f.ShowDialog(); }));
        var form = Dialog<CreateWorkspaceContext>(s);
        var types = s.Ui(() => (ComboBox)Find(form, "typeComboBox"));
        // The types load after the form opens. The wait result is not asserted, because the next
        // assertion fails anyway if none arrive within 5000 ms.
        s.WaitFor(() => types.Items.Count > 0, 5000);
        Assert.Equal(s.Server.S.D.ContextTypes.Select(t => t.Name), s.Ui(() => types.Items.Cast<string>().ToList()));
        // Index 2 picks the third type. The check below compares it with data.ContextTypes[2],
        // which holds because the combo order was just asserted equal to the server's.
        s.Ui(() => { Find(form, "nameTextBox").Text = "Orchard Sale"; Find(form, "codeTextBox").Text = "ORC-004"; types.SelectedIndex = 2; });
        s.Window.BeginInvoke((Action)(((Button)s.Ui(() => Find(form, "okButton"))).PerformClick));
        Assert.True(s.WaitFor(() => s.Read(data => data.Contexts.Any(c => c.Code == "ORC-004" && c.ContextType == data.ContextTypes[2].Name))));
      }
    }

    [Fact]
    public void AReplyToMailSentFiledInANewFolderIsFiledThereByItsTag() {
      using (var s = new AddInSession()) {
        // The folder is created directly on the server, and the tree is reloaded so the
        // file-on-send picker can offer it.
        var folder = ThisAddIn.LorviniaSession.MainService.CreateContextFolder(new ContextFolder { Name = "Offers", Pid = "KNOW-CX-ACME" });
        s.Ui(() => ThisAddIn.ContextTreeModel.LoadAllNodes());
        var sent = s.Ui(() => {
          var m = (Outlook.MailItem)s.Outlook.CreateItem(Outlook.OlItemType.olMailItem);
          m.To = "carol@example.org"; m.Subject = "Offer"; m.Body = "Our offer.";
          return m;
        });
        s.Window.BeginInvoke((Action)(() => sent.Send()));
        FilingJobsTests.Pick(s, "Offers");
        Assert.True(s.WaitFor(() => sent.Sent));
        // The reply subject is built from the sent subject as read after sending. The assertion
        // below expects the sent mail's subject to end in a bracketed tag, as in "RE: Offer [".
        Receive(s, "Carol Client <carol@example.org>", "RE: " + s.Ui(() => sent.Subject));
        Assert.True(s.WaitFor(() => s.Read(data => data.Emails.Any(e => e.Subject.StartsWith("RE: Offer [") && e.Containers.Any(c => c.Id == folder.Id)))),
          "not filed: " + s.Ui(() => sent.Subject));
      }
    }

    [Fact]
    public void AdvancedSearchFindsFiledMailByItsSendersAddress() {
      using (var s = new AddInSession()) {
        // Two mails from the same sender are received and uploaded into one folder; their server
        // ids are collected and sorted.
        var ids = new[] { "Price agreed", "Survey notes" }.Select(subject => {
          var id = Receive(s, "Carol Client <carol@example.org>", subject);
          s.Ui(() => Filing.UploadMail(id, "KNOW-CF-HARBDRAFTS"));
          return s.Read(data => data.Emails.Single(e => e.Subject == subject).Id);
        }).OrderBy(i => i).ToArray();
        var pane = s.AddIn.FormRegions.OfType<NewVelvizoRegion>().Single().RightPaneView;
        var budget = s.Node("[BUD-003] Budget 2027");   // holds no mail
        // The selected workspace holds no mail, so any email the grid shows after the search comes
        // from the search itself.
        s.Ui(() => { ((Engine)s.AddIn.Engine).SetContainer(budget, false); ((Button)Find(pane, "advanceSearch")).PerformClick(); });
        var form = Dialog<AdvancedEmailSearch>(s);
        s.Ui(() => {
          ((RadioButton)Find(form, "AllFoldersRadioButton")).Checked = true;
          Find(form, "fromTextBox").Text = "carol@example.org";
          ((Button)Find(form, "searchButton")).PerformClick();
        });
        Func<string[]> found = () => pane.GridCtrlr.EmailDataSource.BackingStore.BackingEmails.Select(e => e.Id).OrderBy(i => i).ToArray();
        // Compares sorted id lists; on failure, the message lists the ids the grid actually holds.
        Assert.True(s.WaitFor(() => found().SequenceEqual(ids)), "found " + string.Join(",", s.Ui(found)));
      }
    }
  }
}
