/*
 * Declares a single read-write boolean, IsDirty, that implementing types must expose.
 */
namespace Garnero.Services.ContextStore
{
	public interface IDirtyFlag
	{
		bool IsDirty {get;set;}
	}
}
