/*
 * Holds a named queue with its creation and modification times. Names go through one validator
 * both in CreateNew and in Rename, and validation runs before any assignment, so a rejected name
 * leaves the object unchanged. Items is filled from outside this class, and ItemCount reads it.
 */
using PriraTor.Server.DocumentQueues.Domain.Common;

namespace PriraTor.Server.DocumentQueues.Domain.Entities;

public class Queue : AggregateRoot
{
    public string Name { get; private set; }
    public DateTime CreatedTime { get; private set; }
    public DateTime ModifiedTime { get; private set; }
    /// <summary>
    /// Reports 0 when Items was never loaded, and not only when the queue is empty.
    /// </summary>
    public int ItemCount => Items?.Count ?? 0;
    internal ICollection<QueueItem> Items { get; private set; }

    private Queue()
    {
        
    }
    
    public Queue(Guid id, DateTime created_time, DateTime modified_time, string name)
    {
        Id = id;
        CreatedTime = created_time;
        ModifiedTime = modified_time;
        Name = name;
    }

    public void Rename(string name)
    {
        ValidateName(name); 

        Name = name;
        ModifiedTime = DateTime.Now;
    }

    public static Queue CreateNew(string name, DateTime created_time)
    {
        ValidateName(name);

        return new Queue(Guid.NewGuid(), created_time, created_time, name);
    }

    private static void ValidateName(string name)
    {
        if (string.IsNullOrEmpty(name)) throw new ArgumentException("Name cannot be null or empty.");

        if (name.Length > 255) throw new ArgumentException("Name must not exceed 255 characters in length.");
    }
}
