namespace PriraTor.Server.Events;

public class StatusChangedEvent : IRoutingEvent
{
    /// <summary>
    /// Status text shown to clients.
    /// </summary>
    public required string StatusText { get; init; }
}
