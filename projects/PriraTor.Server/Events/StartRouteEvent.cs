/*
 * Routing event marking the start of processing for a named route.
 */
namespace PriraTor.Server.Events;

public class StartRouteEvent : IRoutingEvent
{
    public required string RouteName { get; init; }
}
