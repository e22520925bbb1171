/*
 * Header names for the API version and the server version.
 */
namespace PriraTor.IntegrationServices.Api;

internal static class CommonHeaders
{
    public const string ApiVersion = "X-EIS-Api-Version";
    public const string ServerVersion = "X-EIS-Server-Version";
}
