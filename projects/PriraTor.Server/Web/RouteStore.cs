using PriraTor.Configuration.Models;
using PriraTor.Routing;
using PriraTor.Server.Events;

namespace PriraTor.Server.Web;

/// <summary>
/// The routes of the settings file. Update and SetPrimaryRoute stage a change; SaveChanges puts the staged routes in
/// place of the stored ones, writes the settings file and tells the routing event stream of each route it enabled
/// or disabled.
/// </summary>
public class RouteStore : IRouteStore
{
    private readonly SettingsFile _settingsFile;
    private readonly IRoutingEventPublisher _routingEvents;
    private readonly Dictionary<RouteUid, RouteConfiguration> _staged = new();
    private NamedObjectReference<RouteConfiguration> _stagedPrimaryRoute;

    public RouteStore(SettingsFile settings_file, IRoutingEventPublisher routing_events)
    {
        _settingsFile = settings_file;
        _routingEvents = routing_events;
    }

    public IEnumerable<RouteConfiguration> Routes
    {
        get
        {
            lock (_settingsFile)
            {
                return _settingsFile.Configuration.Routes.ToArray();
            }
        }
    }

    public RouteConfiguration FindByUid(RouteUid uid) => Routes.FirstOrDefault(route => new RouteUid(route.Meta.Uid) == uid);

    public void Update(RouteConfiguration route)
    {
        lock (_settingsFile)
        {
            _staged[route.Meta.Uid] = route;
        }
    }

    public void SetPrimaryRoute(RouteConfiguration route = null)
    {
        lock (_settingsFile)
        {
            _stagedPrimaryRoute = route is null
                ? NamedObjectReference<RouteConfiguration>.EmptyReference
                : new NamedObjectReference<RouteConfiguration> { Name = route.Name, Uid = route.Meta.Uid };
        }
    }

    public void SaveChanges()
    {
        var switched = new List<RouteConfiguration>();
        lock (_settingsFile)
        {
            var routes = _settingsFile.Configuration.Routes;
            foreach (var route in _staged.Values)
            {
                var index = routes.FindIndex(stored => new RouteUid(stored.Meta.Uid) == route.Meta.Uid);
                if (routes[index].Enabled != route.Enabled)
                {
                    switched.Add(route);
                }

                routes[index] = route;
            }

            if (_stagedPrimaryRoute is not null)
            {
                _settingsFile.Configuration.InitialServiceRoute = _stagedPrimaryRoute;
            }

            _staged.Clear();
            _stagedPrimaryRoute = null;
            _settingsFile.Save();
        }

        foreach (var route in switched)
        {
            _routingEvents.Publish(new StatusChangedEvent { StatusText = $"Route '{route.Name}' {(route.Enabled ? "enabled" : "disabled")}" });
        }
    }

    /// <summary>
    /// The cascade chain the settings hold: the primary route, then each route's cascaded route in turn.
    /// </summary>
    public IEnumerable<RouteUid> CascadeChain()
    {
        var chain = new List<RouteUid>();
        var uid = _settingsFile.Configuration.InitialServiceRoute.Uid;
        while (!string.IsNullOrEmpty(uid) && !chain.Contains(uid) && FindByUid(uid) is { } route)
        {
            chain.Add(uid);
            uid = route.CascadedRoute.Uid;
        }

        return chain;
    }
}
