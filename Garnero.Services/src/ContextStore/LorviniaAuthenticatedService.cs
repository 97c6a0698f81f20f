/*
 * Base for REST services tied to a session: it passes the session's server to RestService and
 * keeps the session for subclasses through the Session property.
 */
using Garnero.Services.Rest;
using System.Xml.Serialization;

namespace Garnero.Services.ContextStore
{
    abstract class LorviniaAuthenticatedService : RestService
    {
        private readonly LorviniaSession session;
        protected LorviniaSession Session 
        { 
            get { return session; } 
        }

        /// <summary>
        /// Built this way, no session is kept and Session returns null.
        /// </summary>
        public LorviniaAuthenticatedService(LorviniaServer server) : base(server)
        {
        }

        public LorviniaAuthenticatedService(LorviniaSession session) : base(session.Server)
        {
            this.session = session;
        }
    }
}
