using System;
using System.IO;
using Garnero.Client.Common.Util;
using Garnero.Services.ContextStore;

namespace ValvaLin
{
    /// <summary>
    /// Uploads a local file as a new managed document (working copy) into a tree node's
    /// container: the document record is created first, then its content is sent with the
    /// SHA-512 hash of the file.
    /// </summary>
    public class ManagedDocumentUploader
    {
        private readonly ILorviniaSession _session;
        private readonly string _fileName;
        private readonly TreeNode _treeNode;
        private readonly string _title;

        public ManagedDocumentUploader(ILorviniaSession session, string fileName, TreeNode treeNode, string title)
        {
            _session = session;
            _fileName = fileName;
            _treeNode = treeNode;
            _title = title;
        }

        public ManagedDocArtifact UploadFileToServer()
        {
            var artifact = CreateArtifactFromFile(_fileName, _title);
            artifact.Containers = new[] { new Container { Id = _treeNode.ContainerId } };
            artifact = _session.MainService.CreateManagedDocArtifact("false", artifact);
            UploadContent(_session, artifact.Id, _fileName);
            return artifact;
        }

        /// <summary>A working-copy document record describing the file; the hash is of its content.</summary>
        internal static ManagedDocArtifact CreateArtifactFromFile(string fileName, string title)
        {
            var fileInfo = new FileInfo(fileName);
            return new ManagedDocArtifact
            {
                ArtifactType = "MANAGED_DOC",
                Title = string.IsNullOrEmpty(title) ? Path.GetFileNameWithoutExtension(fileName) : title,
                Name = fileInfo.Name,
                Filename = fileInfo.Name,
                Extension = fileInfo.Extension,
                Size = fileInfo.Length,
                sizeSpecified = true,
                CDate = DateTime.UtcNow,
                IsWorkingCopy = true,
                IsPrivate = false,
                ContentHash = Hashing.CalculateSHA512Hash(File.ReadAllBytes(fileName))
            };
        }

        internal static void UploadContent(ILorviniaSession session, string artifactId, string fileName)
        {
            var content = File.ReadAllBytes(fileName);
            using (var stream = new MemoryStream(content))
            {
                session.StreamService.SetArtifactBinaryContent(artifactId, Hashing.CalculateSHA512Hash(content), stream,
                    null, fileNamePart: Path.GetFileName(fileName), contentType: null, overrideHashValidation: null);
            }
        }
    }
}
