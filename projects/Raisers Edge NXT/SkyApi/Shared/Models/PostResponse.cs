using Newtonsoft.Json;

namespace PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Shared.Models
{
    /// <summary>
    /// The answer to a create: the id of the new record.
    /// </summary>
    public class PostResponse
    {
        [JsonProperty(PropertyName = "id")]
        public string Id { get; set; }
    }
}
