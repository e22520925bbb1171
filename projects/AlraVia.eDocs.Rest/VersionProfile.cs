/*
 * Holds the profile values sent as JSON beside the file when a version is added. The client's
 * serializer leaves out null properties, so unset values are not sent.
 */
using Newtonsoft.Json;

namespace PriraTor.Connectors.AlraVia.eDocs.Rest
{
    /// <summary>The profile values of a new version.</summary>
    public class VersionProfile
    {
        [JsonProperty("DOCNAME")]
        public string DocumentName { get; set; }

        [JsonProperty("AUTHOR_ID")]
        public string AuthorId { get; set; }

        [JsonProperty("TYPIST_ID")]
        public string TypistId { get; set; }

        [JsonProperty("COMMENT")]
        public string Comment { get; set; }
    }
}
