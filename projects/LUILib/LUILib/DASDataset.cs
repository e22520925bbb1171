using System.Runtime.InteropServices;

namespace LUILib
{
    /// <summary>
    /// Coclass interface: creating it creates DASDatasetClass; its GUID is that of IDASDataset.
    /// </summary>
    [ComImport]
    [Guid("85EDD5A1-DFEE-41E3-90B4-10CC00482866")]
    [CoClass(typeof(DASDatasetClass))]
    public interface DASDataset : IDASDataset
    {
    }
}
