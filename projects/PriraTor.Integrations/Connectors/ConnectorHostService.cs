/*
 * Wraps one connector host process behind a lock. Create starts or restarts the host when it is
 * not running and returns a gRPC service proxy, and Kill asks a running host to shut itself down.
 */
using PriraTor.ConnectorHost.Shared;
using PriraTor.ConnectorHost.Shared.ConnectorHostServices;
using Grpc.Core;
using Microsoft.Extensions.Logging;
using System;
using System.Threading;

namespace PriraTor.Integrations.Connectors;

public sealed class ConnectorHostService
{
    private readonly ILogger _logger;
    private readonly ConnectorHostProcess _process;
    private readonly Lock _lock = new();

    public ConnectorHostService(int application_port, string plugin_assembly_path, ILogger logger)
    {
        _process = new ConnectorHostProcess(plugin_assembly_path, application_port);
        _logger = logger;
    }

    public TService Create<TService>() where TService : class
    {
        // The lock stops two callers from starting the host at the same time.
        using (_lock.EnterScope())
        {
            if (_process.HasExited)
            {
                _process.Start();
            }
            return _process.CreateGrpcService<TService>();
        }
    }

    public void Kill()
    {
        try
        {
            if (_process.HasExited)
            {
                return;
            }
            // The 500 ms deadline means a host that does not answer cannot hold up the caller;
            // errors are logged, not thrown.
            CallOptions deadline = new(deadline: DateTime.UtcNow.AddMilliseconds(500));
            _process.CreateGrpcService<IConnectorHostService>().Kill(deadline);
        }
        catch (Exception ex)
        {
            _logger.LogWarning("Kill connector host failed. Ex={ex}", ex);
        }
    }
}
