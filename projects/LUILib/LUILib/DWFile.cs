namespace LUILib
{
    /// <summary>
    /// Coclass interface of DWFileClass. The IID of IDWFile is not in the tree, so it is declared without ComImport.
    /// </summary>
    public interface DWFile : IDWFile
    {
    }
}
