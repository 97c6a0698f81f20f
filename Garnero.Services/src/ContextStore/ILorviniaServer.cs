/*
 * Extends IRestServer with a session list, a factory for new sessions, and server-level open and
 * status services.
 */
using Garnero.Services;
using Garnero.Services.Rest;
using System.Collections.Generic;

namespace Garnero.Services.ContextStore
{
	public interface ILorviniaServer : Garnero.Services.Rest.IRestServer
	{
		IEnumerable<ILorviniaSession> Sessions {get;}

		ILorviniaSession CreateSession ();

		IOpenService OpenService {get;}

		IStatusService StatusService {get;}

	}
}
