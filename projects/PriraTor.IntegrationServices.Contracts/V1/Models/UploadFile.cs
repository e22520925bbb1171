namespace PriraTor.IntegrationServices.Contracts.V1.Models
{
    /// <summary>A file of an upload task.</summary>
    public class UploadFile
    {
        public string Name { get; set; }

        public long Size { get; set; }

        public UploadFileTypes Type { get; set; }
    }
}
