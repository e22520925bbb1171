/*
 * Carries one record attachment in the API's JSON shape, each property mapped to its snake_case
 * name by a JsonProperty attribute. The class holds no logic, and it leaves to its users which of
 * Url or FileId is set. FileSize is nullable, so a size absent from the JSON stays null instead of
 * becoming zero.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Shared.Models
{
    /// <summary>
    /// An attachment of a record: a link (Url) or a physical file uploaded before (FileId).
    /// </summary>
    public class Attachment
    {
        [JsonProperty(PropertyName = "parent_id")]
        public string ParentId { get; set; }

        [JsonProperty(PropertyName = "type")]
        public string Type { get; set; }

        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        [JsonProperty(PropertyName = "tags")]
        public IList<string> Tags { get; set; }

        [JsonProperty(PropertyName = "url")]
        public string Url { get; set; }

        [JsonProperty(PropertyName = "file_id")]
        public string FileId { get; set; }

        [JsonProperty(PropertyName = "file_name")]
        public string FileName { get; set; }

        [JsonProperty(PropertyName = "file_size")]
        public long? FileSize { get; set; }
    }
}
