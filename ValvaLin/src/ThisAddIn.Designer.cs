using Microsoft.Office.Tools;
using Microsoft.Office.Tools.Outlook;
using Microsoft.Office.Tools.Ribbon;

namespace ValvaLin
{
    /// <summary>
    /// The part of the add-in class that Visual Studio generates for an Outlook add-in: its base,
    /// the start-up and shut-down events, the form regions and the ribbon it hands to Outlook.
    /// </summary>
    public partial class ThisAddIn : OutlookAddInBase
    {
        protected override void Initialize()
        {
            base.Initialize();
            Globals.ThisAddIn = this;
            Startup += ThisAddIn_Startup;
            Shutdown += ThisAddIn_Shutdown;
        }

        protected override FormRegionControl[] CreateFormRegions()
        {
            var region = new Regions.NewVelvizoRegion();
            var explorer = Application.ActiveExplorer();
            Globals.FormRegions[explorer].Base.Add(region);
            explorer.SelectionChange += () => region.ShowFiledLocations(explorer);
            return new FormRegionControl[] { region };
        }

        protected override IRibbonExtension[] CreateRibbonObjects()
        {
            return new IRibbonExtension[] { new Ribbon.VelviZoRibbon() };
        }
    }
}
