/*
 * Empty subclass of Entity that marks Queue and QueueItem as aggregate roots.
 */
namespace PriraTor.Server.DocumentQueues.Domain.Common;

public abstract class AggregateRoot : Entity
{
}
