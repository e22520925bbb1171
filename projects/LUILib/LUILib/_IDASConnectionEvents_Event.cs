using System.Runtime.InteropServices;

namespace LUILib
{
    /// <summary>
    /// The events of the _IDASConnectionEvents source interface; DASConnectionClass declares none and no caller handles them.
    /// </summary>
    [ComVisible(false)]
    public interface _IDASConnectionEvents_Event
    {
    }
}
