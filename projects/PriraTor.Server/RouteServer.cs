using PriraTor.Server.Events;
using PriraTor.Server.Metrics;
using PriraTor.Server.Web;

namespace PriraTor.Server;

/// <summary>
/// The route server as its web front end controls it: started or stopped, each change told to the routing event
/// stream; terminating stops it and ends the program. The routing engine that imports and routes documents is in no
/// part, so the counts it reports stay at zero.
/// </summary>
public class RouteServer : IRouteServer, IRouteServerMetrics
{
    private readonly IRouteStore _routeStore;
    private readonly IRoutingEventPublisher _routingEvents;
    private readonly Action _terminate;

    public RouteServer(IRouteStore route_store, IRoutingEventPublisher routing_events, Action terminate)
    {
        _routeStore = route_store;
        _routingEvents = routing_events;
        _terminate = terminate;
    }

    public ServerStatus Status { get; private set; } = ServerStatus.Stopped;

    public DateTime StartedAt { get; private set; }

    public IEnumerable<IRouteMetrics> Routes => _routeStore.Routes.Select(route =>
        new RouteDocumentCounts(route.Name, 0, 0, route.RoutingRules.Select(rule => new RuleDocumentCounts(rule.Name, 0)).ToArray()));

    public void Start()
    {
        lock (this)
        {
            if (Status == ServerStatus.Started)
            {
                return;
            }

            Status = ServerStatus.Started;
            StartedAt = DateTime.Now;
        }

        _routingEvents.Publish(new StatusChangedEvent { StatusText = "Started" });
    }

    public void Stop()
    {
        lock (this)
        {
            if (Status == ServerStatus.Stopped)
            {
                return;
            }

            Status = ServerStatus.Stopped;
        }

        _routingEvents.Publish(new StatusChangedEvent { StatusText = "Stopped" });
    }

    public void Terminate()
    {
        Stop();
        _terminate();
    }
}
