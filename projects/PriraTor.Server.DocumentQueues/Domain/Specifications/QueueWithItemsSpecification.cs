/*
 * Fetches one queue by id; the dotted include loads its Items and each item's Files.
 */
using PriraTor.Server.DocumentQueues.Domain.Entities;

namespace PriraTor.Server.DocumentQueues.Domain.Specifications;

public class QueueWithItemsSpecification : BaseSpecification<Queue>
{
    public QueueWithItemsSpecification(Guid id) : base(queue => queue.Id == id)
    {
        AddInclude("Items.Files");
    }
}
