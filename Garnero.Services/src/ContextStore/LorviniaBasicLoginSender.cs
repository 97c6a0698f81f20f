/*
 * Sends login credentials in a custom header and writes no body.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Xml.Serialization;
using Garnero.Services.Rest;

namespace Garnero.Services.ContextStore
{
    public sealed class LorviniaBasicLoginSender : Sender
    {
        private string username;
        private string password;

        public LorviniaBasicLoginSender(string username, string password)
        {
            this.username = username;
            this.password = password;
        }

        /// <summary>
        /// The header value is "Basic " plus the Base64 of the UTF-8 text user:password; for
        /// example user "user" with password "pw" gives "Basic dXNlcjpwdw==".
        /// </summary>
        protected override internal void SetHeaders(HttpWebRequest request)
        {
            byte[] word = Encoding.UTF8.GetBytes(username + ":" + password);
            request.Headers["LORVINIAAuthorization"] = "Basic " 
                + System.Convert.ToBase64String(word);
        }

        protected override internal void SendBody(Stream bodyStream)
        {
        }
    }
}
