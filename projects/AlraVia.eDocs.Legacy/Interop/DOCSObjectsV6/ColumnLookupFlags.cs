namespace Interop.DOCSObjectsV6
{
    /// <summary>
    /// How a column's lookup is run.
    /// </summary>
    public enum ColumnLookupFlags
    {
        COI_LOOKUP_CAN_TYPE
    }
}
