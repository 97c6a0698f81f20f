/*
 * Describes a REST endpoint by its URL and a settable request timeout.
 */
using System;

namespace Garnero.Services.Rest
{
	public interface IRestServer
	{
		string Url { get; }
		TimeSpan RequestTimeout { get; set; }
	}
}
