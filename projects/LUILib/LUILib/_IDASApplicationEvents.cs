namespace LUILib
{
    /// <summary>
    /// The source interface of DASApplicationClass, which _IDASApplicationEvents_SinkHelper implements. Its IID and
    /// events are not in the tree, so it is declared without ComImport or members.
    /// </summary>
    public interface _IDASApplicationEvents
    {
    }
}
