/*
 * Sends a request with no body and asks for compressed replies.
 */
using System.IO;
using System.Net;
using System.Xml.Serialization;

namespace Garnero.Services.Rest
{
    public class BasicSender : Sender
    {
        public BasicSender()
        {
        }

        protected internal override void SetHeaders(HttpWebRequest request)
        {
            // HttpWebRequest then advertises gzip and deflate and decompresses the reply itself
            // before a receiver reads it.
            request.AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate;
        }

        protected internal override void SendBody(Stream bodyStream)
        {
        }
    }
}
