namespace PriraTor.Server.Metrics;

/// <summary>
/// The documents one route imported, moved to its errors folder and, rule by rule, sent on.
/// </summary>
public interface IRouteMetrics
{
    string Name { get; }

    int ImportedDocumentCount { get; }

    int MovedToErrorsFolderCount { get; }

    IEnumerable<IRouteRuleMetrics> Rules { get; }
}
