/*
 * Results can only be built through the static factories, since the setters are protected; each
 * factory sets one status and, except Ok, an error message. Ok forwards to ClientResult<T>, so a
 * value always travels in the generic type.
 */
namespace PriraTor.Connectors.Leap.ApiClients
{
    /// <summary>
    /// The outcome of one call: a status and, on failure, a message.
    /// </summary>
    public class ClientResult
    {
        public StatusCodes StatusCode { get; protected set; }

        /// <summary>
        /// True only for Success; Error, Unauthorised and Cancelled are all failures.
        /// </summary>
        public bool Success => StatusCode == StatusCodes.Success;

        public string ErrorMessage { get; protected set; }

        public static ClientResult<T> Ok<T>(T value)
        {
            return ClientResult<T>.Ok(value);
        }

        public static ClientResult Error(string error_message)
        {
            return new ClientResult() { StatusCode = StatusCodes.Error, ErrorMessage = error_message };
        }

        public static ClientResult Unauthorised(string error_message)
        {
            return new ClientResult() { StatusCode = StatusCodes.Unauthorised, ErrorMessage = error_message };
        }

        public static ClientResult Cancel(string error_message)
        {
            return new ClientResult() { StatusCode = StatusCodes.Cancelled, ErrorMessage = error_message };
        }
    }
}
