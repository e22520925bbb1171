/*
 * Builds the RouteSummary for one route by combining its configuration with the import folder and
 * output paths from the two injected providers, then counting files on disk for the errors folder
 * and each exception rule. Counting never throws, so a missing, empty or unreadable folder reports
 * zero. An exception rule that is unset or named "(none)" appears as null in the summary.
 */
using PriraTor.Configuration.Models;
using PriraTor.Server.Api.Contracts.Models;
using PriraTor.Server.Web.Api.Routes.Converters;

namespace PriraTor.Server.Web;

public class RouteSummaryProvider : IRouteSummaryProvider
{
    public RouteSummaryProvider(
        IRouteImportFolderProvider import_folder_provider,
        IRoutePathsProvider route_paths_provider)
    {
        _importFolderProvider = import_folder_provider;
        _routePathsProvider = route_paths_provider;
    }

    public RouteSummary ForRoute(RouteConfiguration route)
    {
        var import_folder = _importFolderProvider.ForRoute(route);
        var route_paths = _routePathsProvider.ForRoute(route);
        var profile_mapper = new ImportConnectorProfileMapper();
            
        var summary = new RouteSummary()
        {
            Uid = route.Meta.Uid,
            Name = route.Name,
            Enabled = route.Enabled,
            ImportFolder = import_folder.Path,
            ImportConnectorProfiles = route.ImportFolderConnectorProfiles?.Select(profile_mapper.Map).ToArray() ?? Array.Empty<ImportConnectorProfileDto>(),
            PendingImportDocumentCount = import_folder.GetPendingFileCountNoThrow(),

            ErrorsDirectory = GetErrorsDirectoryInfo(route_paths.ErrorPath),
            GenericExceptionsRule = GetExceptionRuleInfoOrNull(route, route.GeneralExceptionsRule, route_paths.GenericExceptionsFolder),
            KfiExceptionsRule = GetExceptionRuleInfoOrNull(route, route.KfiExceptionsRule, route_paths.KfiExceptionsFolder),
            UploadExceptionsRule = GetExceptionRuleInfoOrNull(route, route.UploadExceptionsRule, route_paths.UploadExceptionsFolder),
        };

        return summary;
    }

    private RouteErrorsDirectoryInfo GetErrorsDirectoryInfo(string output_path)
    {
        return new RouteErrorsDirectoryInfo()
        {
            Path = output_path,
            FileCount = GetDirectoryFileCountRecursiveOrZero(output_path),
        };
    }

    private RouteExceptionsRuleInfo? GetExceptionRuleInfoOrNull(RouteConfiguration route, string? rule_name, string output_path)
    {
        // The comparison ignores case, so "(NONE)" or "(None)" also disables the rule.
        if (string.IsNullOrEmpty(rule_name) || string.Equals(rule_name, "(none)", StringComparison.CurrentCultureIgnoreCase))
        {
            // Exception rule is disabled
            return null;
        }
            
        var rule = new RouteExceptionsRuleInfo()
        {
            Name = rule_name,
            OutputFolder = output_path,

            // Don't throw exceptions
            FileCount = GetDirectoryFileCountRecursiveOrZero(output_path),
        };

        return rule;
    }

    private int GetDirectoryFileCountRecursiveOrZero(string directory)
    {
        try
        {
            if (string.IsNullOrEmpty(directory))
            {
                return 0;
            }
                
            // Walks every subdirectory on each call, so the count covers nested files and the cost
            // grows with tree size.
            return Directory.EnumerateFiles(directory, "*.*", SearchOption.AllDirectories).Count();
        }
        catch
        {
            // Any failure, such as a missing folder or denied access, yields 0, so zero does not
            // distinguish an empty folder from an inaccessible one.
            return 0;
        }
    }

    private readonly IRouteImportFolderProvider _importFolderProvider;
    private readonly IRoutePathsProvider _routePathsProvider;
}
