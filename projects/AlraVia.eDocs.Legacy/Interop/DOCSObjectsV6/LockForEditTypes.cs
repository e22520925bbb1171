namespace Interop.DOCSObjectsV6
{
    /// <summary>
    /// How a version is locked for edit or unlocked.
    /// </summary>
    public enum LockForEditTypes
    {
        LOCK_NOOPTIONS,
        UNLOCK_SAVE
    }
}
