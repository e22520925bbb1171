/*
 * Resolves the paths that belong to a given route configuration.
 */
using PriraTor.Configuration.Models;

namespace PriraTor.Server.Web
{
    public interface IRoutePathsProvider
    {
        RoutePaths ForRoute(RouteConfiguration route);
    }
}
