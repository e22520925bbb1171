using System.Collections.Generic;
using Newtonsoft.Json;

namespace PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Shared.Models
{
    /// <summary>
    /// One page of a list: Count is the number of items the whole list holds, Value the items of this page.
    /// </summary>
    public class ApiCollection<T>
    {
        [JsonProperty(PropertyName = "count")]
        public int Count { get; set; }

        [JsonProperty(PropertyName = "value")]
        public IList<T> Value { get; set; } = new List<T>();
    }
}
