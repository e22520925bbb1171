/*
 * Routing event marking the end of the batch identified by BatchId.
 */
namespace PriraTor.Server.Events;

public class FinishBatchEvent : IRoutingEvent
{
    public required Guid BatchId { get; init; }
}
