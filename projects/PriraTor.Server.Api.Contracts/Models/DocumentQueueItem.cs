/*
 * An item in a queue as the API returns it: its queue, times, subject and the list of its files.
 */
using System;
using System.Collections.Generic;

namespace PriraTor.Server.Api.Contracts.Models;

public class DocumentQueueItem
{
    public Guid Id { get; set; }
    public Guid QueueId { get; set; }
    public DateTime CreatedTime { get; set; }
    public DateTime ModifiedTime { get; set; }
    public string Subject { get; set; }
    public IList<DocumentQueueItemFile> Files { get; set; }

    /// <summary>
    /// The number of files.
    /// </summary>
    public int ItemCount { get; set; }
}
