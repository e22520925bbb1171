namespace LUILib
{
    /// <summary>
    /// Coclass interface of DWSettingClass. The IID of IDWSetting is not in the tree, so it is declared without ComImport.
    /// </summary>
    public interface DWSetting : IDWSetting
    {
    }
}
