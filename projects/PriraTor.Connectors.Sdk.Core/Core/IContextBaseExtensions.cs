using System;
using System.Text;
using MelLogLevel = Microsoft.Extensions.Logging.LogLevel;

namespace PriraTor.Connectors.Sdk.Core;

/// <summary>The older LogLevel logging calls of a context, forwarded to its Logger.</summary>
public static class IContextBaseExtensions
{
    public static void LogDebugMessage(this IContextBase context, LogLevel log_level, string message, params object[] args)
    {
        // Only formats when arguments are given, so braces in a plain message stay literal.
        if (args != null && args.Length > 0)
        {
            message = string.Format(message, args);
        }
        Log(context, log_level, message, null);
    }

    public static void LogException(this IContextBase context, LogLevel log_level, Exception ex, bool log_inner_exceptions = false)
    {
        var message = new StringBuilder($"{ex.TargetSite} Exception: {ex.Message}");
        for (var inner = ex.InnerException; log_inner_exceptions && inner != null; inner = inner.InnerException)
        {
            message.Append(" -> InnerException: ").Append(inner.Message);
        }
        Log(context, log_level, message.ToString(), ex);
    }

    /// <summary>As LogException; logLogicalErrorAsError keeps the meaning its callers give it.</summary>
    public static void LogException(this IContextBase context, LogLevel log_level, Exception ex, bool logLogicalErrorAsError, bool log_inner_exceptions = false) =>
        LogException(context, log_level, ex, log_inner_exceptions);

    static void Log(IContextBase context, LogLevel log_level, string message, Exception ex)
    {
        // Trace..Fatal have the values of Trace..Critical; TODO is logged as information.
        var level = log_level > LogLevel.Fatal ? MelLogLevel.Information : (MelLogLevel)log_level;
        context.Logger?.Log(level, default, message, ex, (text, _) => text);
    }
}
