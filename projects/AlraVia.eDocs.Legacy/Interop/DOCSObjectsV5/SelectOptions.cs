namespace Interop.DOCSObjectsV5
{
    /// <summary>
    /// How a profile is selected for edit.
    /// </summary>
    public enum SelectOptions
    {
        SLCT_SaveOptions
    }
}
