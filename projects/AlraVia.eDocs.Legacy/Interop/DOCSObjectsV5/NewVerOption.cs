namespace Interop.DOCSObjectsV5
{
    /// <summary>
    /// How a new version is made from a file.
    /// </summary>
    public enum NewVerOption
    {
        NV_ImportCopy = 1,
        NV_ShowProfileForm = 2
    }
}
