using System.Collections.Generic;

namespace PriraTor.Server.Api.Contracts.Models;

/// <summary>
/// A route with its import folder and error folders; an exceptions rule is null when the route has none.
/// </summary>
public class RouteSummary
{
    public string Uid { get; set; }
    public string Name { get; set; }
    public bool Enabled { get; set; }
    public string ImportFolder { get; set; }
    public IList<ImportConnectorProfileDto> ImportConnectorProfiles { get; set; }
    public int PendingImportDocumentCount { get; set; }
    public RouteErrorsDirectoryInfo ErrorsDirectory { get; set; }
    public RouteExceptionsRuleInfo GenericExceptionsRule { get; set; }
    public RouteExceptionsRuleInfo KfiExceptionsRule { get; set; }
    public RouteExceptionsRuleInfo UploadExceptionsRule { get; set; }
}
