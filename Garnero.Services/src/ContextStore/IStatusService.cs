namespace Garnero.Services.ContextStore
{
    using System;
    using Garnero.Services.Rest;

    /// <summary>
    /// Server health check, plus a call that makes the server raise a chosen error so clients can
    /// test how they handle errors.
    /// </summary>
    public interface IStatusService : IRestService
    {
        string GetServerStatus();
        RestMethodCall GetServerStatusAsync(Action<string> successCallback, Action<RestException> errorCallback = null);
        /// <summary>
        /// All three values go as strings, so the HTTP and error codes must be formatted by the
        /// caller.
        /// </summary>
        string UnitTestThrowLorviniaException(string httpErrorCode, string lorviniaErrorCode, string lorviniaErrorDescription);
        RestMethodCall UnitTestThrowLorviniaExceptionAsync(string httpErrorCode, string lorviniaErrorCode, string lorviniaErrorDescription, Action<string> successCallback, Action<RestException> errorCallback = null);
    }
}
