using System.Runtime.InteropServices;

namespace LUILib
{
    /// <summary>
    /// Coclass interface: creating it creates DASFieldClass; its GUID is that of IDASField.
    /// It also declares the properties the DAS client (034) reads that IDASField lacks.
    /// </summary>
    [ComImport]
    [Guid("4766DED5-7ECB-4597-8C78-7AC4DE918F03")]
    [CoClass(typeof(DASFieldClass))]
    public interface DASField : IDASField
    {
        DASFieldType Type { get; }

        DASFieldDef Definition { get; }

        object Value { get; }
    }
}
