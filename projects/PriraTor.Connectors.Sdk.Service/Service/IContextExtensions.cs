/*
 * Extension methods keep the older logging calls working on IContext. The first two pass their
 * arguments unchanged to the IContextBaseExtensions methods of the same name, which accept it
 * because IContext derives from IContextBase.
 */
using System;
using Microsoft.Extensions.Logging;
using PriraTor.Connectors.Sdk.Core;
using LogLevel = PriraTor.Connectors.Sdk.Core.LogLevel;

namespace PriraTor.Connectors.Sdk.Service;

/// <summary>The older logging calls of a service context, forwarded to its Logger (through IContextBaseExtensions).</summary>
public static class IContextExtensions
{
    public static void LogDebugMessage(this IContext context, LogLevel log_level, string message, params object[] args)
    {
        IContextBaseExtensions.LogDebugMessage(context, log_level, message, args);
    }

    public static void LogException(this IContext context, LogLevel log_level, Exception ex, bool verbose = false)
    {
        IContextBaseExtensions.LogException(context, log_level, ex, verbose);
    }

    public static void LogDebug(this IContext context, string message)
    {
        // The null-conditional call makes this do nothing when the context has no logger, instead
        // of throwing.
        context.Logger?.LogDebug(message);
    }
}
