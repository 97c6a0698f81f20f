/*
 * Event arguments carrying the RestException of a failed call; only this assembly can construct
 * them, and the exception cannot be replaced.
 */
using System;

namespace Garnero.Services.Rest
{
    public class RestServiceErrorEventArgs : EventArgs
    {
        private RestException exception;

        internal RestServiceErrorEventArgs(RestException exception)
        {
            this.exception = exception;
        }

        public RestException Exception
        {
            get
            {
                return exception;
            }
        }
    }
}
