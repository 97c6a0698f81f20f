/*
 * Holds one RestException and builds its user-facing message in a fixed order: first the non-empty
 * messages in its error list, then a set sentence chosen by its RestError kind, and last the
 * exception's own Message, with a generic sentence when that is also empty.
 */
using System.Linq;
using Garnero.Services.Rest;

namespace ValvaLin
{
    /// <summary>
    /// Turns a RestException into the text shown to the user: the server's own error messages
    /// when it sent any, otherwise a sentence for the kind of failure.
    /// </summary>
    public class RestExceptionMessageBuilder
    {
        private readonly RestException _restException;

        public RestExceptionMessageBuilder(RestException restException)
        {
            _restException = restException;
        }

        public string GetRestExceptionMessage()
        {
            // When ErrorList is null, the `?.` makes serverMessages null. Entries whose
            // ErrorMessage is null or empty are dropped, so a list of only blank entries ends up
            // empty and falls through to the switch.
            var serverMessages = _restException.ErrorList?
                .Where(e => !string.IsNullOrEmpty(e.ErrorMessage))
                .Select(e => e.ErrorMessage)
                .ToList();
            if (serverMessages != null && serverMessages.Any())
            {
                // Server text wins over the error kind. For example, two messages "A" and "B" give
                // "A\nB".
                return string.Join("\n", serverMessages);
            }

            switch (_restException.RestError)
            {
                case RestErrorType.NotFound:
                    return "The item could not be found on the server.";
                case RestErrorType.AuthorizationError:
                case RestErrorType.AccessForbidden:
                    return "You do not have the required permissions to complete this action.";
                case RestErrorType.UnrecognisedUsernameOrPassword:
                    return "The username or password is incorrect.";
                case RestErrorType.ConnectionFailure:
                case RestErrorType.ServiceUnavailable:
                case RestErrorType.RequestAborted:
                    return "The server could not be reached. Please try again later.";
                // Any other RestError kind falls back to the exception's own Message.
                default:
                    return string.IsNullOrEmpty(_restException.Message)
                        ? "An error occurred on the server."
                        : _restException.Message;
            }
        }
    }
}
