/*
 * Resolves the import folder that belongs to a given route configuration.
 */
using PriraTor.Configuration.Models;

namespace PriraTor.Server.Web
{
    public interface IRouteImportFolderProvider
    {
        IRouteImportFolder ForRoute(RouteConfiguration route);
    }
}
