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
  /// <summary>
  /// The one UI thread of the test process, where every session's windows live. Mono's
  /// WindowsFormsSynchronizationContext marshals through one control made by whichever thread first
  /// touched WinForms (here perhaps a test thread that never pumps), so this thread has a context of
  /// its own that marshals to it.
  /// </summary>
  static class UiThread {
    static Control invoker;

    sealed class InvokerContext : SynchronizationContext {
      public override void Send(SendOrPostCallback d, object state) { invoker.Invoke(d, state); }
      public override void Post(SendOrPostCallback d, object state) { invoker.BeginInvoke(d, state); }
      public override SynchronizationContext CreateCopy() { return this; }
    }

    public static void Run(System.Action action) {
      lock (typeof(UiThread)) {
        if (invoker == null) {
          var started = new ManualResetEvent(false);
          System.Exception failure = null;
          // The test host ends a thread silently on an unhandled exception, which would leave every
          // later session waiting: a failed start is handed to the test, and, as the host example
          // does, an error in a window's event is reported and the loop goes on.
          var thread = new Thread(() => {
            try {
              WindowsFormsSynchronizationContext.AutoInstall = false;
              System.Windows.Forms.Application.ThreadException += (s, e) => Console.Error.WriteLine("Error on the UI thread: " + e.Exception);
              invoker = new Control();
              invoker.CreateControl();
              SynchronizationContext.SetSynchronizationContext(new InvokerContext());
            } catch (System.Exception ex) { failure = ex; invoker = null; }
            started.Set();
            if (failure == null) System.Windows.Forms.Application.Run();
          }) { IsBackground = true };
          thread.SetApartmentState(ApartmentState.STA);
          thread.Start();
          started.WaitOne();
          if (failure != null) throw new InvalidOperationException("the UI thread did not start", failure);
        }
      }
      invoker.Invoke(action);
    }
  }

  public sealed class AddInSession : IDisposable {
    public readonly LorviniaStandInServer Server = new LorviniaStandInServer();
    public readonly string Folder = Path.Combine(Path.GetTempPath(), "valvalin-" + Guid.NewGuid().ToString("N"));
    public Application Outlook { get; private set; }
    public ExplorerWindow Window { get; private set; }
    public ThisAddIn AddIn { get; private set; }
    /// <summary>When set, sessions keep their SQLite cache there (so a later session reads what an earlier one cached).</summary>
    public static string CacheFolder;

    public AddInSession(string user = "alice", string password = "alice-pw", params string[] mails) {
      Directory.CreateDirectory(Folder);
      Server.Start(LorviniaStandInServer.FreePort(), Path.Combine(Folder, "data.xml"));
      VelviZoConfig.LocalUserServiceURL = Server.Url;
      VelviZoConfig.LastLogin = user;
      VelviZoConfig.LastLoginPwd = password;
      VelviZoConfig.CommandServiceUrl = "http://127.0.0.1:" + LorviniaStandInServer.FreePort() + "/ValvaLin/Command";
      // The session's cache is its own, so runs side by side do not share one SQLite file.
      ValvaLin.Properties.Settings.Default.CacheLocation = CacheFolder ?? Folder;
      VelviZoConfig.LocalCacheLocation = Path.Combine(CacheFolder ?? Folder, "GarneRo", "sql_cache.sqlite");
      var ready = new ManualResetEvent(false);
      System.Exception failure = null;
      UiThread.Run(() => {
        NativeShim.Install();
        Application.CurrentSession = StandInObject.Create<NameSpace>();
        Outlook = new Application();
        Outlook.Session.SetCurrentUser(user, user + "@lorvinia.test");
        MAPIFolder inbox = Outlook.Session.GetDefaultFolder(OlDefaultFolders.olFolderInbox);
        for (int i = 0; i < mails.Length; i++) {
          string path = Path.Combine(Folder, "mail" + i + ".eml");
          File.WriteAllText(path, mails[i]);
          MailFiles.AddToFolder(inbox, path);
        }
        Window = new ExplorerWindow(Outlook);
        Window.Shown += (s, e) => {
          try { Window.ShowFolder(); AddIn = (ThisAddIn)Program.LoadAddIn(Outlook, Window); } catch (System.Exception ex) { failure = ex; }
          ready.Set();
        };
        Window.Show();
      });
      Assert.True(ready.WaitOne(60000), "the host did not start");
      if (failure != null) throw new InvalidOperationException("the host failed to start", failure);
    }

    public T Ui<T>(Func<T> f) { return (T)Window.Invoke(f); }
    public void Ui(System.Action a) { Window.Invoke(a); }

    /// <summary>Reads the server replacement's data under the lock its requests take, as the add-in's requests may still be writing it.</summary>
    public T Read<T>(Func<Data, T> read) { lock (Server.RequestLock) return read(Server.S.D); }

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

    /// <summary>Selects the first node of the docked tree with this text, as a click does.</summary>
    public void Select(string text) {
      Func<System.Windows.Forms.TreeNode> find = () => Flatten(AddIn.treeView1.Nodes).FirstOrDefault(n => n.Text == text);
      Assert.True(WaitFor(() => find() != null), "no tree node " + text);
      Ui(() => { var node = find(); node.EnsureVisible(); AddIn.treeView1.SelectedNode = node; });
    }

    static System.Collections.Generic.IEnumerable<System.Windows.Forms.TreeNode> Flatten(TreeNodeCollection nodes) {
      return nodes.Cast<System.Windows.Forms.TreeNode>().SelectMany(n => new[] { n }.Concat(Flatten(n.Nodes)));
    }

    public void Dispose() {
      // As the host does on closing: the add-in stops, so its handlers of Outlook's (process-wide)
      // events and its background filer go, and every window of the session closes.
      try { if (AddIn != null) Ui(() => AddIn.Stop()); } catch (System.Exception) { }
      try {
        if (Window != null) Ui(() => {
          foreach (Form form in System.Windows.Forms.Application.OpenForms.Cast<Form>().ToList()) form.Close();
        });
      } catch (System.Exception) { }
      Server.Stop();
      try { Directory.Delete(Folder, true); } catch (IOException) { }
    }
  }
}
