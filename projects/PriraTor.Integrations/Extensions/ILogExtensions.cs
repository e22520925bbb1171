/*
 * Logs a swallowed exception at debug level, keeping the exception object attached to the log
 * entry.
 */
using System;

using Microsoft.Extensions.Logging;

namespace PriraTor.Integrations.Extensions
{
    internal static class ILogExtensions
    {
        public static void QuietError(this ILogger logger, Exception ex)
        {
            logger.LogDebug(ex, "(suppressed error) " + ex.Message);
        }
    }
}
