/*
 * Stages and loads queue items in the shared EF Core context. AddAsync rejects an item without an
 * id, without a queue id or whose queue does not exist. The finders load Files and Claims eagerly
 * and return null when nothing matches. No method here saves, so callers must save the context for
 * changes to persist.
 */
using Microsoft.EntityFrameworkCore;

using PriraTor.Server.DocumentQueues.Domain.Entities;
using PriraTor.Server.DocumentQueues.Domain.Repositories;
using PriraTor.Server.DocumentQueues.Domain.Specifications;


namespace PriraTor.Server.DocumentQueues.Persistence.Repositories;

public class QueueItemRepository : IQueueItemRepository
{
    private readonly QueuesDbContext _dbContext;

    public QueueItemRepository(QueuesDbContext db_context)
    {
        _dbContext = db_context;
    }

    public async Task AddAsync(QueueItem document)
    {
        // Both empty-Guid checks run before the queue lookup, so an item lacking either id fails
        // without any database query.
        if (document.Id == Guid.Empty)
        {
            throw new InvalidOperationException("Id is required");
        }

        if (document.QueueId == Guid.Empty)
        {
            throw new InvalidOperationException("QueueId is required");
        }

        // FindAsync also sees tracked queues, so a queue added earlier in this context but not yet
        // saved passes this check.
        var queue = await _dbContext.Queues.FindAsync(document.QueueId);

        if (queue == null)
        {
            throw new InvalidOperationException("Queue not found");
        }

        await _dbContext.Items.AddAsync(document);
    }

    public async Task<QueueItem> FindByIdAsync(Guid id)
    {
        return await _dbContext.Items
            .Where(item => item.Id == id)
            .Include(item => item.Files)
            .Include(item => item.Claims)
            .FirstOrDefaultAsync();
    }

    public async Task<QueueItem> FindByClaimIdAsync(Guid claim_id)
    {
        return await _dbContext.Items
            .Where(item => item.Claims.Any(claim => claim.Id == claim_id))
            .Include(item => item.Files)
            .Include(item => item.Claims)
            .FirstOrDefaultAsync();
    }

    public async Task<IEnumerable<QueueItem>> ListByQueueIdAsync(Guid queue_id)
    {
        // Items come back untracked, so edits to them persist only after passing them to Update;
        // Claims are not loaded here.
        return await _dbContext.Items
            .AsNoTracking()
            .Where(item => item.QueueId == queue_id)
            .Include(item => item.Files)
            .ToListAsync();
    }

    public async Task<IEnumerable<QueueItem>> ListAsync(ISpecification<QueueItem> specification)
    {
        return await SpecificationEvaluator<QueueItem>
            .GetQuery(_dbContext.Items.AsQueryable(), specification)
            .ToListAsync();
    }

    public void Remove(QueueItem document)
    {
        _dbContext.Items.Remove(document);
    }

    public void Update(QueueItem document)
    {
        _dbContext.Update(document);
    }
}
