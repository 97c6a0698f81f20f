/*
 * Base for service classes built on one RestServer, which is exposed through Server.
 */
using System.Threading;
using System.Net;

namespace Garnero.Services.Rest
{
    abstract class RestService
    {

        protected enum CallbackThread
        {
            WorkerThread,
            UserInterfaceThread
        }

        private readonly RestServer server;

        public RestServer Server
        {
            get { return server; }
        }

        public RestService(RestServer server)
        {
            this.server = server;
        }

        /// <summary>
        /// Registers a one-shot thread-pool wait on a new event for server.RequestTimeout and
        /// returns the event. If the caller does not set the event in time, the given request is
        /// aborted; setting it earlier only unregisters the wait. Either way the registration is
        /// removed after one firing.
        /// </summary>
        private ManualResetEvent StartTimeout(HttpWebRequest webRequest)
        {
            var stopTimeout = new ManualResetEvent(false);
            RegisteredWaitHandle registeredTimeoutWaitHandle = null;
            registeredTimeoutWaitHandle = ThreadPool.RegisterWaitForSingleObject(stopTimeout, (timeoutState, timedOut) => {
                if (timedOut)
                {
                    registeredTimeoutWaitHandle.Unregister(null);
                    webRequest.Abort();
                }
                else
                {
                    registeredTimeoutWaitHandle.Unregister(null);
                }
            }, null, server.RequestTimeout, true);
            return stopTimeout;
        }
    }
}
