namespace LUILib
{
    /// <summary>
    /// Coclass interface of DWClassClass, with the properties the DAS client (034) reads. The IID of IDWClass is not in
    /// the tree, so it is declared without ComImport.
    /// </summary>
    public interface DWClass : IDWClass
    {
        int ClassID { get; }

        int TypeID { get; }

        string Name { get; }

        string Abbrev { get; }
    }
}
