/*
 * Runs a REST call in the context of a LorviniaSession. Before each request it logs in if needed,
 * refuses to send when the session is not active, and adds the session token, user id and
 * impersonation headers. Replies marked with a LorviniaError header become LorviniaException. The
 * overloads that take ImpersonationSettings store them on the instance before starting, so the
 * plain Execute methods use whatever was stored last, or none.
 */
using Garnero.Services.Rest;
using System;
using System.Net;
using System.IO;
using System.Xml.Serialization;

namespace Garnero.Services.ContextStore
{
    public sealed class LorviniaMethodCall : RestMethodCall
    {
        private LorviniaSession session;
        private ImpersonationSettings impersonationSettings;

        public LorviniaMethodCall(LorviniaSession session, string method, string path, params string[] parameters) : base(session.Server, method, path, parameters)
        {
            this.session = session;
        }

        public void ExecuteSynchronous(Sender sender, Receiver receiver, ImpersonationSettings impersonationSettings)
        {
            this.impersonationSettings = impersonationSettings;
            ExecuteSynchronous(sender, receiver);
        }

        public void ExecuteAsynchronous(Sender sender, Receiver receiver, ImpersonationSettings impersonationSettings)
        {
            this.impersonationSettings = impersonationSettings;
            ExecuteAsynchronous(sender, receiver);
        }

        protected override void PrepareRequest(HttpWebRequest webRequest)
        {
            base.PrepareRequest(webRequest);
            // A session with a logged-on user but no token yet is logged in here, before the
            // active check below.
            if (session.SessionToken == null && session.LoggedOnUser != null)
            {
                session.Login();
            }
            if (!session.IsActive)
            {
                // Thrown synchronously inside ExecuteAsynchronous before any request starts, so it
                // reaches the caller of the Execute method directly rather than going through
                // HandleException or the receiver's error callback.
                throw new Exception("LORVINIA Session is not active (not logged on).");
            }
            webRequest.Headers["LORVINIASessionToken"] = session.SessionToken;
            // The user id header prefers the settings' User over the logged-on user; for example
            // settings.User A with logged-on user B sends A, and with neither set no header is
            // sent.
            if (((impersonationSettings != null) && (impersonationSettings.User != null)) || (session.LoggedOnUser != null))
            {   
                webRequest.Headers["LORVINIAUserId"] = ((impersonationSettings != null) && (impersonationSettings.User != null)) ? impersonationSettings.User.Id : session.LoggedOnUser.Id;
            }
            if (impersonationSettings != null && impersonationSettings.ImpersonateUser != null)
            {
                webRequest.Headers["LORVINIAImpersonateUserId"] = impersonationSettings.ImpersonateUser.Id;
            }
        }

        /// <summary>
        /// A reply with a LorviniaError header becomes a LorviniaException whose message is the body text;
        /// the header's value is not read.
        /// </summary>
        protected override void HandleException(Exception exception)
        {
            if (exception is WebException)
            {
                var webException = (WebException)exception;
                var webResponse = webException.Response as HttpWebResponse;
                if (webException.Response != null)
                {
                    if (webResponse.Headers["LorviniaError"] != null)
                    {
                        using (var responseBodyStream = webResponse.GetResponseStream())
                        {
                            string message = new StreamReader(responseBodyStream).ReadToEnd();
                            RaiseException(new LorviniaException(message, RestErrorType.ServiceError, LorviniaError.TestError));
                        }
                        return;
                    }
                }
            }
            // Everything else, including error replies without the header, gets the base mapping.
            base.HandleException(exception);
        }              
    }
}
