namespace Garnero.Services.ContextStore
{
    using System;
    using Garnero.Services.Rest;

    /// <summary>
    /// Writes a container's e-mail artifacts into a stream the caller supplies. The caller owns
    /// that stream, opens it and disposes of it.
    /// </summary>
    public interface IPregenService : IRestService
    {
        void DownloadContainerEmailArtifacts(string containerId, System.IO.Stream downloadStream, ImpersonationSettings impersonationSettings = null);
        RestMethodCall DownloadContainerEmailArtifactsAsync(string containerId, System.IO.Stream downloadStream, Action successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
    }
}
