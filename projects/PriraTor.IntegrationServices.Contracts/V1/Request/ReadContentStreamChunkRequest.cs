namespace PriraTor.IntegrationServices.Contracts.V1.Request
{
    /// <summary>A byte range of an opened content stream.</summary>
    public class ReadContentStreamChunkRequest
    {
        public string Token { get; set; }

        public int Position { get; set; }

        public int Length { get; set; }
    }
}
