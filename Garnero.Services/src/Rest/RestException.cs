using System;
using System.Net;
using Garnero.Services.ContextStore;

namespace Garnero.Services.Rest
{
    /// <summary>
    /// Error reported to callers; HttpStatusCode and ErrorList are set only by the constructors
    /// that take them.
    /// </summary>
    public class RestException : Exception
    {

        public RestException(string message, RestErrorType error) : base(message)
        {
            RestError = error;
        }

        public RestException(string message, RestErrorType error, Exception e) : base(message, e)
        {
            RestError = error;
        }
        public RestException(string message, RestErrorType error, HttpStatusCode httpStatusCode) : base(message)
        {
            RestError = error;
            HttpStatusCode = httpStatusCode;
        }

        public RestException(string message, RestErrorType error,  HttpStatusCode httpStatusCode, ErrorList errorList) : base(message)
        {
            RestError = error;
            HttpStatusCode = httpStatusCode;
            ErrorList = errorList;
        }

        /// <summary>
        /// The general type of error that occurred during the REST call.
        /// </summary>
        public RestErrorType RestError { get; private set; }

        /// <summary>
        /// Set only for a 400 reply with an XML body; otherwise null.
        /// </summary>
        public ErrorList ErrorList { get; private set; }

        /// <summary>
        /// Contains the HttpStatusCode, in the case that an HTTP error occurred,
        /// otherwise is 0
        /// </summary>
        public HttpStatusCode HttpStatusCode { get; private set; }
    }
}
