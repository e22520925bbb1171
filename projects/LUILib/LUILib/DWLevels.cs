using System.Runtime.InteropServices;

namespace LUILib
{
    /// <summary>
    /// Coclass interface: creating it creates DWLevelsClass; its GUID is that of IDWLevels.
    /// It also declares the properties the DAS client (034) reads that IDWLevels lacks.
    /// </summary>
    [ComImport]
    [Guid("BF1ABB4B-B132-4D1C-803A-7A3C986DA57F")]
    [CoClass(typeof(DWLevelsClass))]
    public interface DWLevels : IDWLevels
    {
        int Count { get; }

        DWLevel this[int Index] { get; }
    }
}
