/*
 * Wraps the session-bound LORVINIARest/web/velvizolite endpoints for context invites (create,
 * fetch one, list received or sent, accept, reject) and for password reset. It keeps the same
 * sender and receiver pairing as the open service, but builds a LorviniaMethodCall from the
 * Session instead of a RestMethodCall from a server. Every method also takes optional
 * ImpersonationSettings, defaulting to null, which is passed straight into ExecuteSynchronous or
 * ExecuteAsynchronous for that one call. The Async forms return the call as a RestMethodCall.
 */
using System;

using Garnero.Services;
using Garnero.Services.Rest;


namespace Garnero.Services.ContextStore
{
    /// <summary>
    /// Declares no fields; each method builds fresh call objects from the Session handed to
    /// LorviniaAuthenticatedService.
    /// </summary>
    internal class VelviZoLiteService : LorviniaAuthenticatedService, IVelviZoLiteService
    {
        /// <summary>
        /// The session is passed to the base class, and every call below reads it back through the
        /// inherited Session.
        /// </summary>
        public VelviZoLiteService(LorviniaSession session) : base(session) { }


        #region AcceptContextInvite
        /// <summary>
        /// Same action as the open AcceptContextInvite, but under the web/velvizolite root and sent
        /// through the session.
        /// </summary>
        public void AcceptContextInvite(string contextInviteId, ImpersonationSettings impersonationSettings = null)
        {
            LorviniaMethodCall 
                call = new LorviniaMethodCall
                (
                    Session,
                    "PUT",
                    "LORVINIARest/web/velvizolite/contextinvites/accept/{0}",
                    contextInviteId
                );
            var r = new BasicReceiver();
            var s = new BasicSender();
            // impersonationSettings is the third argument to the execute call, so it is chosen per
            // call and never stored on the service.
            call.ExecuteSynchronous(s, r, impersonationSettings );
        }

        /// <summary>
        /// Async twin of AcceptContextInvite; the impersonation settings come after the callbacks
        /// so both can be left out.
        /// </summary>
        public RestMethodCall AcceptContextInviteAsync(string contextInviteId, Action successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null)
        {
            LorviniaMethodCall
                call = new LorviniaMethodCall
                (
                    Session,
                    "PUT",
                    "LORVINIARest/web/velvizolite/contextinvites/accept/{0}",
                    contextInviteId
                );
             var r = new BasicReceiver(successCallback, errorCallback );
             var s = new BasicSender();
             call.ExecuteAsynchronous(s, r, impersonationSettings );
            // The LorviniaMethodCall is returned as a RestMethodCall, so callers see only the base
            // type.
            return call;
        }
        #endregion


        #region CreateContextInvite
        /// <summary>
        /// Sends the invite as XML with PUT and returns the ContextInvite read from the reply
        /// rather than the argument.
        /// </summary>
        public ContextInvite CreateContextInvite(ContextInvite contextInvite, ImpersonationSettings impersonationSettings = null)
        {
            LorviniaMethodCall
                call = new LorviniaMethodCall
                (
                    Session,
                    "PUT",
                    "LORVINIARest/web/velvizolite/contextinvites"
                );
            // Sender and receiver both use ContextInvite, making this the only operation here with
            // an XML body in both directions.
            var r = new XmlReceiver<ContextInvite>();
            var s = new XmlSender<ContextInvite>( contextInvite );
            call.ExecuteSynchronous(s, r, impersonationSettings );
            return r.DataObject;
        }

        /// <summary>
        /// The success callback receives the ContextInvite read from the reply.
        /// </summary>
        public RestMethodCall CreateContextInviteAsync(ContextInvite contextInvite, Action<ContextInvite> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null)
        {
            LorviniaMethodCall
                call = new LorviniaMethodCall
                (
                    Session,
                    "PUT",
                    "LORVINIARest/web/velvizolite/contextinvites"
                );
             var r = new XmlReceiver<ContextInvite>(successCallback, errorCallback );
             var s = new XmlSender<ContextInvite>( contextInvite );
             call.ExecuteAsynchronous(s, r, impersonationSettings );
            return call;
        }
        #endregion


        #region GetContextInvite
        /// <summary>
        /// Fetches one invite by id; the id fills the {0} segment after contextinvites/.
        /// </summary>
        public ContextInvite GetContextInvite(string contextInviteId, ImpersonationSettings impersonationSettings = null)
        {
            LorviniaMethodCall 
                call = new LorviniaMethodCall
                (
                    Session,
                    "GET",
                    "LORVINIARest/web/velvizolite/contextinvites/{0}",
                    contextInviteId
                );
            var r = new XmlReceiver<ContextInvite>();
            var s = new BasicSender();
            call.ExecuteSynchronous(s, r, impersonationSettings );
            return r.DataObject;
        }

        public RestMethodCall GetContextInviteAsync(string contextInviteId, Action<ContextInvite> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null)
        {
            LorviniaMethodCall
                call = new LorviniaMethodCall
                (
                    Session,
                    "GET",
                    "LORVINIARest/web/velvizolite/contextinvites/{0}",
                    contextInviteId
                );
             var r = new XmlReceiver<ContextInvite>(successCallback, errorCallback );
             var s = new BasicSender();
             call.ExecuteAsynchronous(s, r, impersonationSettings );
            return call;
        }
        #endregion


