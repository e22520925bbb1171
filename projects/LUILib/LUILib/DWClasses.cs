using System.Runtime.InteropServices;

namespace LUILib
{
    /// <summary>
    /// Coclass interface: creating it creates DWClassesClass; its GUID is that of IDWClasses. It is an IDASDataset too,
    /// as DWClassesClass is, and indexes its classes.
    /// </summary>
    [ComImport]
    [Guid("23D60D95-8E51-4D96-B5ED-D431E0E49C4B")]
    [CoClass(typeof(DWClassesClass))]
    public interface DWClasses : IDWClasses, IDASDataset
    {
        new DWClass this[int Index] { get; }
    }
}
