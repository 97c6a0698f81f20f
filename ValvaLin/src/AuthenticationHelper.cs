using System.Threading.Tasks;
using Microsoft.Graph;

namespace ValvaLin
{
    /// <summary>
    /// Hands out the OneDrive client used by the share and sync uploaders. The drive is the local
    /// folder named by the OneDriveFolder setting, which stands for the user's OneDrive.
    /// </summary>
    public static class AuthenticationHelper
    {
        private static GraphServiceClient _client;
        private static string _clientFolder;

        public static Task<GraphServiceClient> GetOneDriveClient()
        {
            var folder = VelviZoConfig.OneDriveFolder;
            if (_client == null || _clientFolder != folder)
            {
                _client = new GraphServiceClient(folder);
                _clientFolder = folder;
            }
            return Task.FromResult(_client);
        }
    }
}
