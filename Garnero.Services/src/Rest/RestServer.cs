/*
 * Holds the base URL and the request timeout shared by calls to one server.
 */
using System;

namespace Garnero.Services.Rest
{
    public class RestServer
    {
        public string Url { get; private set; }

        public TimeSpan RequestTimeout
        {
            get { return requestTimeout; }
            set { requestTimeout = value; }
        }

        public RestServer(string url)
        {
            // A null or empty URL throws ArgumentException.
            if (string.IsNullOrEmpty(url))
            {
                throw new ArgumentException("url");
            }
            Url = url;
        }

        /// <summary>
        /// Two minutes unless changed; RestMethodCall reads it each time a call starts its timeout.
        /// </summary>
        private TimeSpan requestTimeout = new TimeSpan(0, 2, 0);
    }
}
