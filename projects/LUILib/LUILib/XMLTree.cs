using System.Runtime.InteropServices;

namespace LUILib
{
    /// <summary>
    /// Coclass interface: creating it creates XMLTreeClass; its GUID is that of IXMLTree.
    /// </summary>
    [ComImport]
    [Guid("B308ACBD-CD95-4726-A209-CD25313BC9D8")]
    [CoClass(typeof(XMLTreeClass))]
    public interface XMLTree : IXMLTree
    {
    }
}
