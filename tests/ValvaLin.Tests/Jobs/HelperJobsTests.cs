/*
 * Drives the add-in's ribbon helper jobs against the session's host window and mail store. Each
 * test opens an AddInSession, sometimes seeded with raw mails built by Mail, clicks ribbon items
 * by label and checks the effect on mails, folders, settings, server audits or controls. Reads and
 * writes of UI objects go through s.Ui, and outcomes that arrive later are polled with s.WaitFor.
 * Jobs that open a modal dialog are clicked through BeginInvoke, which leaves the test thread free
 * to find and answer the dialog. Settings.Default and static hooks are shared by the whole
 * process, so tests that change them restore them in finally blocks.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Garnero.Client.Common.Controls;
using Microsoft.Office.Interop.Outlook;
using OutlookExtender;
using ValvaLin;
using ValvaLin.Forms;
using Xunit;
using Settings = ValvaLin.Properties.Settings;

namespace ValvaLin.Tests.Jobs {
  /// <summary>Helpers (categories, folder views, unfiled-mail warning and delete, new mail, desktop
  /// agent, cache rebuild, send audits) and Garnero.Client.Common.Controls and OutlookExtender as the add-in's start puts them in the host.</summary>
  [Collection("AddIn")]
  public class HelperJobsTests {
    /// <summary>
    /// Prefix of the named-property schema names the add-in's fields are read and written under:
    /// Prop + "LORVINIA" names the view column, and Prop + "LORVINIAContainerIDs" names the filed
    /// container ids.
    /// </summary>
    const string Prop = "http://schemas.microsoft.com/mapi/string/{00020329-0000-0000-C000-000000000046}/";

    /// <summary>
    /// Builds the raw message text the session seeds into the Inbox. A non-null keywords adds a
    /// Keywords header, which the categories test uses so that its first mail starts with a
    /// category already set.
    /// </summary>
    static string Mail(string subject, string keywords = null) {
      return "From: Carol Client <carol@client.example>\r\nTo: alice@lorvinia.test\r\nSubject: " + subject + "\r\n"
        + (keywords == null ? "" : "Keywords: " + keywords + "\r\n")
        + "Date: Mon, 7 Dec 2026 10:00:00 +0000\r\nMIME-Version: 1.0\r\nContent-Type: text/plain\r\n\r\nHello.\r\n";
    }

    /// <summary>The session's mails with these subjects (the stand-in's store lives as long as the process).</summary>
    static MailItem[] Mails(AddInSession s, params string[] subjects) {
      // Last takes the most recently added mail with each subject and throws when none matches, so
      // a missing mail fails the test here. Callers make subjects unique with a Guid suffix.
      return s.Ui(() => subjects.Select(x => s.Outlook.Session.GetDefaultFolder(OlDefaultFolders.olFolderInbox).Items.OfType<MailItem>().Last(m => m.Subject == x)).ToArray());
    }

    /// <summary>
    /// Replaces the explorer's selection with the given items; calling it with no items clears the
    /// selection.
    /// </summary>
    static void Select(AddInSession s, params object[] items) { s.Ui(() => s.Outlook.ActiveExplorer().SetSelection(items)); }

    /// <summary>
    /// First throws when no ribbon item carries the label, so a renamed button fails the test at
    /// this point.
    /// </summary>
    static ToolStripItem Ribbon(AddInSession s, string label) {
      return s.Ui(() => s.Window.Ribbon.Items.Cast<ToolStripItem>().First(i => i.Text == label));
    }

    /// <summary>Clicks a ribbon button whose job shows a dialog, and returns the dialog once open.</summary>
    static T ClickForDialog<T>(AddInSession s, string label) where T : Form {
      var button = Ribbon(s, label);
      // The click is posted rather than run through Ui because the job's modal ShowDialog would
      // not return until the dialog closed, and the test could never reach it.
      s.Window.BeginInvoke((System.Action)(() => button.PerformClick()));
      T form = null;
      // The predicate stores the match in form as it polls. The host window is excluded because
      // with T = Form it would match itself.
      Assert.True(s.WaitFor(() => (form = System.Windows.Forms.Application.OpenForms.OfType<T>().FirstOrDefault(f => f != s.Window)) != null), label + " opened no dialog");
      return form;
    }

    [Fact]
    public void CategoriesPickerShowsTheHostsCategoriesAndSetsThePickedOnesOnTheSelectedMails() {
      // The Guid suffixes keep both subjects unique even though mails from earlier sessions remain
      // in the store.
      string a = "cat-a " + Guid.NewGuid(), b = "cat-b " + Guid.NewGuid();
      using (var s = new AddInSession("alice", "alice-pw", Mail(a, "green category"), Mail(b))) {
        // Seeds the host's category list; the six picker nodes asserted below are what the picker
        // offers after this seeding.
        s.Ui(() => OutlookHost.Program.AddDefaultCategories(s.Outlook.Session));
        var mails = Mails(s, a, b);
        Select(s, mails);

        var picker = ClickForDialog<CategorySelector>(s, "Categories");
        Assert.Equal(6, s.Ui(() => picker.tvwContext.Nodes.Count));
        // A category already on a selected mail starts checked, in any letter case.
        Assert.True(s.Ui(() => picker.tvwContext.Nodes["Green Category"].Checked));
        // Cancel writes nothing, so the second mail's Categories stays empty, as the next
        // assertion checks.
        s.Ui(() => picker._cancelButton.PerformClick());
        Assert.True(s.WaitFor(() => !picker.Visible));
        Assert.Equal("", s.Ui(() => mails[1].Categories));

        picker = ClickForDialog<CategorySelector>(s, "Categories");
        // Green starts checked from the first mail and Blue is added here. OK writes the checked
        // set to every selected mail, so both end with "Green Category,Blue Category", including
        // the second mail, which had none.
        s.Ui(() => { picker.tvwContext.Nodes["Blue Category"].Checked = true; picker._okButton.PerformClick(); });
        Assert.True(s.WaitFor(() => mails[1].Categories != ""));
        Assert.All(mails, m => Assert.Equal("Green Category,Blue Category", s.Ui(() => m.Categories)));
      }
    }

    /// <summary>
    /// Counts the current view's columns bound to the LORVINIA field. The cast assumes the folder's
    /// current view is a table view and throws otherwise.
    /// </summary>
    static int LorviniaColumns(MAPIFolder f) {
      return ((TableView)f.CurrentView).ViewFields.Cast<ViewField>().Count(v => v.ViewXMLSchemaName == Prop + "LORVINIA");
    }

    [Fact]
    public void ApplyViewsGivesEveryMailFolderOfTheUsersMailboxTheLorviniaFieldsAndOneLorviniaColumn() {
      using (var s = new AddInSession()) {
        var session = s.Outlook.Session;
        MAPIFolder inbox = s.Ui(() => session.GetDefaultFolder(OlDefaultFolders.olFolderInbox)), sent = s.Ui(() => session.GetDefaultFolder(OlDefaultFolders.olFolderSentMail));
        // Adds the old "KM" field when it is absent, so the test can see Apply Views remove it.
        s.Ui(() => { if (inbox.UserDefinedProperties.Find("KM") == null) inbox.UserDefinedProperties.Add("KM", OlUserPropertyType.olText); });

        s.Ui(() => Ribbon(s, "Apply Views").PerformClick());
        // The second click checks that Apply Views can run again safely: a repeated run that added
        // another column would break the one-column assertion below.
        s.Ui(() => Ribbon(s, "Apply Views").PerformClick());
        foreach (var f in new[] { inbox, sent, s.Ui(() => session.GetDefaultFolder(OlDefaultFolders.olFolderDrafts)) })
          s.Ui(() => {
            Assert.NotNull(f.UserDefinedProperties.Find("LORVINIA"));
            Assert.NotNull(f.UserDefinedProperties.Find("LORVINIA Context"));
            Assert.Equal(1, LorviniaColumns(f));
          });
        // The old "KM" field goes; the column sits second, as the view code places it.
        Assert.Null(s.Ui(() => inbox.UserDefinedProperties.Find("KM")));
        // ViewFields is indexed from 1, as Outlook collections are, so index 2 is the second
        // column.
        Assert.Equal(Prop + "LORVINIA", s.Ui(() => ((TableView)inbox.CurrentView).ViewFields[2].ViewXMLSchemaName));

        // The current folder and a new folder get the view on their own; a folder of a mailbox outside
        // the user's mail domains does not.
        s.Ui(() => {
          // Three fresh subfolders with Guid names, so repeated runs in the same process do not
          // collide with earlier folders.
          MAPIFolder current = inbox.Folders.Add("Current " + Guid.NewGuid()), fresh = inbox.Folders.Add("New " + Guid.NewGuid()), other = inbox.Folders.Add("Other " + Guid.NewGuid());
          s.Outlook.ActiveExplorer().CurrentFolder = current;
          try {
            // Each ViewBuilder is disposed after use. The current folder receives the view because
            // the explorer was pointed at it just above.
            using (var views = new ViewBuilder(session)) { views.ApplyViewToCurrentsSelectedFolder(); views.ApplyViewToNewFolder(fresh); }
            // The current user is changed before the third folder gets its view; the finally then
            // restores the explorer's folder and the default user for later tests.
            session.SetCurrentUser("carol", "carol@client.example");
            using (var views = new ViewBuilder(session)) views.ApplyViewToNewFolder(other);
          } finally { s.Outlook.ActiveExplorer().CurrentFolder = inbox; session.SetCurrentUser("alice", "alice@lorvinia.test"); }
          Assert.Equal(1, LorviniaColumns(current));
          Assert.Equal(1, LorviniaColumns(fresh));
          Assert.Null(other.UserDefinedProperties.Find("LORVINIA"));
          Assert.Equal(0, LorviniaColumns(other));
        });
      }
    }

    [Fact]
    public void DeleteMailWarnsAboutUnfiledMailAndOtherwiseMovesTheSelectionToDeletedItems() {
      string a = "del-a " + Guid.NewGuid(), b = "del-b " + Guid.NewGuid();
      using (var s = new AddInSession("alice", "alice-pw", Mail(a), Mail(b))) {
        var mails = Mails(s, a, b);
        var budget = s.Node("[BUD-003] Budget 2027");
        // Turned off before filing so that the Inbox assertion below still finds both mails there
        // after the first one is filed.
        Filing.FileDelete = false;
        // Only the first mail is filed, so the two-mail selection still holds unfiled mail and
        // Delete Mail must warn instead of deleting.
        s.Ui(() => Filing.FileMail(mails[0], budget));
        Select(s, mails);

        // With T = Form any open form other than the host window matches; the warning is
        // identified by the add-in's name in its title.
        var warning = ClickForDialog<Form>(s, "Delete Mail");
        Assert.Equal(ValvaLin.Properties.Resources.VelviZoName, s.Ui(() => warning.Text));
        s.Ui(() => warning.Close());
        // Waits until the warning leaves OpenForms. Closing it cancels the delete, so both mails
        // stay in the Inbox.
        Assert.True(s.WaitFor(() => !System.Windows.Forms.Application.OpenForms.Cast<Form>().Contains(warning)));
        Assert.All(mails, m => Assert.Equal("Inbox", s.Ui(() => ((MAPIFolder)m.Parent).Name)));

        // Once the second mail is filed too, the selection holds no unfiled mail, so the next
        // click moves both mails without a dialog.
        s.Ui(() => Filing.FileMail(mails[1], budget));
        var delete = Ribbon(s, "Delete Mail");
        s.Window.BeginInvoke((System.Action)(() => delete.PerformClick()));
        // Polls each mail's parent folder, since the move runs on the UI thread after the posted
        // click.
        Assert.True(s.WaitFor(() => mails.All(m => ((MAPIFolder)m.Parent).Name == "Deleted Items")));
        // An entry id that names no mail is logged and goes no further.
        s.Ui(() => Helper.DeleteMailItemFromEntryID("no such entry id"));
      }
    }

    [Fact]
    public void UnfiledMailCountsOnlyInTheUsersOwnDomainAndNotInPublicFoldersOrWhenDeletingUnfiledIsAllowed() {
      string a = "rule " + Guid.NewGuid();
      using (var s = new AddInSession("alice", "alice-pw", Mail(a))) {
        var mail = Mails(s, a)[0];
        Select(s);
        // Still one unfiled mail with no DomainName set, so the check holds.
        Assert.True(s.Ui(() => Helper.SelectionIncludesUnfiledMail()));   // nothing selected counts as unfiled
        Select(s, mail);
        Assert.True(s.Ui(() => Helper.SelectionIncludesUnfiledMail()));
        try {
          // A DomainName equal to the user's mail domain keeps the mail counting. A different
          // domain, set next, makes the check false.
          Settings.Default.DomainName = "lorvinia.test";
          Assert.True(s.Ui(() => Helper.SelectionIncludesUnfiledMail()));
          Settings.Default.DomainName = "other.example";
          Assert.False(s.Ui(() => Helper.SelectionIncludesUnfiledMail()));
          // DomainName is cleared so that only AllowDeleteWithoutFiling decides the next result,
          // which it turns to false.
          Settings.Default.DomainName = "";
          Settings.Default.AllowDeleteWithoutFiling = true;
          Assert.False(s.Ui(() => Helper.SelectionIncludesUnfiledMail()));
          Settings.Default.AllowDeleteWithoutFiling = false;
          s.Ui(() => {
            var root = (MAPIFolder)s.Outlook.Session.GetDefaultFolder(OlDefaultFolders.olFolderInbox).Parent;
            // Finds or creates a "Public Folders" folder beside the Inbox. A mail moved there no
            // longer counts as unfiled even though both settings are back at their defaults.
            MAPIFolder pub = root.Folders.OfType<MAPIFolder>().FirstOrDefault(f => f.Name == "Public Folders") ?? root.Folders.Add("Public Folders");
            mail.Move(pub);
          });
          // Selects the moved mail again before the check.
          Select(s, mail);
          Assert.False(s.Ui(() => Helper.SelectionIncludesUnfiledMail()));
        } finally {
          // Both settings live in the process-wide Settings.Default, so they are reset even when
          // an assertion fails.
          Settings.Default.DomainName = "";
          Settings.Default.AllowDeleteWithoutFiling = false;
        }
      }
    }

    [Fact]
    public void NewMailOpensAnOutboxMailPendingForTheSelectedWorkspaceAndNothingWithoutOne() {
      object shown = null;
      // Records the last item the host is asked to display. The handler sits on a static event, so
      // the finally removes it to keep it from outliving the test.
      Action<object> display = item => shown = item;
      Microsoft.Office.Interop.Outlook.Application.DisplayRequested += display;
      try {
        using (var s = new AddInSession()) {
          // With no workspace selected, New Mail displays nothing, which leaves shown null.
          ThisAddIn.SelectedTreeNode = null;
          s.Ui(() => Ribbon(s, "New Mail").PerformClick());
          Assert.Null(shown);

          var node = s.Node("[BUD-003] Budget 2027");
          // Makes the Budget workspace the current container, so the next New Mail is created for
          // it.
          s.Ui(() => s.AddIn.Engine.SetContainer(node, false));
          s.Ui(() => Ribbon(s, "New Mail").PerformClick());
          var mail = Assert.IsAssignableFrom<MailItem>(shown);
          s.Ui(() => {
            Assert.Equal("Outbox", ((MAPIFolder)mail.Parent).Name);
            // The new mail carries the workspace's container id and its name (without the
            // bracketed code) as named properties.
            Assert.Equal(node.ContainerId, mail.PropertyAccessor.GetProperty(Prop + "LORVINIAContainerIDs"));
            Assert.Equal("Budget 2027", mail.PropertyAccessor.GetProperty(Prop + "LORVINIA Context"));
          });

          // Sent, it is filed where it was started, with no picker.
          s.Ui(() => { mail.To = "carol@client.example"; mail.Subject = "Budget note"; });
          // Sending is posted to the window so that a file-on-send dialog, if one opened, could
          // not block the test thread.
          s.Window.BeginInvoke((Action)(() => mail.Send()));
          // StartsWith is used because the stored subject can differ from the typed one; the
          // server must also list the workspace among the email's containers.
          Assert.True(s.WaitFor(() => s.Read(data => data.Emails.Any(e => e.Subject.StartsWith("Budget note") && e.Containers != null && e.Containers.Any(c => c.Id == node.ContainerId)))));
          Assert.Empty(s.Ui(() => System.Windows.Forms.Application.OpenForms.OfType<ContextSelector>().ToArray()));

          // NewMailWithText displays a separate new mail with the given subject and HTML body;
          // NotSame checks that it is not the earlier one.
          s.Ui(() => Launcher.NewMailWithText("Budget figures", "<p>Attached.</p>"));
          var text = Assert.IsAssignableFrom<MailItem>(shown);
          Assert.NotSame(mail, text);
          Assert.Equal("Budget figures", s.Ui(() => text.Subject));
          Assert.Equal("<p>Attached.</p>", s.Ui(() => text.HTMLBody));
        }
      } finally { Microsoft.Office.Interop.Outlook.Application.DisplayRequested -= display; }
    }

    [Fact]
    public void DesktopAgentStartsOnlyWhenItsInstalledFileExists() {
      using (var s = new AddInSession()) {
        // Both paths sit in the session's folder: the agent script and the file it creates when it
        // runs.
        string agent = Path.Combine(s.Folder, "agent.sh"), marker = Path.Combine(s.Folder, "started");
        try {
          Settings.Default.DesktopAgentInstallPath = agent;
          s.Ui(() => Ribbon(s, "Desktop Agent").PerformClick());   // not installed: nothing starts
          // The script only touches the marker, so the marker appearing proves the agent was
          // started. This relies on a Unix-like host with sh and chmod.
          File.WriteAllText(agent, "#!/bin/sh\ntouch '" + marker + "'\n");
          // chmod +x makes the script executable; WaitForExit ensures the mode is set before the
          // check and the click.
          System.Diagnostics.Process.Start("chmod", "+x " + agent).WaitForExit();
          Assert.True(KmdaIntegration.IsInstalled());
          s.Ui(() => Ribbon(s, "Desktop Agent").PerformClick());
          // Starting is asynchronous, so the test polls for up to 10000 ms for the marker file.
          Assert.True(s.WaitFor(() => File.Exists(marker), 10000));
        } finally { Settings.Default.DesktopAgentInstallPath = ""; }
      }
    }

    [Fact]
    public void RebuildCacheFillsTheCacheForTheFavouriteWorkspaceAndItsFolders() {
      using (var s = new AddInSession()) {
        // Rebuilds the cache for the favourite workspace; the reads below check the workspace, one
        // of its folders and the artifacts of two folders.
        s.Ui(() => Ribbon(s, "Rebuild Cache").PerformClick());
        var cache = s.AddIn.CacheController;
        Assert.NotNull(s.Ui(() => cache.ReadContainer("KNOW-CX-ACME")));
        Assert.NotNull(s.Ui(() => cache.ReadContainer("KNOW-CF-ACMEPLEAD")));
        var emails = s.Ui(() => cache.GetCachedConatinerEmailArtifactsWithStats("KNOW-CF-ACMEOPP"));
        Assert.Contains(emails.Emails, e => e.Id == "KNOW-EM-0001");
        var docs = s.Ui(() => cache.GetCachedContainerManagedDocArtsWithStats("KNOW-CF-ACMEPLEAD"));
        // Sorting the ids makes the comparison independent of the order in which the cache returns
        // documents.
        Assert.Equal(new[] { "KNOW-MD-0001", "KNOW-MD-0002" }, docs.ManagedDocs.Select(d => d.Id).OrderBy(x => x));
      }
    }

    /// <summary>Sends a mail carrying these add-in properties, and answers "Do Not File" in the file-on-send picker if it opens.</summary>
    static void Send(AddInSession s, params string[] properties) {
      // Builds the mail on the UI thread in the Outbox, with a Guid in its subject so every send
      // is distinct.
      var mail = s.Ui(() => {
        MailItem m = s.Outlook.Session.GetDefaultFolder(OlDefaultFolders.olFolderOutbox).Items.Add();
        m.To = "carol@client.example"; m.Subject = "Audit " + Guid.NewGuid();
        // The properties come as name and value pairs, so the loop steps by two:
        // ("LORVINIAActionType", "Reply") sets Prop + "LORVINIAActionType" to "Reply". An odd
        // count would index past the end.
        for (int i = 0; i < properties.Length; i += 2) m.PropertyAccessor.SetProperty(Prop + properties[i], properties[i + 1]);
        return m;
      });
      // Posted so that a modal file-on-send picker cannot block the test thread while it polls.
      s.Window.BeginInvoke((System.Action)(() => mail.Send()));
      Assert.True(s.WaitFor(() => {
        // Each poll sets Ignore on any open picker, which closes a modal form, and then reports
        // whether the mail has gone out.
        foreach (var picker in System.Windows.Forms.Application.OpenForms.OfType<ContextSelector>().ToList()) picker.DialogResult = DialogResult.Ignore;
        return mail.Sent;
      }));
    }

    static int Audits(string id, string type) {
      // Counts the server's audit entries recorded for an id and an audit type.
      return ThisAddIn.LorviniaSession.MainService.GetAuditHistory(id, null, null, null, type).Count;
    }

    [Fact]
    public void SendingAReplyOrASendAsMailAuditsItOnTheServer() {
      using (var s = new AddInSession()) {
        var node = s.Node("[BUD-003] Budget 2027");
        s.Ui(() => s.AddIn.Engine.SetContainer(node, false));
        // Counts are taken before sending, so the assertions compare against a baseline rather
        // than absolute totals, since earlier tests may have added entries.
        int replies = Audits("KNOW-CF-ACMEOPP", "REPLY"), sendAs = Audits("KNOW-MD-0002", "SEND_AS");

        Send(s, "LORVINIAActionType", "Reply", "LORVINIAParentContainerID", "KNOW-CF-ACMEOPP", "LORVINIAContainerIDs", "KNOW-CF-ACMEOPP");
        // The audit reaches the server some time after sending, so the test waits up to 10000 ms
        // for the count to rise by one.
        Assert.True(SpinWait.SpinUntil(() => Audits("KNOW-CF-ACMEOPP", "REPLY") == replies + 1, 10000));

        // The send-as ids are one comma-separated value naming two documents; only the second
        // document's count is checked.
        Send(s, "LORVINIAActionType", "Attachment", "LORVINIASendAsAttachmentIDs", "KNOW-MD-0001,KNOW-MD-0002");
        Assert.True(SpinWait.SpinUntil(() => Audits("KNOW-MD-0002", "SEND_AS") == sendAs + 1, 10000));

        // A mail the add-in did not start is not audited.
        int all = Audits("KNOW-MD-0002", null);
        Send(s);
        // No audit is expected here, so there is nothing to poll for; the fixed pause gives a
        // stray audit time to appear before the count is compared.
        Thread.Sleep(500);
        Assert.Equal(all, Audits("KNOW-MD-0002", null));
      }
    }

    [Fact]
    public void StartDocksTheStatusPanelAndTheNavPanelTabCollapsesAndExpandsInTheHostsPane() {
      using (var s = new AddInSession()) {
        // The concrete Engine is needed for StatusPanel; the cast throws if the add-in's engine is
        // another type.
        var engine = (Engine)s.AddIn.Engine;
        // Setting and clearing the panel's status is mirrored in the host window's status bar
        // text.
        s.Ui(() => engine.StatusPanel.SetStatus("Filing 2 mails"));
        Assert.Equal("Filing 2 mails", s.Ui(() => s.Window.StatusBar.Text));
        s.Ui(() => engine.StatusPanel.ClearStatus());
        Assert.Equal("", s.Ui(() => s.Window.StatusBar.Text));

        var panel = s.Ui(() => s.Window.NavigationArea.Controls.OfType<NavPanel>().Single());
        // Reflection reaches the panel's private tab button and the protected Control.OnClick, so
        // the click goes through the tab's own handler.
        var tab = (Control)typeof(NavPanel).GetField("btnOLTab", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(panel);
        Action click = () => typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(tab, new object[] { EventArgs.Empty });
        // Heights are recorded before the first click: the tab collapses the panel, and the host's
        // folder tree grows into the freed room.
        int tree = s.Ui(() => s.Window.Wunderbar.Height), height = s.Ui(() => panel.Height);
        s.Ui(click);
        Assert.True(s.Ui(() => panel.Height) < height);
        Assert.True(s.Ui(() => s.Window.Wunderbar.Height) > tree, "the host's folder tree takes the room");
        int collapsedTree = s.Ui(() => s.Window.Wunderbar.Height);
        s.Ui(click);
        // A second click restores exactly the original panel height and shrinks the folder tree
        // again.
        Assert.Equal(height, s.Ui(() => panel.Height));
        Assert.True(s.Ui(() => s.Window.Wunderbar.Height) < collapsedTree, "the folder tree gives the room back");
      }
    }

    [Fact]
    public void LogOnFormOpenedFromTheRibbonHasFlatStyledButtons() {
      using (var s = new AddInSession()) {
        // Opens the logon dialog from the ribbon; its two buttons are private fields, so they are
        // read by reflection.
        var logon = ClickForDialog<FreeLogonForm>(s, "Log On");
        s.Ui(() => {
          foreach (var name in new[] { "logonButton", "cancelButton" }) {
            var button = (Button)typeof(FreeLogonForm).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(logon);
            Assert.Equal(FlatStyle.Flat, button.FlatStyle);
            // Each flat-appearance colour must equal the shared FlatButtonStyler.Theme value.
            Assert.Equal(FlatButtonStyler.Theme.BorderColor, button.FlatAppearance.BorderColor);
            Assert.Equal(FlatButtonStyler.Theme.MouseOverBackColor, button.FlatAppearance.MouseOverBackColor);
            Assert.Equal(FlatButtonStyler.Theme.MouseDownBackColor, button.FlatAppearance.MouseDownBackColor);
          }
          // Setting DialogResult on the modal form closes it, which the visibility wait then
          // confirms.
          logon.DialogResult = DialogResult.Cancel;
        });
        Assert.True(s.WaitFor(() => !logon.Visible));
      }
    }
  }
}
