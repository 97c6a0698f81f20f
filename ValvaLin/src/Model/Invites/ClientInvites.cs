/*
 * Wraps a context invite as read-only string properties for display, reading through to the
 * wrapped invite on every access.
 */
using Garnero.Services.ContextStore;

namespace ValvaLin.Model.Invites
{
    public class ClientInvites
    {
        readonly ContextInvite _contextInvite;

        public ClientInvites( ContextInvite contextInvite )
        {
            _contextInvite = contextInvite;
        }

        public string FromUser {
            get {
                return _contextInvite.FromUser.DisplayName;
            }
        }

        public string Context {
            get {
                // Casts the invite's context to Container to read its name; a context of any other
                // type throws InvalidCastException.
                return ((Container) _contextInvite.Context).Name;
            }
        }

        public string Status {
            get {
                // Only two labels exist here, so any invite not accepted shows as Pending.
                return _contextInvite.IsAccepted ? "Accepted" : "Pending";
            }
        }

        public string ToEmailAddress
        {
            get
            {
                return _contextInvite.ToEmailAddress;
            }
        }
       
        public string Id
        {
            get
            {
                return _contextInvite.Id;
            }
        }

        public string AcceptId
        {
            get
            {
                    // A fixed label that is the same for every invite and does not come from the
                    // wrapped invite.
                    return "Accept";
            }
        }

        public string RejectId
        {
            get
            {
                    return "Reject";
            }
        }

        public string ContainerId
        {
            get { return _contextInvite.ContainerId; }
        }
    }
}
