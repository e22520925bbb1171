/*
 * Stages and loads queues in the shared EF Core context, and requires an id and a non-empty name
 * before adding a queue. Lookups by id include the queue's items, and specification queries go
 * through ApplySpecification. Nothing here saves, so callers must save the context for changes to
 * persist.
 */
using Microsoft.EntityFrameworkCore;

using PriraTor.Server.DocumentQueues.Domain.Entities;
using PriraTor.Server.DocumentQueues.Domain.Repositories;
using PriraTor.Server.DocumentQueues.Domain.Specifications;


namespace PriraTor.Server.DocumentQueues.Persistence.Repositories;

public class QueueRepository : IQueueRepository
{
    private readonly QueuesDbContext _dbContext;

    public QueueRepository(QueuesDbContext db_context)
    {
        _dbContext = db_context;
    }

    public async Task AddAsync(Queue queue)
    {
        if (queue.Id == Guid.Empty)
        {
            throw new InvalidOperationException("Id is required");
        }

        // IsNullOrEmpty lets a whitespace-only name through.
        if (String.IsNullOrEmpty(queue.Name))
        {
            throw new InvalidOperationException("Name is required");
        }

        await _dbContext.Queues.AddAsync(queue);
    }

    public void Remove(Queue queue)
    {
        _dbContext.Queues.Remove(queue);
    }

    public async Task<Queue> FindByIdAsync(Guid id)
    {
        // SingleAsync throws when no queue has this id, whereas FindOneAsync returns null when
        // nothing matches.
        return await _dbContext.Queues
            .Include(item => item.Items)
            .SingleAsync(item => item.Id == id);
    }

    public async Task<Queue> FindOneAsync(ISpecification<Queue> spec)
    {
        return await ApplySpecification(spec).FirstOrDefaultAsync();
    }

    public async Task<IEnumerable<Queue>> ListAllAsync()
    {
        // Queues and their items come back untracked, so changes to them need Update before
        // saving.
        return await _dbContext.Queues
            .AsNoTracking()
            .Include(item => item.Items)
            .ToListAsync();
    }

    public void Update(Queue queue)
    {
        _dbContext.Queues.Update(queue);
    }

    private IQueryable<Queue> ApplySpecification(ISpecification<Queue> spec)
    {
        return SpecificationEvaluator<Queue>.GetQuery(_dbContext.Queues.AsQueryable(), spec);
    }
}
