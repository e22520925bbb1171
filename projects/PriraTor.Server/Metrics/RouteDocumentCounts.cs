namespace PriraTor.Server.Metrics;

/// <summary>
/// The documents a route handled.
/// </summary>
public record RouteDocumentCounts(string Name, int ImportedDocumentCount, int MovedToErrorsFolderCount, IEnumerable<IRouteRuleMetrics> Rules) : IRouteMetrics;
