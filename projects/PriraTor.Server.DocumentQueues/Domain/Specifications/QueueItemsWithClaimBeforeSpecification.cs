using PriraTor.Server.DocumentQueues.Domain.Entities;

namespace PriraTor.Server.DocumentQueues.Domain.Specifications;

public class QueueItemsWithClaimBeforeSpecification : BaseSpecification<QueueItem>
{
    /// <summary>
    /// Lists the items holding a claim made before the given time, with their files and claims.
    /// </summary>
    public QueueItemsWithClaimBeforeSpecification(DateTime claimed_before)
        : base(item => item.Claims.Any(claim => claim.CreatedTime < claimed_before))
    {
        Includes.Add(item => item.Files);
        Includes.Add(item => item.Claims);
    }
}
