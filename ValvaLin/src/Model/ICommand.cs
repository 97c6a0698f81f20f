using Garnero.Services.ContextStore;
using System.Threading;
using System.Security.Permissions;

namespace ValvaLin.Model
{
  public interface ICommand
  {
    /// <summary>
    /// Unlike ValvaLin.Services.Commands.ICommand, Execute takes a CancellationToken so the caller
    /// can request cancellation.
    /// </summary>
    void Execute(CancellationToken cancellationToken);
  }
}
