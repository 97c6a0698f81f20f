// The host example (stand-in for Outlook): creates the Outlook stand-in, fills the Inbox from a folder
// of .eml/.msg files, loads the add-in (ValvaLin.dll beside this exe) as Outlook loads a VSTO add-in,
// shows the explorer window, and raises NewMailEx when a file appears in the mailbox folder.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Office.Interop.Outlook;
using Microsoft.Office.Tools.Outlook;
using Application = Microsoft.Office.Interop.Outlook.Application;

namespace OutlookHost {
  public static class Program {
    static bool IsMail(string path) {
      string ext = Path.GetExtension(path).ToLowerInvariant();
      return ext == ".eml" || ext == ".msg";
    }

    [STAThread]
    public static int Main(string[] args) {
      if (args.Length < 1 || !Directory.Exists(args[0])) {
        Console.Error.WriteLine("usage: OutlookHost.exe MAILBOX_FOLDER [USER_ADDRESS]   (a folder of .eml/.msg files; the signed-in address)");
        return 2;
      }
      NativeShim.Install();
      // As Outlook does, an add-in's error in a window's event is reported, and Outlook goes on.
      System.Windows.Forms.Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
      System.Windows.Forms.Application.ThreadException += (s, e) => MessageBox.Show(e.Exception.Message, "Add-in error");
      var application = new Application();
      if (args.Length > 1) application.Session.SetCurrentUser(args[1].Split('@')[0], args[1]);
      AddDefaultCategories(application.Session);
      MAPIFolder inbox = application.Session.GetDefaultFolder(OlDefaultFolders.olFolderInbox);
      foreach (var file in Directory.GetFiles(args[0]).Where(IsMail).OrderBy(f => f))
        MailFiles.AddToFolder(inbox, file);

      var window = new ExplorerWindow(application);
      Application.DisplayRequested += item => new InspectorWindow(item).Show(window);
      NameSpace.PickFolderHandler = () => FolderPickerDialog.Pick(window, application.Session);
      OutlookAddInBase addIn = null;
      window.Shown += (s, e) => {
        window.ShowFolder();
        addIn = LoadAddIn(application, window);
      };
      window.FormClosing += (s, e) => { if (addIn != null) addIn.Stop(); };

      var watcher = new FileSystemWatcher(args[0]) { EnableRaisingEvents = true };
      watcher.Created += (s, e) => window.BeginInvoke((System.Action)(() => {
        if (!IsMail(e.FullPath)) return;
        System.Threading.Thread.Sleep(200);
        var item = MailFiles.AddToFolder(inbox, e.FullPath);
        window.ShowFolder();
        Application.RaiseNewMailEx(((dynamic)item).EntryID);
      }));
      // Outlook is no managed main form: one would own every message box the add-in shows without
      // an owner, and Mono's finalizer of each would lay this window out off its thread.
      window.FormClosed += (s, e) => System.Windows.Forms.Application.ExitThread();
      window.Show();
      System.Windows.Forms.Application.Run();
      return 0;
    }

    /// <summary>Outlook's colour categories of a new profile, once per session.</summary>
    public static void AddDefaultCategories(NameSpace session) {
      if (session.Categories.Count > 0) return;
      session.Categories.Add("Red Category", OlCategoryColor.olCategoryColorRed);
      session.Categories.Add("Orange Category", OlCategoryColor.olCategoryColorOrange);
      session.Categories.Add("Yellow Category", OlCategoryColor.olCategoryColorYellow);
      session.Categories.Add("Green Category", OlCategoryColor.olCategoryColorGreen);
      session.Categories.Add("Blue Category", OlCategoryColor.olCategoryColorBlue);
      session.Categories.Add("Purple Category", OlCategoryColor.olCategoryColorPurple);
    }

    /// <summary>Creates the add-in's ThisAddIn, hands it the Application and starts it, then shows
    /// its ribbon buttons and its explorer form region.</summary>
    public static OutlookAddInBase LoadAddIn(Application application, ExplorerWindow window) {
      string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ValvaLin.dll");
      if (!File.Exists(path)) {
        window.StatusBar.Text = "No add-in: " + path + " is missing";
        return null;
      }
      Type type = Assembly.LoadFrom(path).GetTypes().FirstOrDefault(t => typeof(OutlookAddInBase).IsAssignableFrom(t) && !t.IsAbstract);
      if (type == null) {
        window.StatusBar.Text = "No add-in class in " + path;
        return null;
      }
      var addIn = (OutlookAddInBase)Activator.CreateInstance(type);
      type.GetProperty("Application").SetValue(addIn, application);
      try {
        addIn.Start();
      } catch (System.Exception ex) {
        // Outlook reports an add-in whose start-up throws, and goes on without it.
        Console.Error.WriteLine(ex);
        window.StatusBar.Text = "The add-in failed to start: " + ex.Message;
        return null;
      }
      foreach (var button in addIn.Ribbons.SelectMany(r => r.Tabs).SelectMany(t => t.Groups).SelectMany(g => g.Items).OfType<Microsoft.Office.Tools.Ribbon.RibbonButton>())
        window.AddRibbonButton(button.Label, (s, e) => button.PerformClick());
      foreach (var region in addIn.FormRegions)
        region.ShowIn(window.ReadingPane, null);
      return addIn;
    }
  }
}
