using System.Collections.Generic;
using Newtonsoft.Json;

namespace PriraTor.Connectors.AlraVia.eDocs.Rest.UI.Models
{
    /// <summary>A search: profile column names and the values they must match ("*" is a wildcard).</summary>
    public class SearchFormData
    {
        [JsonProperty("criteria")]
        public Dictionary<string, string> Criteria { get; set; }
    }
}
