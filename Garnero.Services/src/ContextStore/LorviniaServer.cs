using System;
using System.Collections.Generic;
using Garnero.Services.Rest;

namespace Garnero.Services.ContextStore
{
    public sealed class LorviniaServer : RestServer, ILorviniaServer
    {
        public enum ServerState
        {
            Offline,
            Online
        }

        /// <summary>
        /// A new server starts offline.
        /// </summary>
        private ServerState _state = ServerState.Offline;
        // Called whenever state changes
        public Action<ServerState> ServerStateChanged;
        public ServerState LorviniaServerState
        {
            get
            {
                return _state;
            }
            private set
            {
                // Raising the event only on a real change means setting the same state twice
                // notifies listeners once; the field is updated before listeners run, so a handler
                // reading LorviniaServerState sees the new value.
                if (value != _state)
                {
                    _state = value;
                    // With no subscriber the delegate is null, so the check avoids a
                    // NullReferenceException.
                    if (ServerStateChanged != null)
                    {
                        ServerStateChanged(value);
                    }
                }
            }
        }

        public IEnumerable<ILorviniaSession> Sessions { get { return sessions; } }

        private readonly List<ILorviniaSession> sessions = new List<ILorviniaSession>();

        public LorviniaServer(string url)
            : base(url)
        {
            statusService = new StatusService(this);
            openService = new OpenService(this);
        }

        /// <summary>
        /// Every session created here is kept in the list for the server's lifetime; nothing shown
        /// removes one.
        /// </summary>
        public ILorviniaSession CreateSession()
        {
            var session = new LorviniaSession(this);
            sessions.Add(session);
            return session;
        }

        private IStatusService statusService;

        public IStatusService StatusService
        {
            get { return statusService; }
        }

        private IOpenService openService;

        public IOpenService OpenService
        {
            get { return openService; }
        }
    }
}
