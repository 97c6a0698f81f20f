using System.Linq;
using Garnero.Services.ContextStore;

namespace ValvaLin.Forms
{
    /// <summary>
    /// Lists the other versions in a managed document's series so one can be picked, e.g. to
    /// compare with in Word.
    /// </summary>
    public class ShowVersions : ManagedDocListForm
    {
        public ShowVersions()
        {
            Text = "Select Version";
        }

        public void SetParentManagedDocArtifact(ManagedDocArtifact managedDocArtifact)
        {
            var series = ThisAddIn.LorviniaSession.MainService.GetManagedDocsFromSeries(managedDocArtifact.SeriesId);
            ShowDocuments(series.Where(d => d.Id != managedDocArtifact.Id));
        }

        public ManagedDocArtifact SelectedVersion
        {
            get { return SelectedDocuments.FirstOrDefault(); }
        }
    }
}
