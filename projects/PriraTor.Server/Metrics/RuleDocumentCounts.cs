namespace PriraTor.Server.Metrics;

/// <summary>
/// The documents a rule of a route sent on.
/// </summary>
public record RuleDocumentCounts(string Name, int OutputDocumentCount) : IRouteRuleMetrics;
