namespace PriraTor.Server.Metrics;

/// <summary>
/// The documents one rule of a route sent on.
/// </summary>
public interface IRouteRuleMetrics
{
    string Name { get; }

    int OutputDocumentCount { get; }
}
