// Stand-in for Google.Apis.Drive.v3.Data.File: the metadata of a Drive file or folder.
using System;
using System.Collections.Generic;
using Google.Apis.Requests;
using Newtonsoft.Json;

namespace Google.Apis.Drive.v3.Data
{
    /// <summary>
    /// Holds a few Drive fields; the library's class has many more, such as description and
    /// trashed.
    /// </summary>
    public class File : IDirectResponseSchema
    {
        [JsonProperty("id")]
        public virtual string Id { get; set; }

        [JsonProperty("name")]
        public virtual string Name { get; set; }

        [JsonProperty("mimeType")]
        public virtual string MimeType { get; set; }

        [JsonProperty("modifiedTime")]
        public virtual DateTime? ModifiedTime { get; set; }

        [JsonProperty("owners")]
        public virtual IList<User> Owners { get; set; }

        [JsonProperty("parents")]
        public virtual IList<string> Parents { get; set; }

        [JsonProperty("properties")]
        public virtual IDictionary<string, string> Properties { get; set; }

        [JsonProperty("size")]
        public virtual long? Size { get; set; }

        public virtual string ETag { get; set; }
    }
}
