using System.Runtime.InteropServices;

namespace LUILib
{
    /// <summary>
    /// Coclass interface: creating it creates XMLTreesClass; its GUID is that of IXMLTrees.
    /// </summary>
    [ComImport]
    [Guid("16DBE9F7-5758-4797-BA28-9A7CE2415069")]
    [CoClass(typeof(XMLTreesClass))]
    public interface XMLTrees : IXMLTrees
    {
    }
}
