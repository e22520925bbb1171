using Newtonsoft.Json;

namespace PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Shared.Models
{
    /// <summary>
    /// A date whose year, month or day may be unknown: {"y": 2020, "m": 3, "d": 2}.
    /// </summary>
    public class FuzzyDate
    {
        public FuzzyDate()
        {
        }

        public FuzzyDate(int year, int month, int day)
        {
            Y = year;
            M = month;
            D = day;
        }

        [JsonProperty(PropertyName = "y")]
        public int? Y { get; set; }

        [JsonProperty(PropertyName = "m")]
        public int? M { get; set; }

        [JsonProperty(PropertyName = "d")]
        public int? D { get; set; }
    }
}
