using PriraTor.Connectors.Sdk.Service;

namespace PriraTor.Connectors.Google.Drive.Library
{
    /// <summary>
    /// Service/library response results
    /// </summary>
    public class ClientResult
    {
        /// <summary>
        /// Status code result
        /// </summary>
        public StatusCodes StatusCode { get; protected set; }

        /// <summary>
        /// Returns true if result is OK
        /// </summary>
        public bool Success => StatusCode == StatusCodes.OK;

        /// <summary/>
        public string ErrorMessage { get; protected set; }

        /// <summary>
        /// Create an empty OK response
        /// </summary>
        public static ClientResult Ok()
        {
            // StatusCode is the only thing set, so ErrorMessage stays null on success.
            return new ClientResult
            {
                StatusCode = StatusCodes.OK
            };
        }

        /// <summary>
        /// Create an empty Error response
        /// </summary>
        public static ClientResult Error(string error_message)
        {
            // Success is false for Error and Unauthorised alike; check StatusCode to tell them
            // apart.
            return new ClientResult
            {
                StatusCode = StatusCodes.Error,
                ErrorMessage = error_message
            };
        }

        /// <summary>
        /// Create an empty unathorised response
        /// </summary>
        public static ClientResult Unauthorised(string error_message)
        {
            // Unauthorised is kept apart from Error so callers can react to failed sign-in
            // differently from other failures.
            return new ClientResult
            {
                StatusCode = StatusCodes.Unauthorised,
                ErrorMessage = error_message
            };
        }
    }

    /// <summary>
    /// Service/library response results with result data available on the property Value
    /// </summary>
    public class ClientResult<T> : ClientResult
    {
        /// <summary>
        /// Result data
        /// </summary>
        public T Value { get; private set; }

        /// <summary>
        /// Create an OK response with result data
        /// </summary>
        public new static ClientResult<T> Ok(T value)
        {
            // These hide the base factories with "new", so the static type used at the call site
            // picks the overload; ClientResult<T>.Ok needs a value, ClientResult.Ok takes none.
            return new ClientResult<T>
            {
                StatusCode = StatusCodes.OK,
                Value = value
            };
        }

        /// <summary>
        /// Create an Error response with result data
        /// </summary>
        public new static ClientResult<T> Error(string error_message)
        {
            // Value stays default(T) on failure; read it only after checking Success.
            return new ClientResult<T>
            {
                StatusCode = StatusCodes.Error,
                ErrorMessage = error_message
            };
        }

        /// <summary>
        /// Create an Unauthorised response with result data
        /// </summary>
        public new static ClientResult<T> Unauthorised(string error_message)
        {
            return new ClientResult<T>
            {
                StatusCode = StatusCodes.Unauthorised,
                ErrorMessage = error_message
            };
        }
    }
}
