using PriraTor.Connectors.Sdk.Service;

namespace PriraTor.Connectors.MelriDex.Library
{
    /// <summary>
    /// Status of a server call; Success is true only for StatusCodes.Success, so Unauthorised also
    /// counts as failure.
    /// </summary>
    public class ClientResult
    {
        /// <summary>
        /// The status code that describes the current state of the result.
        /// </summary>
        public StatusCodes StatusCode { get; set; }

        /// <summary>
        /// Whether the result was successful.
        /// </summary>
        public bool Success => StatusCode == StatusCodes.Success;

        /// <summary>
        /// The error message.
        /// </summary>
        public string ErrorMessage { get; set; }

        /// <summary>
        /// Returns a ClientResult indicating success.
        /// </summary>
        /// <returns></returns>
        public static ClientResult Ok() { return new ClientResult { StatusCode = StatusCodes.Success }; }

        /// <summary>
        /// Returns a ClientResult indicating success and containing the correct typed result.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="value"></param>
        /// <returns></returns>
        public static ClientResult<T> Ok<T>(T value) { return new ClientResult<T> { StatusCode = StatusCodes.Success, Value = value }; }

        /// <summary>
        /// Returns an error ClientResult indicating that the error message.
        /// </summary>
        /// <param name="error_message"></param>
        /// <returns></returns>
        public static ClientResult Error(string error_message) { return new ClientResult { StatusCode = StatusCodes.Error, ErrorMessage = error_message }; }

        /// <summary>
        /// Returns an error ClientResult indicating that the error message and typed result.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="error_message"></param>
        /// <returns></returns>
        public static ClientResult<T> Error<T>(string error_message) { return new ClientResult<T> { StatusCode = StatusCodes.Error, ErrorMessage = error_message }; }

        /// <summary>
        /// Returns a ClientResult indicating that the request was unauthorised along with the specified validation reason.
        /// </summary>
        /// <param name="error_message"></param>
        /// <returns></returns>
        public static ClientResult Unauthorised(string error_message) { return new ClientResult { StatusCode = StatusCodes.Unauthorised, ErrorMessage = error_message }; }

        /// <summary>
        /// Returns a ClientResult indicating that the request was unauthorised along with the specified validation reason and typed result.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="error_message"></param>
        /// <returns></returns>
        public static ClientResult<T> Unauthorised<T>(string error_message) { return new ClientResult<T> { StatusCode = StatusCodes.Unauthorised, ErrorMessage = error_message }; }

        /// <summary>
        /// Converts the specified instance of a ClientResult into a ClientResult of the specified type.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        public ClientResult<T> AsType<T>() { return new ClientResult<T> { StatusCode = this.StatusCode, ErrorMessage = this.ErrorMessage }; }
    }

    /// <summary>
    /// Value is set only by Ok; error and unauthorised results leave it at default(T).
    /// </summary>
    public class ClientResult<T> : ClientResult
    {
        /// <summary>
        /// The typed result value.
        /// </summary>
        public T Value { get; set; }
    }
}
