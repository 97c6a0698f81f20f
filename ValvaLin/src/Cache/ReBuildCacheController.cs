using System.Linq;
using Garnero.Services.ContextStore;

namespace ValvaLin.Cache
{
    /// <summary>
    /// Refills the local cache for one container from the server: the container's state and its
    /// current emails and managed documents are fetched as one change set and saved, so the
    /// container can be browsed offline.
    /// </summary>
    public class ReBuildCacheController
    {
        private readonly ILorviniaSession _session;
        private readonly ICacheController _cacheController;

        public ReBuildCacheController(ILorviniaSession session, ICacheController cacheController)
        {
            _session = session;
            _cacheController = cacheController;
        }

        public void Execute(string containerId)
        {
            var container = _session.MainService.GetContainer(containerId);
            var changeSet = new ContainerChangeSet
            {
                ContainerState = container,
                AddedEmailArtifacts = _session.MainService.GetEmailArtifactsFromContainer(containerId)?.ToArray(),
                AddedManagedDocArtifacts = _session.MainService.GetManagedDocArtifactsFromContainer(containerId)?.ToArray()
            };

            _cacheController.SaveContainerChangeSet(changeSet);
            Logging.Log.InfoFormat("Cache rebuilt for container {0}", containerId);
        }
    }
}
