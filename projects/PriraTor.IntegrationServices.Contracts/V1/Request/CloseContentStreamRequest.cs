namespace PriraTor.IntegrationServices.Contracts.V1.Request
{
    /// <summary>An opened content stream to close.</summary>
    public class CloseContentStreamRequest
    {
        public string Token { get; set; }
    }
}
