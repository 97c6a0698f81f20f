/*
 * Base for reply handlers. RestMethodCall calls ReadHeaders for each reply that arrives without an
 * exception, ReceiveBody only on 200 OK, and Callback() only for asynchronous calls. Errors go to
 * Callback(RestException).
 */
using System;
using System.IO;
using System.Net;

namespace Garnero.Services.Rest
{
    public abstract class Receiver
    {
        private Action<RestException> errorCallback;

        protected internal abstract void ReadHeaders(HttpWebResponse response);
        protected internal abstract void ReceiveBody(Stream bodyStream);
        protected internal abstract void Callback();
        protected internal abstract string ReadFileFormat();

        public Receiver() { }
        public Receiver(Action<RestException> errorCallback)
        {
            this.errorCallback = errorCallback;
        }

        /// <summary>
        /// Does nothing when no error callback was given at construction.
        /// </summary>
        internal void Callback(RestException exception)
        {
            if (errorCallback != null)
            {
                errorCallback(exception);
            }
        }
    }
}
