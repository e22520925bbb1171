using System.Runtime.InteropServices;

namespace Omnipage16
{
    /// <summary>
    /// Coclass interface: creating it creates ProcShellClass; its GUID is that of IProcessShell.
    /// </summary>
    [ComImport]
    [Guid("6C90F091-D7FD-4730-B784-CDD71BB4769A")]
    [CoClass(typeof(ProcShellClass))]
    public interface ProcShell : IProcessShell
    {
    }
}
