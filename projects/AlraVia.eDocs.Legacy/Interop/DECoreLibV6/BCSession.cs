using System.Runtime.InteropServices;

namespace Interop.DECoreLibV6
{
    /// <summary>
    /// The DM client's session object; the IID is its default interface's.
    /// </summary>
    [ComImport, Guid("B17A2F99-14C9-4130-B5F9-205567CAB9C4"), CoClass(typeof(BCSessionClass))]
    public interface BCSession : IBCSession2
    {
        void LogonEx();
    }
}
