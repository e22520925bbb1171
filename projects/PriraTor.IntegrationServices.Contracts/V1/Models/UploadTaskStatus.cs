/*
 * States of an upload task; Created is zero, the default.
 */
namespace PriraTor.IntegrationServices.Contracts.V1.Models
{
    public enum UploadTaskStatus
    {
        Created,
        Waiting,
        Running,
        Completed,
        Cancelled,
        Failed
    }
}
