/*
 * Tells whether a setting belongs to the connection or the upload settings.
 */
namespace PriraTor.IntegrationServices.UploadTasks.DataModels;

internal enum SettingCategories
{
    Connection,
    Upload
}
