/*
 * Describes a file attached to a queue item: the name it came with, its size, and a separate
 * StoreFileName built from the file's new Guid rather than from the given name.
 */
using PriraTor.Server.DocumentQueues.Domain.Common;

namespace PriraTor.Server.DocumentQueues.Domain.Entities;

public class QueueItemFile : Entity
{
    public Guid QueueItemId { get; private set; }
    public QueueItem QueueItem { get; private set; }
    public DateTime CreatedTime { get; private set; }
    public DateTime ModifiedTime { get; private set; }
    public string FileName { get; private set; }
    public string StoreFileName { get; private set; }
    public long Size { get; private set; }

    private QueueItemFile()
    {
        
    }

    public static QueueItemFile CreateNew(Guid queue_item_id, string file_name, long size)
    {
        var new_id = Guid.NewGuid();
        var created_time = DateTime.Now;
        // Path.GetExtension keeps only the suffix after the last dot, so "a.tar.gz" gives ".gz"
        // and a name without a dot gives no suffix; it follows the Guid in StoreFileName, and the
        // whole name is upper-cased, e.g. "{GUID}.GZ".
        var extension = Path.GetExtension(file_name);

        return new QueueItemFile
        {
            Id = new_id,
            QueueItemId = queue_item_id,
            CreatedTime = created_time,
            ModifiedTime = created_time,
            FileName = file_name,
            StoreFileName = (new_id + extension).ToUpperInvariant(),
            Size = size,
        };
    }
}
