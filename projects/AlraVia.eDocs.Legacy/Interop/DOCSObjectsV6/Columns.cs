namespace Interop.DOCSObjectsV6
{
    /// <summary>
    /// A profile's columns.
    /// </summary>
    public interface Columns : IColumns
    {
    }
}
