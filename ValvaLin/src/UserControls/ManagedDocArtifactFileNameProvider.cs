using System.IO;
using Garnero.Services.ContextStore;

namespace ValvaLin.UserControls
{
    /// <summary>
    /// The file name, without extension, under which a managed document is saved to disk.
    /// </summary>
    public class ManagedDocArtifactFileNameProvider
    {
        public string GetFileNameWithoutExtsion(ManagedDocArtifact managedDocArtifact)
        {
            var name = !string.IsNullOrWhiteSpace(managedDocArtifact.Filename)
                ? Path.GetFileNameWithoutExtension(managedDocArtifact.Filename)
                : !string.IsNullOrWhiteSpace(managedDocArtifact.Title) ? managedDocArtifact.Title : managedDocArtifact.Id;
            return Helper.MakeValidFileName(name);
        }
    }
}
