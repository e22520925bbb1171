using System;

namespace PriraTor.Connectors.Sdk.Core;

/// <summary>An IContextBase seen as the older ILogger (for a context that is not one itself).</summary>
public sealed class ContextLogger : ILogger
{
    readonly IContextBase _context;

    public ContextLogger(IContextBase context)
    {
        _context = context;
    }

    public void LogDebugMessage(LogLevel log_level, string message, params object[] args)
    {
        _context.LogDebugMessage(log_level, message, args);
    }

    public void LogException(LogLevel log_level, Exception ex, bool log_inner_exceptions = false)
    {
        _context.LogException(log_level, ex, log_inner_exceptions);
    }
}
