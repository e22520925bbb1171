using System.Collections.Generic;
using Newtonsoft.Json;

namespace PriraTor.Connectors.AlraVia.eDocs.Rest
{
    /// <summary>
    /// A document, version, folder or workspace as the server lists it; its other properties (DOCNAME, VERSION_ID,
    /// VERSION_LABEL...) are in AdditionalProperties.
    /// </summary>
    public class Item
    {
        [JsonProperty("id")]
        public string Id { get; set; }

        /// <summary>"documents", "folders", "workspaces" or "versions".</summary>
        [JsonProperty("type")]
        public string Type { get; set; }

        /// <summary>The status number ("3" is checked out).</summary>
        [JsonProperty("status")]
        public string Status { get; set; }

        [JsonProperty("typistId")]
        public string TypistId { get; set; }

        [JsonProperty("version")]
        public int Version { get; set; }

        [JsonExtensionData]
        public IDictionary<string, object> AdditionalProperties { get; set; } = new Dictionary<string, object>();
    }
}
