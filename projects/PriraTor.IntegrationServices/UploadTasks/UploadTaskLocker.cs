/*
 * Keeps one ReaderWriterLockSlim per upload task id in a dictionary, using a monitor on that
 * dictionary only for bookkeeping and never while waiting for a task's lock. A caller adds itself
 * to the entry's user count before it waits. It leaves the count when the wait fails or when the
 * returned holder is disposed. The entry is removed and its lock disposed when the count reaches
 * zero.
 */
namespace PriraTor.IntegrationServices.UploadTasks;

/// <summary>
/// One reader/writer lock per upload task, kept while anyone holds or waits for it. A lock is
/// released on the thread that took it.
/// </summary>
internal sealed class UploadTaskLocker : IDisposable
{
    private sealed class Entry
    {
        public readonly ReaderWriterLockSlim Lock = new(LockRecursionPolicy.NoRecursion);
        /// <summary>
        /// Counts the callers that hold or are waiting for this lock; it changes only inside the
        /// monitor on _locks.
        /// </summary>
        public int Users;
    }

    private readonly ILogger _logger;
    private readonly LogLevel _logLevel;
    private readonly Dictionary<long, Entry> _locks = new();

    public UploadTaskLocker(ILogger logger, LogLevel log_level)
    {
        _logger = logger;
        _logLevel = log_level;
    }

    /// <summary>
    /// Gives up at once when the lock is held in a conflicting mode.
    /// </summary>
    public bool TryGetLock(long task_id, LockTypes lock_type, string owner_name, out UploadTaskReaderWriterLock lock_holder)
    {
        return TryGetLock(task_id, lock_type, TimeSpan.Zero, owner_name, out lock_holder);
    }

    public bool TryGetLock(long task_id, LockTypes lock_type, TimeSpan timeout, string owner_name, out UploadTaskReaderWriterLock lock_holder)
    {
        Entry entry;
        lock (_locks)
        {
            if (!_locks.TryGetValue(task_id, out entry))
            {
                _locks.Add(task_id, entry = new Entry());
            }
            // The count goes up before the wait outside the monitor, so another caller's Release
            // cannot remove and dispose this entry while this caller still waits on it.
            entry.Users++;
        }

        // Any lock type other than Read and UpgradeableRead takes the write lock, and a zero
        // timeout tries once without waiting.
        var acquired = lock_type switch
        {
            LockTypes.Read => entry.Lock.TryEnterReadLock(timeout),
            LockTypes.UpgradeableRead => entry.Lock.TryEnterUpgradeableReadLock(timeout),
            _ => entry.Lock.TryEnterWriteLock(timeout)
        };
        _logger.Log(_logLevel, "{Owner} {Result} {LockType} lock of upload task {TaskId}", owner_name, acquired ? "took" : "could not take", lock_type, task_id);

        if (!acquired)
        {
            // Undoes the count from the start of the call; with two users where this one fails,
            // the count goes from 2 to 1 and the entry stays for the holder.
            Release(task_id, entry);
            lock_holder = null;
            return false;
        }

        // Disposing the holder exits the lock and then runs this callback, which drops the count.
        lock_holder = new UploadTaskReaderWriterLock(entry.Lock, lock_type, () => Release(task_id, entry));
        return true;
    }

    private void Release(long task_id, Entry entry)
    {
        lock (_locks)
        {
            // Only the last user removes the entry, so a later caller for the same task gets a
            // fresh Entry.
            if (--entry.Users == 0)
            {
                _locks.Remove(task_id);
                entry.Lock.Dispose();
            }
        }
    }

    public void Dispose()
    {
        lock (_locks)
        {
            // Disposes every remaining lock, whatever its count, and empties the map.
            foreach (var entry in _locks.Values)
            {
                entry.Lock.Dispose();
            }
            _locks.Clear();
        }
    }
}
