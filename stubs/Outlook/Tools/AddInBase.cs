// Stand-in for the VSTO add-in and form-region base types (Microsoft.Office.Tools.AddInBase,
// Microsoft.Office.Tools.Outlook.OutlookAddInBase, FormRegionControl, FormRegionBase).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Office.Tools.Ribbon;

namespace Microsoft.Office.Tools {
  /// <summary>The add-in's lifecycle; the host calls Start and Stop where Office would.</summary>
  public abstract class AddInBase : Component {
    public event EventHandler Startup;
    public event EventHandler Shutdown;
    protected virtual void Initialize() { }
    protected virtual void FinishInitialization() { }
    protected virtual void OnStartup() { Startup?.Invoke(this, EventArgs.Empty); }
    protected virtual void OnShutdown() { Shutdown?.Invoke(this, EventArgs.Empty); }
    /// <summary>The add-in's ribbons; the host shows their buttons.</summary>
    protected virtual IRibbonExtension[] CreateRibbonObjects() { return new IRibbonExtension[0]; }
    public IList<RibbonBase> Ribbons { get; private set; } = new List<RibbonBase>();

    /// <summary>As Outlook does: start-up first, then the explorer's form regions and ribbons.</summary>
    public void Start() {
      Initialize(); FinishInitialization();
      OnStartup();
      ShowExplorer();
      Ribbons = CreateRibbonObjects().OfType<RibbonBase>().ToList();
      foreach (var r in Ribbons) r.PerformLoad();
    }
    protected virtual void ShowExplorer() { }
    public void Stop() { OnShutdown(); Dispose(); }
  }
}

namespace Microsoft.Office.Tools.Outlook {
  public abstract class OutlookAddInBase : AddInBase {
    /// <summary>The add-in's form regions; the host shows an explorer region in its reading-pane area.</summary>
    protected virtual FormRegionControl[] CreateFormRegions() { return new FormRegionControl[0]; }
    public IList<FormRegionControl> FormRegions { get; private set; } = new List<FormRegionControl>();
    protected override void ShowExplorer() { FormRegions = CreateFormRegions().ToList(); }
  }

  /// <summary>A form region: a UserControl that the host places in a window for an item (null for an explorer region).</summary>
  public class FormRegionControl : UserControl {
    public event EventHandler FormRegionShowing;
    public event EventHandler FormRegionClosed;
    public object OutlookItem { get; private set; }
    protected virtual void OnFormRegionShowing(EventArgs e) { FormRegionShowing?.Invoke(this, e); }
    protected virtual void OnFormRegionClosed(EventArgs e) { FormRegionClosed?.Invoke(this, e); }
    public void ShowIn(Control host, object item) {
      OutlookItem = item; Dock = DockStyle.Fill; host.Controls.Add(this);
      // As Outlook does, the region's windows are all made on this (the UI) thread, hidden tab pages
      // included; Mono otherwise makes a hidden control's window on the first thread that shows it.
      CreateWindows(this);
      OnFormRegionShowing(EventArgs.Empty);
    }
    static void CreateWindows(Control control) {
      var handle = control.Handle;
      foreach (Control child in control.Controls) CreateWindows(child);
    }
    public void CloseRegion() { Parent?.Controls.Remove(this); OnFormRegionClosed(EventArgs.Empty); }
  }

  public class FormRegionBase : FormRegionControl { }
}
