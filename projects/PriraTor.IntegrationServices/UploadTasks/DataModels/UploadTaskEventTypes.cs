/*
 * Event kinds in an upload task's life, from creation through property updates, queueing and
 * upload outcomes to deletion.
 */
namespace PriraTor.IntegrationServices.UploadTasks.DataModels
{
    internal enum UploadTaskEventTypes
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
