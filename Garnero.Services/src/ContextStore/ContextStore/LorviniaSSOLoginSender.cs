using System.Net;
using System.IO;
using Garnero.Services.Rest;

namespace Garnero.Services.ContextStore.ContextStore
{
    /// <summary>
    /// The sender for requests to the Garnero Context Store API
    /// </summary>
    internal class LorviniaSSOLoginSender : Sender
    {
        /// <summary>
        /// Set only by the constructor; no other member writes it.
        /// </summary>
        string emailAddress;

        /// <summary>
        /// This constructor initalises the sender
        /// </summary>
        /// <param name="emailAddress">The e-mail address used to authenticate with the Lorvinia server</param>
        public LorviniaSSOLoginSender(string emailAddress)
        {
            this.emailAddress = emailAddress;
        }

        protected internal override void SetHeaders(HttpWebRequest request)
        {
           // The e-mail address is the whole header value, with no scheme prefix such as "Bearer".
           request.Headers["Authorization"] = emailAddress;
        }

        /// <summary>
        /// Internal method used by the library
        /// </summary>
        /// <param name="bodyStream"></param>
        protected internal override void SendBody(Stream bodyStream)
        {

          
        }
    }

}
