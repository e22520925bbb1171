namespace Interop.DOCSObjectsV6
{
    /// <summary>
    /// How a profile is saved.
    /// </summary>
    public enum ProfileSaveTypes
    {
        FS_RELEASE_AFTER_SAVE
    }
}
