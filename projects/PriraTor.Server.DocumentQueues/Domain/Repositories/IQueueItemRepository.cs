/*
 * Persistence contract for queue items: async add, lookups by item id or claim id, listing by
 * queue or by specification, and synchronous Update and Remove.
 */
using PriraTor.Server.DocumentQueues.Domain.Entities;
using PriraTor.Server.DocumentQueues.Domain.Specifications;

namespace PriraTor.Server.DocumentQueues.Domain.Repositories;

public interface IQueueItemRepository
{
    Task AddAsync(QueueItem item);
    Task<QueueItem> FindByIdAsync(Guid id);
    Task<QueueItem> FindByClaimIdAsync(Guid claim_id);
    Task<IEnumerable<QueueItem>> ListByQueueIdAsync(Guid queue_id);
    Task<IEnumerable<QueueItem>> ListAsync(ISpecification<QueueItem> spec);
    void Update(QueueItem item);
    void Remove(QueueItem item);
}
