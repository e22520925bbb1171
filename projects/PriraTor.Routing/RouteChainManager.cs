namespace PriraTor.Routing;

/// <summary>
/// The cascade chain of the route server: the uids of the chained routes, primary route first. Each
/// route hands its work on to the next one.
/// </summary>
public class RouteChainManager
{
    private volatile RouteUid[] _current;

    public RouteChainManager(IEnumerable<RouteUid> current)
    {
        Current = current;
    }

    public IEnumerable<RouteUid> Current
    {
        get => _current;
        set => _current = value?.ToArray() ?? [];
    }
}
