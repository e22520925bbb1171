using Newtonsoft.Json;

namespace PriraTor.Connectors.AlraVia.eDocs.Rest
{
    /// <summary>A user or group with its access rights on a document.</summary>
    public class Trustee
    {
        [JsonProperty("userId")]
        public string UserId { get; set; }

        [JsonProperty("rights")]
        public int Rights { get; set; }
    }
}
