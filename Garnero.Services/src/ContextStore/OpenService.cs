/*
 * Wraps the server's open REST endpoints under LORVINIARest/open, which are called with a server
 * and no session: context invites, signup requests and their verification, forgotten passwords,
 * public system attributes, recaptcha checks and managed document locks. Every operation comes as
 * a blocking method and an Async twin, and both build the same RestMethodCall from a verb, a path
 * template and its arguments. Each call pairs a sender that supplies the request body with a
 * receiver that reads the reply, and the receiver type decides what comes back. Blocking methods
 * read the receiver after ExecuteSynchronous returns; Async methods pass callbacks to the receiver
 * and return the call.
 */
using System;

using Garnero.Services;
using Garnero.Services.Rest;


namespace Garnero.Services.ContextStore
{
    /// <summary>
    /// Declares no fields, and each method builds a fresh call, sender and receiver, so the
    /// inherited Server is the only thing the calls share.
    /// </summary>
    internal class OpenService : RestService, IOpenService
    {
        /// <summary>
        /// Hands the server to RestService; every call below reads it back through the inherited
        /// Server.
        /// </summary>
        public OpenService(LorviniaServer server) : base(server) { }


        #region AcceptContextInvite
        /// <summary>
        /// Sends a PUT with the invite id in the path and no payload argument, and returns nothing
        /// because BasicReceiver yields no value.
        /// </summary>
        public void AcceptContextInvite(string contextInviteId)
        {
            // The trailing arguments fill the path placeholders in order, so an id of "42" gives
            // LORVINIARest/open/contextinvites/accept/42.
            RestMethodCall 
                call = new RestMethodCall
                (
                    Server,
                    "PUT",
                    "LORVINIARest/open/contextinvites/accept/{0}",
                    contextInviteId
                );
            // A receiver made without callbacks marks the blocking form; the Async twin gives the
            // same receiver type its success and error callbacks.
            var r = new BasicReceiver();
            var s = new BasicSender();
            // Sender and receiver go in that order; the receiver is the object a blocking method
            // later reads its result from.
            call.ExecuteSynchronous(s, r );
        }

        /// <summary>
        /// Same request as AcceptContextInvite, but the outcome is reported through the callbacks
        /// held by the receiver, and the call object is returned so the caller keeps a handle to
        /// it.
        /// </summary>
        public RestMethodCall AcceptContextInviteAsync(string contextInviteId, Action successCallback, Action<RestException> errorCallback = null)
        {
            RestMethodCall
                call = new RestMethodCall
                (
                    Server,
                    "PUT",
                    "LORVINIARest/open/contextinvites/accept/{0}",
                    contextInviteId
                );
             // errorCallback defaults to null, so a caller may pass only a success callback; how a
             // missing one is handled is left to BasicReceiver.
             var r = new BasicReceiver(successCallback, errorCallback );
             var s = new BasicSender();
             call.ExecuteAsynchronous(s, r );
            // The returned object is the same call that was just executed, not a new one.
            return call;
        }
        #endregion


        #region CreateForgottenPasswordRequest
        /// <summary>
        /// Posts the ForgottenPassword object as XML and returns the reply body as raw text; the
        /// string is not parsed here.
        /// </summary>
        public string CreateForgottenPasswordRequest(ForgottenPassword forgottenPassword)
        {
            RestMethodCall 
                call = new RestMethodCall
                (
                    Server,
                    "POST",
                    "LORVINIARest/open/forgottenPasswordRequests"
                );
            var r = new TextReceiver();
            // XmlSender serializes the given object into the request body, unlike BasicSender,
            // which the methods use where they have no payload argument.
            var s = new XmlSender<ForgottenPassword>( forgottenPassword );
            call.ExecuteSynchronous(s, r );
            // Text is read only after ExecuteSynchronous has returned, which is the point where
            // the blocking form expects the receiver to hold the reply.
            return r.Text;
        }

        /// <summary>
        /// The success callback takes a string, matching the text reply that the blocking form
        /// returns.
        /// </summary>
        public RestMethodCall CreateForgottenPasswordRequestAsync(ForgottenPassword forgottenPassword, Action<string> successCallback, Action<RestException> errorCallback = null)
        {
            RestMethodCall
                call = new RestMethodCall
                (
                    Server,
                    "POST",
                    "LORVINIARest/open/forgottenPasswordRequests"
                );
             // TextReceiver gets the callbacks here instead of exposing Text, so the reply string
             // reaches the caller through successCallback.
             var r = new TextReceiver(successCallback, errorCallback );
             var s = new XmlSender<ForgottenPassword>( forgottenPassword );
             call.ExecuteAsynchronous(s, r );
            return call;
        }
        #endregion


