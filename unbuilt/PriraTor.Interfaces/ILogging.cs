/*
 * COM-visible logging callbacks for plugins: messages tagged with a PluginDebugLevel, and separate
 * user-facing error messages.
 */
using System;

namespace PriraTor.Interfaces
{
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("EA1D9E95-BBF4-4bcd-9D42-F84207960426")]
    public interface ILogging
    {
        void LogPluginMessage( string log_message, PluginDebugLevel log_level );

        void LogUserErrorMessage( string error_message );


    }
}
