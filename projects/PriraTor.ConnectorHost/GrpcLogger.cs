/*
 * Each level check and each entry becomes a call to the logger service that the caller blocks on
 * (.Result, .Wait()), with the level converted by LogLevelMapper. BeginScope gives no scope object
 * (null).
 */
using System;
using Microsoft.Extensions.Logging;
using PriraTor.ConnectorHost.Shared.ApplicationServices;
using PriraTor.ConnectorHost.Shared.ApplicationServices.Contracts;
using PriraTor.ConnectorHost.Shared.ApplicationServices.Mappers;
using LogLevel = Microsoft.Extensions.Logging.LogLevel;

namespace PriraTor.ConnectorHost;

/// <summary>The host's log: the application's log, reached through its logger service (a failed call is dropped).</summary>
internal sealed class GrpcLogger : ILogger
{
    private readonly ILoggerService _service;

    public GrpcLogger(ILoggerService service)
    {
        _service = service;
    }

    public IDisposable BeginScope<TState>(TState state) => null;

    public bool IsEnabled(LogLevel log_level)
    {
        try
        {
            // Any failure of the check, such as an unreachable service, reads as disabled, so the
            // entry is skipped instead of throwing.
            return _service.IsEnabled(new IsLogLevelEnabledRequest { LogLevel = LogLevelMapper.Map(log_level) }).Result.IsEnabled;
        }
        catch (Exception)
        {
            return false;
        }
    }

    public void Log<TState>(LogLevel log_level, EventId event_id, TState state, Exception exception, Func<TState, Exception, string> formatter)
    {
        try
        {
            // An exception, when given, is appended on its own line after the formatted text, in
            // its ToString form.
            var message = formatter(state, exception) + (exception == null ? "" : System.Environment.NewLine + exception);
            _service.LogMessage(new LogMessageRequest { LogLevel = LogLevelMapper.Map(log_level), Message = message }).Wait();
        }
        catch (Exception)
        {
        }
    }
}
