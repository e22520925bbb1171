/*
 * Routing event marking the start of the batch identified by BatchId.
 */
namespace PriraTor.Server.Events;

public class StartBatchEvent : IRoutingEvent
{
    public required Guid BatchId { get; init; }
}
