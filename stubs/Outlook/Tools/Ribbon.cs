// Stand-in for the VSTO ribbon types (Microsoft.Office.Tools.Ribbon): RibbonBase with tabs, groups and buttons.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

namespace Microsoft.Office.Tools.Ribbon {
  public interface IRibbonExtension { }
  public delegate void RibbonUIEventHandler(object sender, RibbonUIEventArgs e);
  public delegate void RibbonControlEventHandler(object sender, RibbonControlEventArgs e);
  public class RibbonUIEventArgs : EventArgs { }
  public class RibbonControlEventArgs : EventArgs {
    public RibbonControlEventArgs(RibbonControl control) { Control = control; }
    public RibbonControl Control { get; }
  }

  public class RibbonBase : Component, IRibbonExtension {
    public RibbonBase() { }
    /// <summary>
    /// This stub ignores the factory argument, so Factory is always the stub's own new
    /// RibbonFactory. In VSTO, Factory returns the factory passed to this constructor.
    /// </summary>
    public RibbonBase(RibbonFactory factory) { }
    public RibbonFactory Factory { get; } = new RibbonFactory();
    public string Name { get; set; }
    public string RibbonType { get; set; } = "Microsoft.Outlook.Explorer";
    public IList<RibbonTab> Tabs { get; } = new List<RibbonTab>();
    public event RibbonUIEventHandler Load;
    public void PerformLoad() { Load?.Invoke(this, new RibbonUIEventArgs()); }
  }

  public class RibbonFactory {
    public RibbonTab CreateRibbonTab() { return new RibbonTab(); }
    public RibbonGroup CreateRibbonGroup() { return new RibbonGroup(); }
    public RibbonButton CreateRibbonButton() { return new RibbonButton(); }
  }

  public abstract class RibbonControl : Component {
    public string Name { get; set; }
    public string Label { get; set; }
    public bool Visible { get; set; } = true;
    public bool Enabled { get; set; } = true;
    public object Tag { get; set; }
  }

  public class RibbonTab : RibbonControl { public IList<RibbonGroup> Groups { get; } = new List<RibbonGroup>(); public string ControlId { get; set; } }
  public class RibbonGroup : RibbonControl { public IList<RibbonControl> Items { get; } = new List<RibbonControl>(); }
  public class RibbonButton : RibbonControl {
    public Image Image { get; set; }
    public bool ShowImage { get; set; }
    public string ScreenTip { get; set; }
    public event RibbonControlEventHandler Click;
    /// <summary>The host calls this when the user clicks the button.</summary>
    public void PerformClick() { Click?.Invoke(this, new RibbonControlEventArgs(this)); }
  }
}
