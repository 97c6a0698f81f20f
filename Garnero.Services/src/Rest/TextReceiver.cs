/*
 * Reads a reply body as a string, undoing any gzip or deflate named in Content-Encoding, and
 * passes the text to the success callback given at construction.
 */
using System;
using System.IO;

namespace Garnero.Services.Rest
{
    using System.Net;

    using Ionic.Zlib;

    public class TextReceiver : Receiver
    {
        private Action<string> successCallback;
        private string text;
        private string contentEncodeing;
        private string _fileFormat;

        /// <summary>
        /// Null until a 200 OK body has been read.
        /// </summary>
        public string Text
        {
            get { return text; }
        }

        public TextReceiver() { }
        public TextReceiver(Action<string> successCallback, Action<RestException> errorCallback) : base(errorCallback)
        {
            this.successCallback = successCallback;
        }

        protected override internal void ReadHeaders(HttpWebResponse response)
        {
            contentEncodeing = response.Headers["Content-Encoding"];
        }

        protected override internal void ReceiveBody(Stream bodyStream)
        {
            // gzip is tested before deflate, ignoring letter case; other values leave the body as
            // received.
            if (!string.IsNullOrEmpty(contentEncodeing))
            {
                if (contentEncodeing.ToLower().Contains("gzip"))
                {
                    bodyStream = new GZipStream(bodyStream, CompressionMode.Decompress);
                }
                else if (contentEncodeing.ToLower().Contains("deflate"))
                {
                    bodyStream = new DeflateStream(bodyStream, CompressionMode.Decompress);
                }
            }
            // StreamReader decodes as UTF-8 unless a byte-order mark says otherwise. Disposing it
            // closes bodyStream and any decompression wrapper.
            using (var r = new StreamReader(bodyStream))
            {
                text = r.ReadToEnd();
            }
        }

        protected override internal void Callback()
        {
            if (successCallback != null)
            {
                successCallback(text);
            }
        }

        /// <summary>
        /// Returns "msg" when the stored format contains "msg" in any letter case, and "eml"
        /// otherwise.
        /// </summary>
        protected internal override string ReadFileFormat()
        {
            if (!string.IsNullOrEmpty(_fileFormat) && _fileFormat.ToLower().Contains("msg"))
                return "msg";
            return "eml";
        }
    }
}
