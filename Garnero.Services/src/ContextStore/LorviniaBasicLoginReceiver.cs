/*
 * Handles the reply to a basic login. The session token comes from a response header and the body
 * is ignored. Success is reported through the callback given at construction.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using Garnero.Services.Rest;
using System.Net;

namespace Garnero.Services.ContextStore
{
    public sealed class LorviniaBasicLoginReceiver : Receiver
    {
        private string sessionToken;
        private Action successCallback;
        private string _fileFormat;


        public string SessionToken
        {
            get { return sessionToken; }
        }

        public LorviniaBasicLoginReceiver() { }
        public LorviniaBasicLoginReceiver(Action successCallback, Action<RestException> errorCallback)
            : base(errorCallback)
        {
            this.successCallback = successCallback;
        }

        /// <summary>
        /// RestMethodCall calls this for any reply that arrives without an exception, before the
        /// body is read; SessionToken stays null when the header is absent.
        /// </summary>
        protected override internal void ReadHeaders(HttpWebResponse response)
        {
            sessionToken = response.Headers["LORVINIASessionToken"];
        }

        protected override internal void ReceiveBody(Stream bodyStream)
        {
        }

        protected override internal void Callback()
        {
            successCallback();
        }
        /// <summary>
        /// Returns "msg" when the stored format contains "msg" in any letter case, and "eml"
        /// otherwise, including when no format is set.
        /// </summary>
        protected internal override string ReadFileFormat()
        {
            if (!string.IsNullOrEmpty(_fileFormat) && _fileFormat.ToLower().Contains("msg"))
                return "msg";
            return "eml";
        }
    }

}
