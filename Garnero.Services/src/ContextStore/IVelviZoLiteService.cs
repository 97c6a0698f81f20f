namespace Garnero.Services.ContextStore
{
    using System;
    using Garnero.Services.Rest;

    public interface IVelviZoLiteService : IRestService
    {
        /// <summary>
        /// Takes the same invite id argument as IOpenService.AcceptContextInvite but also accepts
        /// impersonation, and the same holds for RejectContextInvite.
        /// </summary>
        void AcceptContextInvite(string contextInviteId, ImpersonationSettings impersonationSettings = null);
        RestMethodCall AcceptContextInviteAsync(string contextInviteId, Action successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        /// <summary>
        /// Takes a ContextInvite and returns a ContextInvite, which goes to an
        /// Action&lt;ContextInvite&gt; in the callback form.
        /// </summary>
        ContextInvite CreateContextInvite(ContextInvite contextInvite, ImpersonationSettings impersonationSettings = null);
        RestMethodCall CreateContextInviteAsync(ContextInvite contextInvite, Action<ContextInvite> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        ContextInvite GetContextInvite(string contextInviteId, ImpersonationSettings impersonationSettings = null);
        RestMethodCall GetContextInviteAsync(string contextInviteId, Action<ContextInvite> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        /// <summary>
        /// Received and sent invites both come back as a ContextInviteList, and neither call takes
        /// a filter argument.
        /// </summary>
        ContextInviteList GetReceivedContextInvites(ImpersonationSettings impersonationSettings = null);
        RestMethodCall GetReceivedContextInvitesAsync(Action<ContextInviteList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        ContextInviteList GetSentContextInvites(ImpersonationSettings impersonationSettings = null);
        RestMethodCall GetSentContextInvitesAsync(Action<ContextInviteList> successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        void RejectContextInvite(string contextInviteId, ImpersonationSettings impersonationSettings = null);
        RestMethodCall RejectContextInviteAsync(string contextInviteId, Action successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
        /// <summary>
        /// Both the old and new passwords are plain strings named as base64. Nothing here encodes
        /// them, so the caller passes them already in that form.
        /// </summary>
        void ResetPassword(string base64OldPassword, string base64NewPassword, ImpersonationSettings impersonationSettings = null);
        RestMethodCall ResetPasswordAsync(string base64OldPassword, string base64NewPassword, Action successCallback, Action<RestException> errorCallback = null, ImpersonationSettings impersonationSettings = null);
    }
}
