/*
 * Holds the HTTP status of a reply and, in the generic form, its typed content. The constructors
 * are internal, so only this assembly creates instances, and Content stays default when only a
 * status is given.
 */
using System.Net;

namespace Garnero.Services.Rest
{
    public class RestResponse
    {
        public HttpStatusCode StatusCode { get; internal set; }

        internal RestResponse(HttpStatusCode statusCode)
        {
            StatusCode = statusCode;
        }
    }

    public class RestResponse<T> : RestResponse
    {
        public T Content { get; internal set; }

        internal RestResponse(T responseContent, HttpStatusCode statusCode) : base(statusCode)
        {
            Content = responseContent;
        }

        internal RestResponse(HttpStatusCode statusCode) : base(statusCode)
        {
        }
    }
}
