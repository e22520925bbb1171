namespace PriraTor.Routing;

/// <summary>
/// Which folder of a route's errors: the route's error folder or the output folder of one of its exception rules.
/// </summary>
public enum RouteErrorFolders
{
    Root,
    Generic,
    Kfi,
    Upload
}
