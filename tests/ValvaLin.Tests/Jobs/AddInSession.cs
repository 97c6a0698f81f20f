using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using LorviniaStandIn;
using Microsoft.Office.Interop.Outlook;
using OutlookHost;
using ValvaLin;
using Xunit;
using Application = Microsoft.Office.Interop.Outlook.Application;

namespace ValvaLin.Tests.Jobs {
  /// <summary>Every test that starts the add-in runs in this collection, one at a time.</summary>
  [CollectionDefinition("AddIn", DisableParallelization = true)]
  public class AddInCollection { }

  /// <summary>
  /// The add-in as the host example starts it: the server replacement in-process on a free
  /// loopback port, the Outlook stand-in with a mailbox, the explorer window on its own UI
  /// thread, and ThisAddIn loaded and started with the settings pointing at the server.
  /// </summary>
  public sealed class AddInSession : IDisposable {
    public readonly LorviniaStandInServer Server = new LorviniaStandInServer();
    public readonly string Folder = Path.Combine(Path.GetTempPath(), "valvalin-" + Guid.NewGuid().ToString("N"));
    public Application Outlook { get; private set; }
    public ExplorerWindow Window { get; private set; }
    public ThisAddIn AddIn { get; private set; }
    readonly Thread ui;

    public AddInSession(string user = "alice", string password = "alice-pw", params string[] mails) {
      Directory.CreateDirectory(Folder);
      Server.Start(LorviniaStandInServer.FreePort(), Path.Combine(Folder, "data.xml"));
      VelviZoConfig.LocalUserServiceURL = Server.Url;
      VelviZoConfig.LastLogin = user;
      VelviZoConfig.LastLoginPwd = password;
      // The session's cache is its own, so runs side by side do not share one SQLite file.
      ValvaLin.Properties.Settings.Default.CacheLocation = Folder;
      VelviZoConfig.LocalCacheLocation = Path.Combine(Folder, "GarneRo", "sql_cache.sqlite");
      var ready = new ManualResetEvent(false);
      System.Exception failure = null;
      ui = new Thread(() => {
        try {
          // Mono's WindowsFormsSynchronizationContext posts to the first UI thread of the process
          // only, so each session's thread gets a context that posts to its own window.
          WindowsFormsSynchronizationContext.AutoInstall = false;
          NativeShim.Install();
          Outlook = new Application();
          Outlook.Session.SetCurrentUser(user, user + "@lorvinia.test");
          MAPIFolder inbox = Outlook.Session.GetDefaultFolder(OlDefaultFolders.olFolderInbox);
          for (int i = 0; i < mails.Length; i++) {
            string path = Path.Combine(Folder, "mail" + i + ".eml");
            File.WriteAllText(path, mails[i]);
            MailFiles.AddToFolder(inbox, path);
          }
          Window = new ExplorerWindow(Outlook);
          SynchronizationContext.SetSynchronizationContext(new WindowContext(Window));
          Window.Shown += (s, e) => {
            try { Window.ShowFolder(); AddIn = (ThisAddIn)Program.LoadAddIn(Outlook, Window); } catch (System.Exception ex) { failure = ex; }
            ready.Set();
          };
          System.Windows.Forms.Application.Run(Window);
        } catch (System.Exception ex) { failure = ex; ready.Set(); }
      });
      ui.SetApartmentState(ApartmentState.STA);
      ui.Start();
      Assert.True(ready.WaitOne(60000), "the host did not start");
      if (failure != null) throw new InvalidOperationException("the host failed to start", failure);
    }

    sealed class WindowContext : SynchronizationContext {
      readonly Control window;
      public WindowContext(Control window) { this.window = window; IntPtr handle = window.Handle; }
      public override void Post(SendOrPostCallback d, object state) { window.BeginInvoke(d, state); }
      public override void Send(SendOrPostCallback d, object state) { window.Invoke(d, state); }
      public override SynchronizationContext CreateCopy() { return this; }
    }

    public T Ui<T>(Func<T> f) { return (T)Window.Invoke(f); }
    public void Ui(System.Action a) { Window.Invoke(a); }

    /// <summary>Waits, with the UI thread free, until the condition holds on it.</summary>
    public bool WaitFor(Func<bool> condition, int milliseconds = 20000) {
      var end = DateTime.UtcNow.AddMilliseconds(milliseconds);
      while (DateTime.UtcNow < end) {
        if (Ui(condition)) return true;
        Thread.Sleep(100);
      }
      return false;
    }

    /// <summary>The node of the loaded workspace tree with this name.</summary>
    public Garnero.Services.ContextStore.TreeNode Node(string name) {
      Assert.True(WaitFor(() => ThisAddIn.ContextTreeModel.GetNodes() != null && ThisAddIn.ContextTreeModel.GetNodes().Any(n => n.Name == name)), "no node " + name);
      return Ui(() => ThisAddIn.ContextTreeModel.GetNodes().First(n => n.Name == name));
    }

    public void Dispose() {
      try { if (Window != null) Ui(() => Window.Close()); } catch (System.Exception) { }
      ui.Join(20000);
      Server.Stop();
      try { Directory.Delete(Folder, true); } catch (IOException) { }
    }
  }
}
