/*
 * Prepares each HttpWebRequest for OAuth calls by adding a bearer Authorization header built from
 * the access token and an X-User-Email header, both fixed at construction.
 */
using System.Net;
using Garnero.Services.ContextStore.ContextStore.Services;

namespace Garnero.Services.ContextStore.Services
{
    public class LorviniaOAuthSender : IRequestSender
    {
        private readonly string _accessToken;
        private readonly string _userEmail;

        public LorviniaOAuthSender(string accessToken, string userEmail)
        {
            _accessToken = accessToken;
            _userEmail = userEmail;
        }

        public void PrepareRequest(HttpWebRequest request)
        {
            // An access token abc gives the header value "Bearer abc".
            request.Headers["Authorization"] = "Bearer " + _accessToken;
            request.Headers["X-User-Email"] = _userEmail;
        }
    }
}
