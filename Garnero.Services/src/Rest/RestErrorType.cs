/*
 * Classifies REST failures. BadRequest is 0 and each later member adds one, so UnknownError is 10.
 */
namespace Garnero.Services.Rest
{
	public enum RestErrorType
	{
		BadRequest = 0,
		NotFound,
		RequestAborted,
		ConnectionFailure,
		ServiceUnavailable,
		HttpError,
		AuthorizationError,
		AccessForbidden,
		ServiceError,
		UnrecognisedUsernameOrPassword,

		UnknownError
	}
}
