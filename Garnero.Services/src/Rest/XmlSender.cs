/*
 * Sends one object of type T serialized as XML with content type application/xml, and asks for
 * gzip or deflate replies to be decompressed automatically.
 */
using System.IO;
using System.Net;
using System.Xml.Serialization;

namespace Garnero.Services.Rest
{
    public class XmlSender<T> : Sender
    {
        private T dataObject;

        public XmlSender(T dataObject)
        {
            this.dataObject = dataObject;
        }

        protected override internal void SetHeaders(HttpWebRequest request)
        {
            request.ContentType = "application/xml";
            request.AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate;
        }

        protected override internal void SendBody(Stream bodyStream)
        {
            // Serializing into memory first means a serialization error is thrown before any byte
            // reaches the request stream; the whole document is then copied in one write.
            using (var requestBodyStream = new MemoryStream())
            {
                var xmlSerializer = new XmlSerializer(typeof(T));
                xmlSerializer.Serialize(requestBodyStream, dataObject);
                requestBodyStream.WriteTo(bodyStream);
            }
        }
    }
}
