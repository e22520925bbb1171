using System.Runtime.InteropServices;

namespace LUILib
{
    /// <summary>
    /// Coclass interface: creating it creates DASSessionClass; its GUID is that of IDASSession.
    /// It also declares the properties the DAS client (034) reads that IDASSession lacks.
    /// </summary>
    [ComImport]
    [Guid("6F66C6C2-ED9A-4BCD-9C0D-E8774767FB82")]
    [CoClass(typeof(DASSessionClass))]
    public interface DASSession : IDASSession, _IDASSessionEvents_Event
    {
        int UserID { get; }

        string User { get; }

        DASServer Server { get; }
    }
}
