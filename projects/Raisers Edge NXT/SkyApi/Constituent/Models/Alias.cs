/*
 * Carries one alias of a constituent, tied to it by ConstituentId, with its name and type mapped
 * to the API's snake_case keys.
 */
using Newtonsoft.Json;

namespace PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Constituent.Models
{
    /// <summary>
    /// An alias (other name) of a constituent.
    /// </summary>
    public class Alias
    {
        [JsonProperty(PropertyName = "id")]
        public string Id { get; set; }

        [JsonProperty(PropertyName = "constituent_id")]
        public string ConstituentId { get; set; }

        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        [JsonProperty(PropertyName = "type")]
        public string Type { get; set; }
    }
}
