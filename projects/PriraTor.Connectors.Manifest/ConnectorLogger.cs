using System;
using Microsoft.Extensions.Logging;

namespace PriraTor.Connectors.Manifest;

/// <summary>The logger a connector is given: writes to the host's logger with the connector's id before each message.</summary>
public sealed class ConnectorLogger : ILogger
{
    private readonly string _connectorId;
    private readonly ILogger _logger;

    public ConnectorLogger(string connector_id, ILogger logger)
    {
        _connectorId = connector_id;
        _logger = logger;
    }

    public IDisposable BeginScope<TState>(TState state) => _logger.BeginScope(state);

    public bool IsEnabled(LogLevel log_level) => _logger.IsEnabled(log_level);

    public void Log<TState>(LogLevel log_level, EventId event_id, TState state, Exception exception, Func<TState, Exception, string> formatter)
    {
        _logger.Log(log_level, event_id, state, exception, (s, e) => $"[{_connectorId}] {formatter(s, e)}");
    }
}
