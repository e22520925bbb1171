namespace PriraTor.Connectors.Leap.ApiClients
{
    /// <summary>
    /// A result with a value, set only by Ok.
    /// </summary>
    public class ClientResult<T> : ClientResult
    {
        public T Value { get; private set; }

        /// <summary>
        /// Lets a method returning ClientResult&lt;T&gt; return a plain value as a success.
        /// </summary>
        public static implicit operator ClientResult<T>(T value)
        {
            return Ok(value);
        }

        public static ClientResult<T> Ok(T value)
        {
            return new ClientResult<T>() { StatusCode = StatusCodes.Success, Value = value };
        }

        public static new ClientResult<T> Error(string error_message)
        {
            return new ClientResult<T>() { StatusCode = StatusCodes.Error, ErrorMessage = error_message };
        }

        public static new ClientResult<T> Unauthorised(string error_message)
        {
            return new ClientResult<T>() { StatusCode = StatusCodes.Unauthorised, ErrorMessage = error_message };
        }

        public static new ClientResult<T> Cancel(string error_message)
        {
            return new ClientResult<T>() { StatusCode = StatusCodes.Cancelled, ErrorMessage = error_message };
        }
    }
}
