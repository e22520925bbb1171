/*
 * Implements the client factory over one PluginHostProcess, starting it, or restarting it after
 * exit, whenever a client is requested. The lock makes the check-and-start atomic, so concurrent
 * requests start the host at most once. Kill asks a running host to shut itself down over gRPC
 * with a 500 ms deadline and only logs a failure.
 */
using System;
using System.Threading;
using PriraTor.Integrations.Grpc;
using PriraTor.PluginHost.Shared.PluginHostServices;
using Microsoft.Extensions.Logging;
using Grpc.Core;
using ProtoBuf.Grpc;


namespace PriraTor.Integrations.Plugins;

public sealed class PluginHostService : IPluginHostServiceClientFactory
{
	private readonly ILogger _logger;
	private readonly PluginHostProcess _process;
	private readonly Lock _lock = new();

	public PluginHostService(int application_port, string plugin_assembly_path, ILogger logger)
    {
		_process = new PluginHostProcess(plugin_assembly_path, application_port);
		_logger = logger;
	}

	public TService Create<TService>() where TService : class
    {
	    using(_lock.EnterScope())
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
			if(!_process.HasExited)
			{
				var client = _process.CreateGrpcService<IPluginService>();
				var context = new CallContext(new CallOptions(deadline:DateTime.UtcNow.AddMilliseconds(500)));
				client.Kill(context);
			}
		}
		catch(Exception ex)
		{
			_logger.LogWarning("Kill plugin host failed. Ex={ex}", ex);
		}
	}
}
