// Stands in for the M-Files Web Service structure ObjectCreationInfo.
namespace MFiles.WebApi.Models
{
    /// <summary>What a new object is created with: its property values and uploaded files.</summary>
    public class ObjectCreationInfo
    {
        public PropertyValue[] PropertyValues { get; set; }
        public UploadInfo[] Files { get; set; }
    }
}
