namespace LUILib
{
    /// <summary>
    /// The default interface of DWClassClass. Its IID is not in the tree, so it is declared without ComImport, and its
    /// members are not either: the DAS client (034) reads a class through DWClass.
    /// </summary>
    public interface IDWClass
    {
    }
}
