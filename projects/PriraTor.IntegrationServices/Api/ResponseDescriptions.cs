/*
 * Shared response description texts for when an integration id or an upload task id is not found.
 */
namespace PriraTor.IntegrationServices.Api;

internal static class ResponseDescriptions
{
    public const string IntegrationNotFound = "Returned when the integration id cannot be found";

    public const string UploadTaskNotFound = "Returned when the upload task id cannot be found";
}
