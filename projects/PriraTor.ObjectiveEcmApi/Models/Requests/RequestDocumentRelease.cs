using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using System.IO;
using Newtonsoft.Json;

namespace PriraTor.ObjectiveEcmApi.Models.Requests
{
    /// <summary>Releases (checks in) a document or version, with new content when given.</summary>
    public class RequestDocumentRelease
    {
        public string FileName { get; set; }
        public bool UploadContentOnly { get; set; }
        public string VersionComment { get; set; }
        public bool? CorporateValue { get; set; }
        public bool? Publish { get; set; }
        [JsonIgnore]
        public Stream Content { get; set; }
    }
}
