using Newtonsoft.Json;

namespace PriraTor.Connectors.AlraVia.eDocs.Rest
{
    /// <summary>A status change of a document ("%LOCK" checks it out) on one of its versions.</summary>
    public class DocumentOperation
    {
        [JsonProperty("status")]
        public string Status { get; set; }

        [JsonProperty("versionId")]
        public string VersionId { get; set; }
    }
}
