// Stands in for the M-Files Web Service structure UploadInfo.
namespace MFiles.WebApi.Models
{
    /// <summary>A file uploaded to the temporary store, with the title and extension it gets on an object.</summary>
    public class UploadInfo
    {
        public int UploadID { get; set; }
        public string Title { get; set; }
        public string Extension { get; set; }
    }
}
