using System.IO;
using ZetaLongPaths;
using Garnero.Services.ContextStore;

namespace ValvaLin.Extensions
{
    public static class StreamServiceExtentionMethods
    {
        /// <summary>
        /// Uploads a file to the repository and associates the contents with an artifact.
        /// </summary>
        /// <param name="streamSvc">IStreamService per the Artifact</param>
        /// <param name="artifactId">The artifactId on which to save the upload</param>
        /// <param name="file">The file to upload</param>
        /// <param name="hash">A hash for the file</param>
        public static void UploadArtifactContent(this IStreamService streamSvc, string artifactId, string file, string hash)
        {
            // The StreamReader only opens the file. Its raw BaseStream is sent, so no text
            // decoding takes place.
            using (StreamReader stream = new StreamReader(@file))
            {
                streamSvc.SetArtifactBinaryContent(artifactId, hash, stream.BaseStream);
                stream.Close();
            }
        }


        public static void UploadArtifactContent2(this IStreamService streamSvc, string artifactId, string file, string hash)
        {

            // ZlpFileInfo allows paths longer than the usual MAX_PATH limit.
            var zlpFileInfo = new ZlpFileInfo(file);
            // The file is opened read-only and only if it already exists. Other readers can share
            // it, but writers are blocked while it is open.
            var handle = zlpFileInfo.CreateHandle(ZetaLongPaths.Native.CreationDisposition.OpenExisting, ZetaLongPaths.Native.FileAccess.GenericRead, ZetaLongPaths.Native.FileShare.Read);
            using (FileStream stream = new FileStream(handle, FileAccess.Read))
            {
                streamSvc.SetArtifactBinaryContent(artifactId, hash, stream);
                stream.Close();
            }

            // The handle is released only after the FileStream built on it has been closed.
            handle.Dispose();
        }
    }
}
