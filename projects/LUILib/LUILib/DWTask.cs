using System.Runtime.InteropServices;

namespace LUILib
{
    /// <summary>
    /// Coclass interface: creating it creates DWTaskClass; its GUID is that of IDWTask.
    /// </summary>
    [ComImport]
    [Guid("6B8576CA-6588-4780-BF38-1AFCCAE342F6")]
    [CoClass(typeof(DWTaskClass))]
    public interface DWTask : IDWTask
    {
    }
}
