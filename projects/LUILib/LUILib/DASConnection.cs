using System.Runtime.InteropServices;

namespace LUILib
{
    /// <summary>
    /// Coclass interface: creating it creates DASConnectionClass; its GUID is that of IDASConnection.
    /// It also declares the properties the DAS client (034) reads that IDASConnection lacks.
    /// </summary>
    [ComImport]
    [Guid("933082AC-1FE0-4191-AF5E-1A8E424EB1F8")]
    [CoClass(typeof(DASConnectionClass))]
    public interface DASConnection : IDASConnection, _IDASConnectionEvents_Event
    {
        bool Asynchronous { set; }

        string Body { get; }
    }
}
