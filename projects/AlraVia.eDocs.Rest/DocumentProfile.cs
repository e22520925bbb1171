using System.Collections.Generic;
using Newtonsoft.Json;

namespace PriraTor.Connectors.AlraVia.eDocs.Rest
{
    /// <summary>
    /// The profile of a new document: its profile column values (named as the columns, the form's other columns in
    /// AdditionalProperties) and where and how it is filed.
    /// </summary>
    public class DocumentProfile
    {
        [JsonProperty("DOCNAME")]
        public string DocumentName { get; set; }

        [JsonProperty("APP_ID")]
        public string ApplicationId { get; set; }

        [JsonProperty("AUTHOR_ID")]
        public string AuthorId { get; set; }

        [JsonProperty("TYPIST_ID")]
        public string TypistId { get; set; }

        [JsonProperty("STORAGE")]
        public string StorageId { get; set; }

        [JsonProperty("TYPE_ID")]
        public string TypeId { get; set; }

        [JsonProperty("newProfileData")]
        public NewProfileData NewProfileData { get; set; }

        [JsonExtensionData]
        public IDictionary<string, object> AdditionalProperties { get; set; }
    }
}
