namespace Interop.DOCSObjectsV5
{
    /// <summary>
    /// How a version is unlocked.
    /// </summary>
    public enum UnlockOptions
    {
        LK_DefaultOptions
    }
}
