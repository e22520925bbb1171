namespace PriraTor.IntegrationServices.Contracts.V1.Request
{
    /// <summary>An opened content stream to read whole.</summary>
    public class ReadContentStreamRequest
    {
        public string Token { get; set; }
    }
}
