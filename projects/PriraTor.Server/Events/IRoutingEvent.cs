namespace PriraTor.Server.Events;

/// <summary>
/// Something the route server reports while it runs; the event stream sends it to clients under its type name.
/// </summary>
public interface IRoutingEvent
{
}
