using Newtonsoft.Json;

namespace PriraTor.Connectors.AlraVia.eDocs.Rest
{
    /// <summary>An object of a library, by its type ("folders", "documents") and id.</summary>
    public class Reference
    {
        [JsonProperty("library")]
        public string Library { get; set; }

        [JsonProperty("type")]
        public string Type { get; set; }

        [JsonProperty("id")]
        public string Id { get; set; }
    }
}
