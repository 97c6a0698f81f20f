using System.IO;
using Garnero.Services.ContextStore;
using ValvaLin.Word2;

namespace ValvaLin.Model.Decorator
{
    /// <summary>
    /// Managed-document actions that need Word: save as PDF and compare with another version.
    /// This document is the original of a comparison.
    /// </summary>
    public class WordManagedDocArtifactDecorator : ManagedDocArtifactDecorator
    {
        public WordManagedDocArtifactDecorator(ManagedDocArtifact managedDocArtifact, ILorviniaSession lorviniaSession)
            : base(managedDocArtifact, lorviniaSession)
        {
        }

        public void SaveAsPdfToDisk(string pdfFileName)
        {
            DownloadArtifact();
            new WordAutomator(DownloadPathRealFileName).SaveAsPdf(pdfFileName);
            File.Delete(DownloadPathRealFileName);
        }

        public void WordCompare(ManagedDocArtifact revised)
        {
            var revisedDecorator = new ManagedDocArtifactDecorator(revised, LorviniaSession);
            revisedDecorator.DownloadArtifact();
            DownloadArtifact();
            new WordAutomator(DownloadPathRealFileName).CompareWith(revisedDecorator.DownloadPathRealFileName);
        }

        /// <summary>Shows the changes from the version before this one to this one.</summary>
        public void WordCompareWithPreviousVersion()
        {
            var previous = LorviniaSession.MainService.GetManagedDocPrecedingVersion(ManagedDocArtifact.Id);
            if (previous == null)
            {
                return;
            }
            new WordManagedDocArtifactDecorator(previous, LorviniaSession).WordCompare(ManagedDocArtifact);
        }
    }
}
