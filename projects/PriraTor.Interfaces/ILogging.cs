using System;
using System.Linq;
using System.Runtime.InteropServices;

namespace PriraTor.Interfaces
{
    /// <summary>
    /// The ILogging Interface allows the system to to receive log messages from the DLLs
    /// </summary>
    
    [Guid("D70D0626-BC71-47cc-9B8A-8B67F59C84C5"), ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ILogging
    {
        void LogPluginMessage(string log_message, PluginDebugLevel log_level);

        /// <summary>
        /// Kept apart from LogPluginMessage for errors meant for the user.
        /// </summary>
        void LogUserErrorMessage(string error_message);
    }
}
