/*
 * Whether an upload task is read as a summary or in full.
 */
namespace PriraTor.IntegrationServices.UploadTasks;

internal enum UploadTaskReadModes
{
    Summary,
    Full
}
