using PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Shared.Api;
using Newtonsoft.Json;

namespace PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Shared.Models
{
    /// <summary>
    /// A document entry: the file id an attachment names, and where the file's content is to be sent.
    /// </summary>
    public class FileDefinition
    {
        [JsonProperty(PropertyName = "file_id")]
        public string FileId { get; set; }

        [JsonProperty(PropertyName = "file_upload_request")]
        public FileUploadRequest FileUploadRequest { get; set; }
    }
}
