using Garnero.Services.ContextStore;

namespace ValvaLin
{
    /// <summary>
    /// Uploads a local file as the new working copy of an existing document series: a document
    /// record with the series' id, title and containers is created, then the content is sent.
    /// </summary>
    public class ManagedDocumentSeriesUploader
    {
        private readonly ILorviniaSession _session;
        private readonly string _fileName;
        private readonly ManagedDocArtifact _seriesDocument;

        public ManagedDocumentSeriesUploader(ILorviniaSession session, string fileName, ManagedDocArtifact seriesDocument)
        {
            _session = session;
            _fileName = fileName;
            _seriesDocument = seriesDocument;
        }

        public ManagedDocArtifact UploadFromAttachment()
        {
            var artifact = ManagedDocumentUploader.CreateArtifactFromFile(_fileName, _seriesDocument.Title);
            artifact.SeriesId = _seriesDocument.SeriesId;
            artifact.DocumentId = _seriesDocument.DocumentId;
            artifact.Containers = _seriesDocument.Containers;
            artifact = _session.MainService.CreateManagedDocArtifact("false", artifact);
            ManagedDocumentUploader.UploadContent(_session, artifact.Id, _fileName);
            return artifact;
        }
    }
}
