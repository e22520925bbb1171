namespace Interop.DOCSObjectsV5
{
    /// <summary>
    /// How a column's lookup is shown.
    /// </summary>
    public enum LookupPresentationHints
    {
        LPH_Default
    }
}