        #region CreateSignupRequest
        /// <summary>
        /// Sends the signup request as XML with PUT and keeps no reply data.
        /// </summary>
        public void CreateSignupRequest(SignupRequest signupRequest)
        {
            RestMethodCall 
                call = new RestMethodCall
                (
                    Server,
                    "PUT",
                    "LORVINIARest/open/signupRequests"
                );
            var r = new BasicReceiver();
            var s = new XmlSender<SignupRequest>( signupRequest );
            call.ExecuteSynchronous(s, r );
        }

        /// <summary>
        /// Async twin of CreateSignupRequest; the success callback takes no argument because
        /// BasicReceiver yields no value.
        /// </summary>
        public RestMethodCall CreateSignupRequestAsync(SignupRequest signupRequest, Action successCallback, Action<RestException> errorCallback = null)
        {
            RestMethodCall
                call = new RestMethodCall
                (
                    Server,
                    "PUT",
                    "LORVINIARest/open/signupRequests"
                );
             var r = new BasicReceiver(successCallback, errorCallback );
             var s = new XmlSender<SignupRequest>( signupRequest );
             call.ExecuteAsynchronous(s, r );
            return call;
        }
        #endregion


        #region GetPublicSystemAttribute
        /// <summary>
        /// Fetches one public attribute by name: the name becomes the last path segment and the XML
        /// reply is read into a SystemAttribute.
        /// </summary>
        public SystemAttribute GetPublicSystemAttribute(string name)
        {
            RestMethodCall 
                call = new RestMethodCall
                (
                    Server,
                    "GET",
                    "LORVINIARest/open/systemattributes/{0}",
                    name
                );
            // The type argument decides what the XML reply is read into, and DataObject returns
            // that object once the call has run.
            var r = new XmlReceiver<SystemAttribute>();
            var s = new BasicSender();
            call.ExecuteSynchronous(s, r );
            return r.DataObject;
        }

        /// <summary>
        /// The success callback receives the deserialized SystemAttribute that the blocking form
        /// would return.
        /// </summary>
        public RestMethodCall GetPublicSystemAttributeAsync(string name, Action<SystemAttribute> successCallback, Action<RestException> errorCallback = null)
        {
            RestMethodCall
                call = new RestMethodCall
                (
                    Server,
                    "GET",
                    "LORVINIARest/open/systemattributes/{0}",
                    name
                );
             var r = new XmlReceiver<SystemAttribute>(successCallback, errorCallback );
             var s = new BasicSender();
             call.ExecuteAsynchronous(s, r );
            return call;
        }
        #endregion


        #region GetPublicSystemAttributes
        /// <summary>
        /// Same endpoint root as GetPublicSystemAttribute but without a name, and the reply is read
        /// as a SystemAttributeList instead of a single attribute.
        /// </summary>
        public SystemAttributeList GetPublicSystemAttributes()
        {
            RestMethodCall 
                call = new RestMethodCall
                (
                    Server,
                    "GET",
                    "LORVINIARest/open/systemattributes"
                );
            var r = new XmlReceiver<SystemAttributeList>();
            var s = new BasicSender();
            call.ExecuteSynchronous(s, r );
            return r.DataObject;
        }

        /// <summary>
        /// Takes only callbacks, since the list request has no arguments.
        /// </summary>
        public RestMethodCall GetPublicSystemAttributesAsync(Action<SystemAttributeList> successCallback, Action<RestException> errorCallback = null)
        {
            RestMethodCall
                call = new RestMethodCall
                (
                    Server,
                    "GET",
                    "LORVINIARest/open/systemattributes"
                );
             var r = new XmlReceiver<SystemAttributeList>(successCallback, errorCallback );
             var s = new BasicSender();
             call.ExecuteAsynchronous(s, r );
            return call;
        }
        #endregion


        #region IsForgottenPasswordRequestValid
        /// <summary>
        /// Checks a forgotten password request id and returns the server's answer as raw text; no
        /// bool is produced, so the caller gets the string as it came.
        /// </summary>
        public string IsForgottenPasswordRequestValid(string requestId)
        {
            RestMethodCall 
                call = new RestMethodCall
                (
                    Server,
                    "GET",
                    "LORVINIARest/open/forgottenPasswordRequests/check/{0}",
                    requestId
                );
            var r = new TextReceiver();
            var s = new BasicSender();
            call.ExecuteSynchronous(s, r );
            return r.Text;
        }

