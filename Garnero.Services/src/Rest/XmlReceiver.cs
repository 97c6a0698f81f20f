/*
 * Deserializes a reply body into T with XmlSerializer after undoing any gzip or deflate named in
 * Content-Encoding. The object is then passed to the success callback and exposed through
 * DataObject.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using Garnero.Services.ContextStore;

namespace Garnero.Services.Rest
{
    using System.Net;

    using Ionic.Zlib;

    public class XmlReceiver<T> : Receiver where T : class, new()
    {
        private Action<T> successCallback;
        private T dataObject;
        private string contentEncodeing;
        private string _fileFormat;

        /// <summary>
        /// Null until a 200 OK body has been read.
        /// </summary>
        public T DataObject
        {
            get { return dataObject; } 
        }
        
        public XmlReceiver() { }
        public XmlReceiver(Action<T> successCallback, Action<RestException> errorCallback) : base(errorCallback)
        {
            this.successCallback = successCallback;
        }

        protected override internal void ReadHeaders(HttpWebResponse response)
        {
            contentEncodeing = response.Headers["Content-Encoding"];
        }

        protected override internal void ReceiveBody(Stream bodyStream)
        {
            // gzip is tested before deflate, ignoring letter case; other encodings are read as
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
            var xmlSerializer = new XmlSerializer(typeof (T));
            // T must implement IDirtyFlag: the new object is cast to it and its IsDirty flag is
            // cleared. A type without the interface throws InvalidCastException, which
            // RestMethodCall reports as an unknown error.
            dataObject = (T)xmlSerializer.Deserialize(bodyStream);
            ((IDirtyFlag)dataObject).IsDirty = false;
        }

        protected override internal void Callback()
        {
            if (successCallback != null)
            {
                successCallback(dataObject);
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
