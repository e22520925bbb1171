namespace Interop.DOCSObjectsV5
{
    /// <summary>
    /// The result of selecting a profile for edit.
    /// </summary>
    public enum DMSelectionCodes
    {
        DM_OK
    }
}
