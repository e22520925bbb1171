namespace PriraTor.Connectors.Microsoft.OneDrive.Library
{
    /// <summary>
    /// The outcome of a OneDrive client call with its result data on success.
    /// </summary>
    internal class ClientResult<T> : ClientResult
    {
        public T Value { get; set; }
    }
}
