/*
 * Kinds of file attached to an upload task: document, index or other.
 */
namespace PriraTor.IntegrationServices.UploadTasks.DataModels;

internal enum UploadFileTypes
{
    Document,
    Index,
    Other
}