        /// <summary>
        /// Async twin of IsForgottenPasswordRequestValid; the answer text reaches successCallback.
        /// </summary>
        public RestMethodCall IsForgottenPasswordRequestValidAsync(string requestId, Action<string> successCallback, Action<RestException> errorCallback = null)
        {
            RestMethodCall
                call = new RestMethodCall
                (
                    Server,
                    "GET",
                    "LORVINIARest/open/forgottenPasswordRequests/check/{0}",
                    requestId
                );
             var r = new TextReceiver(successCallback, errorCallback );
             var s = new BasicSender();
             call.ExecuteAsynchronous(s, r );
            return call;
        }
        #endregion


        #region IsSignupRequestUnverified
        /// <summary>
        /// The email address itself goes into the path, and the answer to whether that signup is
        /// still unverified comes back as raw text.
        /// </summary>
        public string IsSignupRequestUnverified(string emailAddress)
        {
            RestMethodCall 
                call = new RestMethodCall
                (
                    Server,
                    "GET",
                    "LORVINIARest/open/signupRequests/verification/check/{0}",
                    emailAddress
                );
            var r = new TextReceiver();
            var s = new BasicSender();
            call.ExecuteSynchronous(s, r );
            return r.Text;
        }

        /// <summary>
        /// Async twin of IsSignupRequestUnverified; the answer text reaches successCallback.
        /// </summary>
        public RestMethodCall IsSignupRequestUnverifiedAsync(string emailAddress, Action<string> successCallback, Action<RestException> errorCallback = null)
        {
            RestMethodCall
                call = new RestMethodCall
                (
                    Server,
                    "GET",
                    "LORVINIARest/open/signupRequests/verification/check/{0}",
                    emailAddress
                );
             var r = new TextReceiver(successCallback, errorCallback );
             var s = new BasicSender();
             call.ExecuteAsynchronous(s, r );
            return call;
        }
        #endregion


        #region RejectContextInvite
        /// <summary>
        /// Mirror of AcceptContextInvite: same verb, no payload and no result, differing only in
        /// the reject path segment.
        /// </summary>
        public void RejectContextInvite(string contextInviteId)
        {
            RestMethodCall 
                call = new RestMethodCall
                (
                    Server,
                    "PUT",
                    "LORVINIARest/open/contextinvites/reject/{0}",
                    contextInviteId
                );
            var r = new BasicReceiver();
            var s = new BasicSender();
            call.ExecuteSynchronous(s, r );
        }

        /// <summary>
        /// Async twin of RejectContextInvite, with the same path and receiver pairing as
        /// AcceptContextInviteAsync.
        /// </summary>
        public RestMethodCall RejectContextInviteAsync(string contextInviteId, Action successCallback, Action<RestException> errorCallback = null)
        {
            RestMethodCall
                call = new RestMethodCall
                (
                    Server,
                    "PUT",
                    "LORVINIARest/open/contextinvites/reject/{0}",
                    contextInviteId
                );
             var r = new BasicReceiver(successCallback, errorCallback );
             var s = new BasicSender();
             call.ExecuteAsynchronous(s, r );
            return call;
        }
        #endregion


        #region ReleaseLockOnManagedDoc
        /// <summary>
        /// Releases a managed document lock with POST; the id is the only path argument, no payload
        /// argument is passed and no result is read.
        /// </summary>
        public void ReleaseLockOnManagedDoc(string requestId)
        {
            RestMethodCall 
                call = new RestMethodCall
                (
                    Server,
                    "POST",
                    "LORVINIARest/open/manageddocs/lock/release/{0}",
                    requestId
                );
            var r = new BasicReceiver();
            var s = new BasicSender();
            call.ExecuteSynchronous(s, r );
        }

        /// <summary>
        /// Async twin of ReleaseLockOnManagedDoc; success is signalled with no value.
        /// </summary>
        public RestMethodCall ReleaseLockOnManagedDocAsync(string requestId, Action successCallback, Action<RestException> errorCallback = null)
        {
            RestMethodCall
                call = new RestMethodCall
                (
                    Server,
                    "POST",
                    "LORVINIARest/open/manageddocs/lock/release/{0}",
                    requestId
                );
             var r = new BasicReceiver(successCallback, errorCallback );
             var s = new BasicSender();
             call.ExecuteAsynchronous(s, r );
            return call;
        }
        #endregion


        #region ResendSignupRequestVerification
        /// <summary>
        /// Asks the server to resend verification for an email address given in the path; no reply
        /// data is kept.
        /// </summary>
        public void ResendSignupRequestVerification(string emailAddress)
        {
            RestMethodCall 
                call = new RestMethodCall
                (
                    Server,
                    "PUT",
                    "LORVINIARest/open/signupRequests/verification/resend/{0}",
                    emailAddress
                );
            var r = new BasicReceiver();
            var s = new BasicSender();
            call.ExecuteSynchronous(s, r );
        }

