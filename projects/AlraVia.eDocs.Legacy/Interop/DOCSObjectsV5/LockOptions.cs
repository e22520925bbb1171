namespace Interop.DOCSObjectsV5
{
    /// <summary>
    /// How a version is locked for edit.
    /// </summary>
    public enum LockOptions
    {
        LV_DefaultOptions
    }
}
