namespace PriraTor.Server.Metrics;

/// <summary>
/// What the route server has done since it started, route by route.
/// </summary>
public interface IRouteServerMetrics
{
    DateTime StartedAt { get; }

    IEnumerable<IRouteMetrics> Routes { get; }
}
