/*
 * Shows a managed document's versions in the top grid and its audit history in the bottom grid.
 * Both data sources are bound to their grids before loading starts, so the rows appear when they
 * arrive.
 */
using System.Threading;
using System.Windows.Forms;
using Garnero.Services.ContextStore;
using Infragistics.Win.UltraWinGrid;
using ValvaLin.Model;
using ValvaLin.Model.Versions;

namespace ValvaLin.Forms
{
    /// <summary>
    /// A managed document's versions (VersionBackingStore, GetVersionsTask) above its audit
    /// history (HistoryDataSource), each in a grid.
    /// </summary>
    public class DocumentVersions : Form
    {
        public VersionBackingStore Versions { get; }
        public VersionDataSource VersionRows { get; }
        public HistoryDataSource History { get; }

        public DocumentVersions(ManagedDocArtifact managedDocArtifact)
        {
            Text = "Versions and History - " + managedDocArtifact.Title;
            Width = 640;
            Height = 480;
            // Passes SynchronizationContext.Current as it stands, which may be null.
            Versions = new VersionBackingStore(ThisAddIn.LorviniaSession, new TaskRunner(), SynchronizationContext.Current);
            // Falls back to a new WindowsFormsSynchronizationContext when there is no current
            // context.
            VersionRows = new VersionDataSource(Versions, SynchronizationContext.Current ?? new WindowsFormsSynchronizationContext());
            History = new HistoryDataSource(ThisAddIn.LorviniaSession);
            var split = new SplitContainer { Dock = DockStyle.Fill, Orientation = Orientation.Horizontal };
            split.Panel1.Controls.Add(new UltraGrid { Dock = DockStyle.Fill, DataSource = VersionRows });
            split.Panel2.Controls.Add(new UltraGrid { Dock = DockStyle.Fill, DataSource = History });
            Controls.Add(split);
            // Starts only after the grids are bound to their sources.
            Versions.GetManagedDocVersions(managedDocArtifact);
            History.SetManagedDoc(managedDocArtifact);
        }
    }
}
