using Newtonsoft.Json;

namespace PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Gift.Models
{
    /// <summary>
    /// A gift custom field category.
    /// </summary>
    public class CustomFieldCategory
    {
        /// <summary>
        /// The name of the category.
        /// </summary>
        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        /// <summary>
        /// The type of the category.
        /// </summary>
        [JsonProperty(PropertyName = "type")]
        public string Type { get; set; }
    }
}
