/*
 * Command that records its container id through Helper.AddRecentLookup, passing an empty string as
 * the second argument.
 */
using Garnero.Services.ContextStore;

namespace ValvaLin.Services.Commands
{
	public class OpenFolderCommand : ICommand
	{
		private readonly ILorviniaSession _session;

		private readonly string _containerId;

		public OpenFolderCommand(ILorviniaSession session, string containerId)
		{
			_session = session;
			_containerId = containerId;
		}

		public void Execute()
		{
			Helper.AddRecentLookup(_containerId, string.Empty);
		}
	}
}
