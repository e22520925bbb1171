namespace PriraTor.IntegrationServices.Routing;

/// <summary>
/// API versions, as the integers EISVersionedRoute takes.
/// </summary>
internal static class ApiVersion
{
    public const int V1 = 1;
}
