/*
 * Models one queue item with its files and claims. A claim is an exclusive hold: Claim refuses
 * while any claim exists, and Release removes a claim by its id and stamps ModifiedTime with the
 * local clock. Unclaimed items are fetched oldest ModifiedTime first, so a released item moves
 * behind items that have not been modified since before its release.
 */
using PriraTor.Server.DocumentQueues.Domain.Common;

namespace PriraTor.Server.DocumentQueues.Domain.Entities;

public class QueueItem : AggregateRoot
{
    public Guid QueueId { get; private set; }
    public Queue Queue { get; private set; }
    public DateTime CreatedTime { get; private set; }
    public DateTime ModifiedTime { get; private set; }
    public string Subject { get; private set; }
    public ICollection<QueueItemFile> Files { get; private set; }
    public ICollection<QueueItemClaim> Claims { get; private set; }

    private QueueItem()
    {
        
    }
    
    public QueueItemClaim Claim()
    {
        // Only one claim may exist at a time, so a second Claim before a Release throws.
        if (Claims.Any()) throw new InvalidOperationException("Already claimed.");

        var claim = QueueItemClaim.CreateNew(Id);
        Claims.Add(claim);
        return claim;
    }

    public bool HasClaim(Guid claim_id)
    {
        // Returns false instead of throwing when Claims was not loaded.
        return Claims?.Any(c => c.Id == claim_id) ?? false;
    }

    public void Release(Guid claim_id)
    {
        var claim = Claims?.FirstOrDefault(c => c.Id == claim_id);
        // Throws both when the id is unknown and when Claims was never loaded.
        if (claim is null) throw new InvalidOperationException("Could not find claim.");


        ModifiedTime = DateTime.Now;
        Claims.Remove(claim);
    }

    public QueueItemFile AddFile(string file_name, long size)
    {
        var file = QueueItemFile.CreateNew(Id, file_name, size);
        Files.Add(file);
        return file;
    }

    public QueueItemFile? GetFileById(Guid id)
    {
        return Files.FirstOrDefault(file => file.Id == id);
    }

    public static QueueItem CreateNew(Guid queue_id, string subject)
    {
        var created_time = DateTime.Now;
        return new QueueItem
        {
            Id = Guid.NewGuid(),
            QueueId = queue_id,
            CreatedTime = created_time,
            ModifiedTime = created_time,
            Subject = subject,
            Files = [],
        };
    }
}
