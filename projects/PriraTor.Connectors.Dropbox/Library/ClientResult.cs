namespace PriraTor.Connectors.Dropbox.Library
{
    /// <summary>
    /// The outcome of a Dropbox client call: success, else the error message.
    /// </summary>
    public class ClientResult
    {
        public bool Success { get; internal set; }

        public string ErrorMessage { get; internal set; }

        public static ClientResult Ok()
        {
            return new ClientResult { Success = true };
        }
    }
}
