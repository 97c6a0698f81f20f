/*
 * Pairs the user sent as a call's user id with an optional user to impersonate on that call.
 */
namespace Garnero.Services.ContextStore
{
    public sealed class ImpersonationSettings
    {
        public User User { get; set; }

        public User ImpersonateUser { get; set; }
    }
}
