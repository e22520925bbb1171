namespace PriraTor.Connectors.Dropbox.Library
{
    /// <summary>
    /// The outcome of a Dropbox client call with its result data on success.
    /// </summary>
    public class ClientResult<T> : ClientResult
    {
        public T Value { get; internal set; }

        public static ClientResult<T> Ok(T value)
        {
            return new ClientResult<T> { Success = true, Value = value };
        }

        public static ClientResult<T> Error(string error_message)
        {
            return new ClientResult<T> { ErrorMessage = error_message };
        }
    }
}
