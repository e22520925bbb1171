/*
 * Translates log levels in two steps: a plugin's PluginDebugLevel becomes the wire LogLevel, and
 * the wire LogLevel maps one to one onto Microsoft.Extensions.Logging.LogLevel. Example:
 * ErrorSevere becomes Error, which becomes the Microsoft Error level. Any PluginDebugLevel not
 * listed falls through to Information.
 */
using System;
using PriraTor.Interfaces;
using LogLevel = PriraTor.PluginHost.Shared.ApplicationServices.Contracts.LogLevel;

namespace PriraTor.PluginHost.Shared.ApplicationServices.Mappers;

public static class LogLevelMapper
{
    /// <summary>
    /// Each of the seven named wire values maps to the Microsoft level of the same name. Any other
    /// value, such as an integer cast to the enum, throws ArgumentOutOfRangeException.
    /// </summary>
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

    /// <summary>The level a plugin's message is logged at (the host side).</summary>
    public static LogLevel Map(PluginDebugLevel log_level) => log_level switch
    {
        PluginDebugLevel.TodoItem => LogLevel.Trace,
        PluginDebugLevel.ErrorSevere or PluginDebugLevel.Error => LogLevel.Error,
        PluginDebugLevel.WarnSevere or PluginDebugLevel.WarnNormal => LogLevel.Warning,
        PluginDebugLevel.InfoDetail => LogLevel.Debug,
        PluginDebugLevel.Alert => LogLevel.Critical,
        _ => LogLevel.Information
    };
}
