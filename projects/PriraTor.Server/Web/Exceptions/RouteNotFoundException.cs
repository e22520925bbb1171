using PriraTor.Routing;

namespace PriraTor.Server.Web.Exceptions;

/// <summary>
/// No route has the uid asked for; the API answers 404.
/// </summary>
public class RouteNotFoundException : Exception
{
    public RouteNotFoundException(RouteUid route_uid)
        : base($"Route not found. Uid='{route_uid}'")
    {
    }
}
