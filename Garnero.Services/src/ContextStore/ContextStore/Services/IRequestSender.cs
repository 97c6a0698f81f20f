/*
 * Declares one hook that receives an HttpWebRequest to prepare.
 */
using System.Net;
// ReSharper disable TooManyArguments

namespace Garnero.Services.ContextStore.ContextStore.Services
{
	public interface IRequestSender
	{
		void PrepareRequest(HttpWebRequest request);
	}
}
