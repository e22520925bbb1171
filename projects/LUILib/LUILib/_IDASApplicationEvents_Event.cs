using System.Runtime.InteropServices;

namespace LUILib
{
    /// <summary>
    /// The events of the _IDASApplicationEvents source interface; DASApplicationClass declares none and no caller handles them.
    /// </summary>
    [ComVisible(false)]
    public interface _IDASApplicationEvents_Event
    {
    }
}
