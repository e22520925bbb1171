using Newtonsoft.Json;

namespace PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Shared.Models
{
    /// <summary>
    /// A monetary amount as the API sends it: {"value": 12.5}.
    /// </summary>
    public class Currency
    {
        public Currency()
        {
        }

        public Currency(double value)
        {
            Value = value;
        }

        [JsonProperty(PropertyName = "value")]
        public double? Value { get; set; }
    }
}
