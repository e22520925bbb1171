/*
 * Upload task states; Created is the zero value and so the default.
 */
namespace PriraTor.IntegrationServices.UploadTasks.DataModels;

internal enum StatusCodes
{
    Created,
    Waiting,
    Running,
    Completed,
    Cancelled,
    Failed
}
