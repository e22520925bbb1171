/*
 * Pairs a routing event with a type string; Newtonsoft.Json writes them under the keys "type" and
 * "data", and both must be set.
 */
using PriraTor.Server.Events;
using Newtonsoft.Json;
using System.Security.Principal;

namespace PriraTor.Server.Web.Administration.Models
{
    public class RoutingEventModel
    {
        [JsonProperty("type")]
        public required string Type { get; set; }

        [JsonProperty("data")]
        public required IRoutingEvent Data { get; set; }
    }
}
