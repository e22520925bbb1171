/*
 * Persistence contract for queues; FindOneAsync takes a specification, such as
 * QueueWithItemsSpecification, to fetch one queue with chosen related data.
 */
using PriraTor.Server.DocumentQueues.Domain.Entities;
using PriraTor.Server.DocumentQueues.Domain.Specifications;

namespace PriraTor.Server.DocumentQueues.Domain.Repositories;

public interface IQueueRepository
{
    Task AddAsync(Queue queue);
    Task<Queue> FindByIdAsync(Guid id);
    Task<Queue> FindOneAsync(ISpecification<Queue> spec);
    Task<IEnumerable<Queue>> ListAllAsync();
    void Update(Queue queue);
    void Remove(Queue queue);
}
