namespace LUILib
{
    /// <summary>
    /// The rendering status DWRenderingStatuses.Add takes. Its class, IID and members are not in the tree and nothing
    /// reads it, so it is declared without ComImport or members.
    /// </summary>
    public interface DWRenderingStatus
    {
    }
}
