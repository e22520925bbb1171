namespace PriraTor.Connectors.Box.Library
{
    /// <summary>
    /// The outcome of a Box client call with its result data on success.
    /// </summary>
    internal class ClientResult<T> : ClientResult
    {
        public T Value { get; set; }

        public static ClientResult<T> Ok(T value)
        {
            return new ClientResult<T> { Success = true, Value = value };
        }
    }
}
