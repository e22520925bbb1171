/*
 * Claim record linked to one queue item by id, created with a fresh Guid and matching local
 * creation and modification times.
 */
using PriraTor.Server.DocumentQueues.Domain.Common;

namespace PriraTor.Server.DocumentQueues.Domain.Entities;

public class QueueItemClaim : Entity
{
    public Guid QueueItemId { get; private set; }
    public QueueItem QueueItem { get; private set; }
    public DateTime CreatedTime { get; private set; }
    public DateTime ModifiedTime { get; private set; }

    public static QueueItemClaim CreateNew(Guid queue_item_id)
    {
        // Both timestamps come from a single DateTime.Now read, so they are exactly equal.
        var created_time = DateTime.Now;
        return new QueueItemClaim
        {
            Id = Guid.NewGuid(),
            QueueItemId = queue_item_id,
            CreatedTime = created_time,
            ModifiedTime = created_time,
        };
    }
}
