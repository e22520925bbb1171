namespace PriraTor.IntegrationServices.Contracts.V1.Response
{
    /// <summary>Bytes read from an opened content stream.</summary>
    public class ReadContentStreamChunkResponse
    {
        public byte[] Content { get; set; }
    }
}
