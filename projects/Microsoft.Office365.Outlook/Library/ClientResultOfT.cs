namespace PriraTor.Connectors.Microsoft.Office365.Outlook.Library
{
    /// <summary>
    /// The outcome of a mailbox call with its value on success.
    /// </summary>
    public class ClientResult<T> : ClientResult
    {
        public T Value { get; set; }
    }
}