        #region GetReceivedContextInvites
        /// <summary>
        /// Takes no path arguments and reads the reply as a ContextInviteList; note that this path
        /// ends in a slash.
        /// </summary>
        public ContextInviteList GetReceivedContextInvites(ImpersonationSettings impersonationSettings = null)
        {
            LorviniaMethodCall 
                call = new LorviniaMethodCall
                (
                    Session,
                    "GET",
                    "LORVINIARest/web/velvizolite/contextinvites/received/"
                );
            var r = new XmlReceiver<ContextInviteList>();
            var s = new BasicSender();
            call.ExecuteSynchronous(s, r, impersonationSettings );
            return r.DataObject;
        }

        public RestMethodCall GetReceivedContextInvitesAsync(Action<ContextInviteList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null)
        {
            LorviniaMethodCall
                call = new LorviniaMethodCall
                (
                    Session,
                    "GET",
                    "LORVINIARest/web/velvizolite/contextinvites/received/"
                );
             var r = new XmlReceiver<ContextInviteList>(successCallback, errorCallback );
             var s = new BasicSender();
             call.ExecuteAsynchronous(s, r, impersonationSettings );
            return call;
        }
        #endregion


        #region GetSentContextInvites
        /// <summary>
        /// Same as GetReceivedContextInvites except that the path ends in sent/.
        /// </summary>
        public ContextInviteList GetSentContextInvites(ImpersonationSettings impersonationSettings = null)
        {
            LorviniaMethodCall 
                call = new LorviniaMethodCall
                (
                    Session,
                    "GET",
                    "LORVINIARest/web/velvizolite/contextinvites/sent/"
                );
            var r = new XmlReceiver<ContextInviteList>();
            var s = new BasicSender();
            call.ExecuteSynchronous(s, r, impersonationSettings );
            return r.DataObject;
        }

        public RestMethodCall GetSentContextInvitesAsync(Action<ContextInviteList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null)
        {
            LorviniaMethodCall
                call = new LorviniaMethodCall
                (
                    Session,
                    "GET",
                    "LORVINIARest/web/velvizolite/contextinvites/sent/"
                );
             var r = new XmlReceiver<ContextInviteList>(successCallback, errorCallback );
             var s = new BasicSender();
             call.ExecuteAsynchronous(s, r, impersonationSettings );
            return call;
        }
        #endregion


        #region RejectContextInvite
        /// <summary>
        /// Reject counterpart of AcceptContextInvite, with the same verb and no payload.
        /// </summary>
        public void RejectContextInvite(string contextInviteId, ImpersonationSettings impersonationSettings = null)
        {
            LorviniaMethodCall 
                call = new LorviniaMethodCall
                (
                    Session,
                    "PUT",
                    "LORVINIARest/web/velvizolite/contextinvites/reject/{0}",
                    contextInviteId
                );
            var r = new BasicReceiver();
            var s = new BasicSender();
            call.ExecuteSynchronous(s, r, impersonationSettings );
        }

        public RestMethodCall RejectContextInviteAsync(string contextInviteId, Action successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null)
        {
            LorviniaMethodCall
                call = new LorviniaMethodCall
                (
                    Session,
                    "PUT",
                    "LORVINIARest/web/velvizolite/contextinvites/reject/{0}",
                    contextInviteId
                );
             var r = new BasicReceiver(successCallback, errorCallback );
             var s = new BasicSender();
             call.ExecuteAsynchronous(s, r, impersonationSettings );
            return call;
        }
        #endregion


        #region ResetPassword
        /// <summary>
        /// Both base64 strings go into the path, old for {0} and new for {1}; BasicSender is used,
        /// so no body is built from them, and nothing is read back.
        /// </summary>
        public void ResetPassword(string base64OldPassword, string base64NewPassword, ImpersonationSettings impersonationSettings = null)
        {
            LorviniaMethodCall 
                call = new LorviniaMethodCall
                (
                    Session,
                    "POST",
                    "LORVINIARest/web/velvizolite/passwordResetRequests/{0}/{1}",
                    base64OldPassword,                     base64NewPassword
                );
            var r = new BasicReceiver();
            var s = new BasicSender();
            call.ExecuteSynchronous(s, r, impersonationSettings );
        }

        /// <summary>
        /// Async twin of ResetPassword with the same two path segments; success is signalled with
        /// no value.
        /// </summary>
        public RestMethodCall ResetPasswordAsync(string base64OldPassword, string base64NewPassword, Action successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null)
        {
            LorviniaMethodCall
                call = new LorviniaMethodCall
                (
                    Session,
                    "POST",
                    "LORVINIARest/web/velvizolite/passwordResetRequests/{0}/{1}",
                    base64OldPassword,                     base64NewPassword
                );
             var r = new BasicReceiver(successCallback, errorCallback );
             var s = new BasicSender();
             call.ExecuteAsynchronous(s, r, impersonationSettings );
            return call;
        }
        #endregion

    }

}
