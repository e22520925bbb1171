/*
 * Client authorisation choices, none or OAuth2; None is the zero default.
 */
namespace PriraTor.IntegrationServices.UploadTasks.DataModels;

internal enum ClientAuthorisationType
{
    None,
    OAuth2
}
