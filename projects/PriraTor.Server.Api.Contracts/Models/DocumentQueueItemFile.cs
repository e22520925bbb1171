/*
 * One file of a queue item: its id, the item it belongs to, its name and size.
 */
using System;

namespace PriraTor.Server.Api.Contracts.Models;

public class DocumentQueueItemFile
{
    public Guid Id { get; set; }
    public Guid QueueItemId { get; set; }
    public DateTime CreatedTime { get; set; }
    public DateTime ModifiedTime { get; set; }
    public string Name { get; set; }
    public long Size { get; set; }
}
