namespace LUILib
{
    /// <summary>
    /// The default interface of DWFileClass. Its IID and members are not in the tree and nothing calls it, so it is
    /// declared without ComImport or members.
    /// </summary>
    public interface IDWFile
    {
    }
}
