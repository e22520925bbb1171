using System;

namespace PriraTor.Connectors.Sdk.Core;

/// <summary>Logger of the older generation (LogLevel based); the client IContext is one.</summary>
public interface ILogger
{
    void LogDebugMessage(LogLevel log_level, string message, params object[] args);

    void LogException(LogLevel log_level, Exception ex, bool log_inner_exceptions = false);
}
