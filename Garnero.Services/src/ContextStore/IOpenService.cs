/*
 * Declares the REST operations of this context store that take no ImpersonationSettings. They
 * cover invites, signup requests, forgotten passwords, public system attributes, releasing a
 * managed-doc lock and a reCAPTCHA check. Every operation comes as a pair. The blocking method
 * returns its result directly. The Async method returns a RestMethodCall and has the same result
 * type passed to successCallback instead. errorCallback defaults to null, so callers may pass only
 * the success handler.
 */
namespace Garnero.Services.ContextStore
{
    using System;
    using Garnero.Services.Rest;

    public interface IOpenService : IRestService
    {
        /// <summary>
        /// Takes only the invite id. Unlike IVelviZoLiteService.AcceptContextInvite, no
        /// impersonation can be given here.
        /// </summary>
        void AcceptContextInvite(string contextInviteId);
        RestMethodCall AcceptContextInviteAsync(string contextInviteId, Action successCallback, Action<RestException> errorCallback = null);
        /// <summary>
        /// Returns a string, and the callback form passes that same string type to an
        /// Action&lt;string&gt;.
        /// </summary>
        string CreateForgottenPasswordRequest(ForgottenPassword forgottenPassword);
        RestMethodCall CreateForgottenPasswordRequestAsync(ForgottenPassword forgottenPassword, Action<string> successCallback, Action<RestException> errorCallback = null);
        void CreateSignupRequest(SignupRequest signupRequest);
        RestMethodCall CreateSignupRequestAsync(SignupRequest signupRequest, Action successCallback, Action<RestException> errorCallback = null);
        SystemAttribute GetPublicSystemAttribute(string name);
        RestMethodCall GetPublicSystemAttributeAsync(string name, Action<SystemAttribute> successCallback, Action<RestException> errorCallback = null);
        SystemAttributeList GetPublicSystemAttributes();
        RestMethodCall GetPublicSystemAttributesAsync(Action<SystemAttributeList> successCallback, Action<RestException> errorCallback = null);
        /// <summary>
        /// Both this validity check and IsSignupRequestUnverified return a string rather than a
        /// bool, so callers must interpret the text themselves.
        /// </summary>
        string IsForgottenPasswordRequestValid(string requestId);
        RestMethodCall IsForgottenPasswordRequestValidAsync(string requestId, Action<string> successCallback, Action<RestException> errorCallback = null);
        string IsSignupRequestUnverified(string emailAddress);
        RestMethodCall IsSignupRequestUnverifiedAsync(string emailAddress, Action<string> successCallback, Action<RestException> errorCallback = null);
        void RejectContextInvite(string contextInviteId);
        RestMethodCall RejectContextInviteAsync(string contextInviteId, Action successCallback, Action<RestException> errorCallback = null);
        void ReleaseLockOnManagedDoc(string requestId);
        RestMethodCall ReleaseLockOnManagedDocAsync(string requestId, Action successCallback, Action<RestException> errorCallback = null);
        void ResendSignupRequestVerification(string emailAddress);
        RestMethodCall ResendSignupRequestVerificationAsync(string emailAddress, Action successCallback, Action<RestException> errorCallback = null);
        /// <summary>
        /// requestId ties the reset to its request. base64password is a plain string, and nothing
        /// in this interface encodes it, so the caller supplies it already in the form its name
        /// gives.
        /// </summary>
        void ResetForgottenPassword(string requestId, string base64password);
        RestMethodCall ResetForgottenPasswordAsync(string requestId, string base64password, Action successCallback, Action<RestException> errorCallback = null);
        /// <summary>
        /// Takes the challenge and response fields as strings and returns the outcome as a string,
        /// which goes to an Action&lt;string&gt; in the async form.
        /// </summary>
        string VerifyReCaptcha(string challengefield, string responsefield);
        RestMethodCall VerifyReCaptchaAsync(string challengefield, string responsefield, Action<string> successCallback, Action<RestException> errorCallback = null);
        void VerifySignupRequest(string signupRequestId);
        RestMethodCall VerifySignupRequestAsync(string signupRequestId, Action successCallback, Action<RestException> errorCallback = null);
    }
}
