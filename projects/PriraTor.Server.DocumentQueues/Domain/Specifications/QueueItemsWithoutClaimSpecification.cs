/*
 * Selects the unclaimed items of one queue, loading their files and claims, oldest ModifiedTime
 * first, and capped at limit rows, so by default it returns only the single next item.
 */
using PriraTor.Server.DocumentQueues.Domain.Entities;

namespace PriraTor.Server.DocumentQueues.Domain.Specifications;

public class QueueItemsWithoutClaimSpecification : BaseSpecification<QueueItem>
{
    public QueueItemsWithoutClaimSpecification(Guid queue_id, int limit = 1)
        : base(item => item.QueueId == queue_id && !item.Claims.Any())
    {
        Includes.Add(item => item.Files);
        Includes.Add(item => item.Claims);
        ApplyOrderBy(item => item.ModifiedTime);
        ApplyPaging(0, limit);
    }
}
