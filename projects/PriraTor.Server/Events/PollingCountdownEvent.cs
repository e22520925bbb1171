/*
 * Routing event reporting how many seconds remain until the next poll.
 */
namespace PriraTor.Server.Events;

public class PollingCountdownEvent : IRoutingEvent
{
    public int SecondsRemaining { get; set; }
}
