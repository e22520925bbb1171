using System;

namespace PriraTor.Connectors.Google.Drive.Library
{
    /// <summary>
    /// Logs an given exception.
    /// </summary>
    /// <param name="log_level">The severity of the log.</param>
    /// <param name="ex">The exception being logged.</param>
    /// <param name="log_inner_exceptions">if set to <c>true</c> [log inner exceptions].</param>
    public delegate void DriveClientExceptionLogger(
        PriraTor.Connectors.Sdk.Core.LogLevel log_level,
        Exception ex,
        bool log_inner_exceptions = false);
}
