namespace PriraTor.IntegrationServices.Contracts.V1.Models
{
    /// <summary>Role of a file of an upload task.</summary>
    public enum UploadFileTypes
    {
        Document,
        Index,
        Other
    }
}
