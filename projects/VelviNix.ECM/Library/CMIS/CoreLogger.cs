using System;
using PriraTor.Connectors.Sdk.Core;
using MelLogLevel = Microsoft.Extensions.Logging.LogLevel;

namespace PriraTor.Connectors.VelviNix.Ecm.Library.CMIS
{
    /// <summary>
    /// The client's logger as the older (LogLevel) logger that EcmDocument writes to.
    /// </summary>
    internal class CoreLogger : ILogger
    {
        private readonly Microsoft.Extensions.Logging.ILogger _logger;

        public CoreLogger(Microsoft.Extensions.Logging.ILogger logger)
        {
            _logger = logger;
        }

        public void LogDebugMessage(LogLevel log_level, string message, params object[] args)
        {
            Log(log_level, args != null && args.Length > 0 ? string.Format(message, args) : message, null);
        }

        public void LogException(LogLevel log_level, Exception ex, bool log_inner_exceptions = false)
        {
            Log(log_level, ex.Message, ex);
        }

        private void Log(LogLevel log_level, string message, Exception ex)
        {
            // Trace..Fatal have the values of Microsoft's Trace..Critical; TODO is logged as information.
            _logger.Log(log_level > LogLevel.Fatal ? MelLogLevel.Information : (MelLogLevel)log_level, default, message, ex, (text, _) => text);
        }
    }
}
