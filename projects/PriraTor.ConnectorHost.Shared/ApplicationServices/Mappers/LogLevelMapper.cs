/*
 * Converts log levels between the wire contract and Microsoft.Extensions.Logging. The first Map
 * names each of the seven levels and throws ArgumentOutOfRangeException for any other number. The
 * reverse Map casts through int, which works because both enums number Trace as 0 through None as
 * 6, so Warning (3) stays 3; an unknown number passes through the cast unchecked.
 */
using System;
using LogLevel = PriraTor.ConnectorHost.Shared.ApplicationServices.Contracts.LogLevel;

namespace PriraTor.ConnectorHost.Shared.ApplicationServices.Mappers;

public static class LogLevelMapper
{
    public static Microsoft.Extensions.Logging.LogLevel Map(LogLevel log_level) => log_level switch
    {
        LogLevel.Trace => Microsoft.Extensions.Logging.LogLevel.Trace,
        LogLevel.Debug => Microsoft.Extensions.Logging.LogLevel.Debug,
        LogLevel.Information => Microsoft.Extensions.Logging.LogLevel.Information,
        LogLevel.Warning => Microsoft.Extensions.Logging.LogLevel.Warning,
        LogLevel.Error => Microsoft.Extensions.Logging.LogLevel.Error,
        LogLevel.Critical => Microsoft.Extensions.Logging.LogLevel.Critical,
        LogLevel.None => Microsoft.Extensions.Logging.LogLevel.None,
        _ => throw new ArgumentOutOfRangeException(nameof(log_level), log_level, null)
    };

    /// <summary>The contract's level of the same value (the host side).</summary>
    public static LogLevel Map(Microsoft.Extensions.Logging.LogLevel log_level) => (LogLevel)(int)log_level;
}
