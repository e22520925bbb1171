namespace PriraTor.Connectors.Leap.ApiClients.Models
{
    /// <summary>
    /// An error reply from the API; ApiException carries it, and its Message is shown in place of
    /// the exception's own.
    /// </summary>
    public interface IErrorResponse
    {
        string Message { get; }
    }
}
