namespace PriraTor.Connectors.Xero.Library
{
    /// <summary>
    /// The outcome of an API call: Succeeded, or the error's message.
    /// </summary>
    public class ApiResult
    {
        public bool Succeeded { get; set; }

        public string ErrorMessage { get; set; }
    }
}
