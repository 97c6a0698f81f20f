/*
 * Supplies a plain-text request body for the Sender base, setting headers on the request and then
 * writing the stored string to the body stream.
 */
using System;
using System.Text;
using System.Net;
using System.IO;

namespace Garnero.Services.Rest
{
    public class TextSender : Sender
    {
        private String text;

        public TextSender(String text)
        {

            this.text = text;
        }

        protected internal override void SetHeaders(HttpWebRequest request)
        {
            request.ContentType = "text/plain";
            // Responses compressed with deflate or gzip are unpacked automatically when read.
            request.AutomaticDecompression = DecompressionMethods.Deflate | DecompressionMethods.GZip;
        }

        protected internal override void SendBody(Stream bodyStream)
        {
            // GetBytes adds no byte-order mark; a null text makes it throw.
            var bytes = Encoding.UTF8.GetBytes(this.text);
            bodyStream.Write(bytes, 0, bytes.Length);
        }
    }
}