        /// <summary>
        /// Async twin of ResendSignupRequestVerification.
        /// </summary>
        public RestMethodCall ResendSignupRequestVerificationAsync(string emailAddress, Action successCallback, Action<RestException> errorCallback = null)
        {
            RestMethodCall
                call = new RestMethodCall
                (
                    Server,
                    "PUT",
                    "LORVINIARest/open/signupRequests/verification/resend/{0}",
                    emailAddress
                );
             var r = new BasicReceiver(successCallback, errorCallback );
             var s = new BasicSender();
             call.ExecuteAsynchronous(s, r );
            return call;
        }
        #endregion


        #region ResetForgottenPassword
        /// <summary>
        /// The request id goes in the path while the password is sent as the text body; the
        /// parameter name says it arrives already base64 encoded, and no encoding is done here.
        /// </summary>
        public void ResetForgottenPassword(string requestId, string base64password)
        {
            RestMethodCall 
                call = new RestMethodCall
                (
                    Server,
                    "POST",
                    "LORVINIARest/open/resetForgottenPassword/{0}",
                    requestId
                );
            var r = new BasicReceiver();
            // TextSender carries the string as the body, the counterpart of the XmlSender used
            // when an object is sent.
            var s = new TextSender( base64password );
            call.ExecuteSynchronous(s, r );
        }

        /// <summary>
        /// Same path and body as ResetForgottenPassword, with the outcome reported through the
        /// callbacks.
        /// </summary>
        public RestMethodCall ResetForgottenPasswordAsync(string requestId, string base64password, Action successCallback, Action<RestException> errorCallback = null)
        {
            RestMethodCall
                call = new RestMethodCall
                (
                    Server,
                    "POST",
                    "LORVINIARest/open/resetForgottenPassword/{0}",
                    requestId
                );
             var r = new BasicReceiver(successCallback, errorCallback );
             var s = new TextSender( base64password );
             call.ExecuteAsynchronous(s, r );
            return call;
        }
        #endregion


        #region VerifyReCaptcha
        /// <summary>
        /// Both fields become path segments in order, challengefield for {0} and responsefield for
        /// {1}, and the verdict comes back as raw text.
        /// </summary>
        public string VerifyReCaptcha(string challengefield, string responsefield)
        {
            RestMethodCall 
                call = new RestMethodCall
                (
                    Server,
                    "GET",
                    "LORVINIARest/open/recaptchaverify/{0}/{1}",
                    challengefield,                     responsefield
                );
            var r = new TextReceiver();
            var s = new BasicSender();
            call.ExecuteSynchronous(s, r );
            return r.Text;
        }

        /// <summary>
        /// Async twin of VerifyReCaptcha; the verdict text reaches successCallback.
        /// </summary>
        public RestMethodCall VerifyReCaptchaAsync(string challengefield, string responsefield, Action<string> successCallback, Action<RestException> errorCallback = null)
        {
            RestMethodCall
                call = new RestMethodCall
                (
                    Server,
                    "GET",
                    "LORVINIARest/open/recaptchaverify/{0}/{1}",
                    challengefield,                     responsefield
                );
             var r = new TextReceiver(successCallback, errorCallback );
             var s = new BasicSender();
             call.ExecuteAsynchronous(s, r );
            return call;
        }
        #endregion


        #region VerifySignupRequest
        /// <summary>
        /// Verifies a signup by its id with PUT; this path is keyed by id while the check and
        /// resend paths under the same verification root take an email address.
        /// </summary>
        public void VerifySignupRequest(string signupRequestId)
        {
            RestMethodCall 
                call = new RestMethodCall
                (
                    Server,
                    "PUT",
                    "LORVINIARest/open/signupRequests/verification/{0}",
                    signupRequestId
                );
            var r = new BasicReceiver();
            var s = new BasicSender();
            call.ExecuteSynchronous(s, r );
        }

        /// <summary>
        /// Async twin of VerifySignupRequest; success is signalled with no value.
        /// </summary>
        public RestMethodCall VerifySignupRequestAsync(string signupRequestId, Action successCallback, Action<RestException> errorCallback = null)
        {
            RestMethodCall
                call = new RestMethodCall
                (
                    Server,
                    "PUT",
                    "LORVINIARest/open/signupRequests/verification/{0}",
                    signupRequestId
                );
             var r = new BasicReceiver(successCallback, errorCallback );
             var s = new BasicSender();
             call.ExecuteAsynchronous(s, r );
            return call;
        }
        #endregion

    }

}
