/*
 * Kinds of entries in an upload task's history; None is zero, so an EventType that is not set
 * reads as None.
 */
namespace PriraTor.IntegrationServices.Contracts.V1.Models
{
    /// <summary>Events of an upload task's history.</summary>
    public enum UploadTaskEventTypes
    {
        None,
        TaskCreated,
        UpdatedProperties,
        PostedFileContent,
        AddedToQueue,
        UploadStarted,
        UploadCompleted,
        UploadCancelled,
        UploadFailed,
        TaskDeleted
    }
}
