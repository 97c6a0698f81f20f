/*
 * A receiver for calls whose reply body is not needed. It records the Content-Encoding header,
 * discards the body and reports success through an optional callback.
 */
using System;
using System.IO;
using System.Net;

namespace Garnero.Services.Rest
{
    public class BasicReceiver : Receiver
    {
        private Action successCallback;
        private string contentEncodeing;
        private string _fileFormat;

        public BasicReceiver() { }
        public BasicReceiver(Action successCallback, Action<RestException> errorCallback) : base(errorCallback)
        {
            this.successCallback = successCallback;
        }

        protected override internal void ReadHeaders(HttpWebResponse response)
        {
            // Rejects a null response with ArgumentNullException.
            if (response == null) throw new ArgumentNullException();
            contentEncodeing = response.Headers["Content-Encoding"];
        }

        protected override internal void ReceiveBody(Stream bodyStream)
        {
        }

        protected override internal void Callback()
        {
            // With the parameterless constructor there is no callback, so success raises nothing
            // and a synchronous caller simply returns.
            if (successCallback != null)
            {
                successCallback();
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
