using System.Runtime.InteropServices;

namespace Omnipage16
{
    /// <summary>
    /// Coclass interface: creating it creates ProcObjClass; its GUID is that of IProcessWF.
    /// </summary>
    [ComImport]
    [Guid("910C5362-2A7B-413E-874E-0B282DECFCEB")]
    [CoClass(typeof(ProcObjClass))]
    public interface ProcObj : IProcessWF, _DOPProgress_Event
    {
    }
}
