using System.Collections.Generic;
using Newtonsoft.Json;

namespace PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Gift.Models
{
    /// <summary>
    /// The body of a post batch gifts request.
    /// </summary>
    public class GiftsAdd
    {
        /// <summary>
        /// The gifts to add to the batch.
        /// </summary>
        [JsonProperty(PropertyName = "gifts")]
        public IList<Gift> Gifts { get; set; }
    }
}
