using PriraTor.Configuration.Models;

namespace PriraTor.Server.Web;

/// <summary>
/// A route's import folder is its source path.
/// </summary>
public class RouteImportFolderProvider : IRouteImportFolderProvider
{
    public IRouteImportFolder ForRoute(RouteConfiguration route) => new RouteImportFolder(route.SourcePath);
}
