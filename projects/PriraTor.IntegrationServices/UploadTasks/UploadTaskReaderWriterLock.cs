namespace PriraTor.IntegrationServices.UploadTasks;

/// <summary>
/// A held lock of one upload task; disposing it releases the lock. An upgradeable read lock can
/// take the write lock for a while.
/// </summary>
internal sealed class UploadTaskReaderWriterLock : IDisposable
{
    private sealed class WriteLock(ReaderWriterLockSlim rw_lock) : IDisposable
    {
        public void Dispose() => rw_lock.ExitWriteLock();
    }

    private readonly ReaderWriterLockSlim _lock;
    private readonly LockTypes _lockType;
    private readonly Action _release;
    private bool _isDisposed;

    public UploadTaskReaderWriterLock(ReaderWriterLockSlim rw_lock, LockTypes lock_type, Action release)
    {
        _lock = rw_lock;
        _lockType = lock_type;
        _release = release;
    }

    /// <summary>
    /// Waits for the readers to leave; the write lock ends when the result is disposed.
    /// </summary>
    public IDisposable GetWriteLock(string owner_name)
    {
        _lock.EnterWriteLock();
        return new WriteLock(_lock);
    }

    public void Dispose()
    {
        if (_isDisposed)
        {
            return;
        }
        _isDisposed = true;

        switch (_lockType)
        {
            case LockTypes.Read:
                _lock.ExitReadLock();
                break;
            case LockTypes.UpgradeableRead:
                _lock.ExitUpgradeableReadLock();
                break;
            default:
                _lock.ExitWriteLock();
                break;
        }
        _release();
    }
}
