using System.Runtime.InteropServices;

namespace LUILib
{
    /// <summary>
    /// The events of the _IDASSessionEvents source interface; DASSessionClass declares none and no caller handles them.
    /// </summary>
    [ComVisible(false)]
    public interface _IDASSessionEvents_Event
    {
    }
}
