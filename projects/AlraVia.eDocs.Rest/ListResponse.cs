using System.Collections.Generic;
using Newtonsoft.Json;

namespace PriraTor.Connectors.AlraVia.eDocs.Rest
{
    /// <summary>A list the server answers with.</summary>
    public class ListResponse<T>
    {
        [JsonProperty("list")]
        public List<T> List { get; set; }
    }
}
