using Newtonsoft.Json;

namespace PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Shared.Models
{
    /// <summary>
    /// The file a document entry is made for, before its content is uploaded.
    /// </summary>
    public class NewDocumentInfo
    {
        [JsonProperty(PropertyName = "file_name")]
        public string FileName { get; set; }

        [JsonProperty(PropertyName = "upload_thumbnail")]
        public bool UploadThumbnail { get; set; }
    }
}
