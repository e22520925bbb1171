/*
 * Routing event carrying schedule description text and whether scheduling is used.
 */
namespace PriraTor.Server.Events;

public class ScheduleInfoChangedEvent : IRoutingEvent
{
    public required string Text { get; init; }
    public required bool UsesScheduling { get; init; }
}
