using PriraTor.Configuration.Models;

namespace PriraTor.Server.Web;

/// <summary>
/// A route's folders as its configuration names them: source path, error path, and the target folder of the rule
/// each exceptions setting names (empty when no rule has that name).
/// </summary>
public class RoutePathsProvider : IRoutePathsProvider
{
    public RoutePaths ForRoute(RouteConfiguration route)
    {
        return new RoutePaths
        {
            ImportPath = route.SourcePath,
            ErrorPath = route.ErrorPath,
            GenericExceptionsFolder = RuleFolder(route, route.GeneralExceptionsRule),
            KfiExceptionsFolder = RuleFolder(route, route.KfiExceptionsRule),
            UploadExceptionsFolder = RuleFolder(route, route.UploadExceptionsRule)
        };
    }

    private static string RuleFolder(RouteConfiguration route, string rule_name)
    {
        return route.RoutingRules.FirstOrDefault(rule => string.Equals(rule.Name, rule_name, StringComparison.CurrentCultureIgnoreCase))?.TargetPath ?? string.Empty;
    }
}
