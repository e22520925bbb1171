namespace Interop.DOCSObjectsV6
{
    /// <summary>
    /// What the document search dialog lets the user select.
    /// </summary>
    public enum CompoundSelectionTypes
    {
        CS_DEFAULT_MODE = 1,
        CS_LOCATIONS_1 = 2
    }
}
