using Newtonsoft.Json;

namespace PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Shared.Api
{
    /// <summary>
    /// The request that stores a document's content: the address and method to send the bytes with.
    /// </summary>
    public class FileUploadRequest
    {
        [JsonProperty(PropertyName = "url")]
        public string Url { get; set; }

        [JsonProperty(PropertyName = "method")]
        public string Method { get; set; }
    }
}
