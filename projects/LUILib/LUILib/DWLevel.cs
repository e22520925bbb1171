using System.Runtime.InteropServices;

namespace LUILib
{
    /// <summary>
    /// Coclass interface: creating it creates DWLevelClass; its GUID is that of IDWLevel.
    /// It also declares the properties the DAS client (034) reads that IDWLevel lacks.
    /// </summary>
    [ComImport]
    [Guid("4807A43B-005B-45A0-AE71-ABF755074057")]
    [CoClass(typeof(DWLevelClass))]
    public interface DWLevel : IDWLevel
    {
        int SubLevelCount { get; }

        DASRecord Fields { get; }

        DWView View { get; }

        int LevelID { get; }
    }
}
