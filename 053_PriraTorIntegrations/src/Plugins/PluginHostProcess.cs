using System;
using System.Diagnostics;
using System.IO;
using System.IO.MemoryMappedFiles;
using System.Threading;
using Grpc.Core;
using PriraTor.PluginHost.Shared;
using PriraTor.PluginHost.Shared.PluginHostServices;
using PriraTor.Integrations.Grpc;
using ProtoBuf.Grpc;
using ProtoBuf.Grpc.Client;
using Process = System.Diagnostics.Process;


namespace PriraTor.Integrations.Plugins;

/// <summary>
/// Starts the out-of-process plugin host and learns its gRPC port through a named memory map of 4
/// bytes, which holds one Int32.
/// </summary>
internal sealed class PluginHostProcess
{
    private readonly string _assemblyPath;
    private readonly int _applicationPort;

    private Process? _process;
    private CallInvoker? _callInvoker;

    public PluginHostProcess(string assembly_path, int application_port)
	{
        _assemblyPath = assembly_path;
        _applicationPort = application_port;
    }

    public void Start()
    {
        var command_line = Path.Combine(AppContext.BaseDirectory, "PluginHost", "PriraTor.PluginHost.exe");
		var options = new PluginHostOptions
		{
			AssemblyPath = _assemblyPath,
			ApplicationPort = _applicationPort,
			ParentProcessId = Process.GetCurrentProcess().Id,
			ReadyEventWaitHandleName = $@"Global\{Guid.NewGuid()}",
			PortMemoryMapFileName = Guid.NewGuid().ToString()
		};
		// The event and the map must exist before the child starts so it can open them by name.
		// The Global prefix puts the event in the session-wide namespace.
		using var ready_event = new EventWaitHandle(false, EventResetMode.ManualReset, options.ReadyEventWaitHandleName, out var _);
		using var memory_map = MemoryMappedFile.CreateNew(options.PortMemoryMapFileName, 4, MemoryMappedFileAccess.ReadWrite, MemoryMappedFileOptions.None, HandleInheritability.Inheritable);
		using var port_accessor = memory_map.CreateViewAccessor(0, 4, MemoryMappedFileAccess.Read);

        var process_start_info = new ProcessStartInfo(command_line)
		{
			UseShellExecute = true,
			Arguments = CommandLineArguments.FromOptions(options)
        };
		_process = Process.Start(process_start_info) ?? throw new Exception($@"Couldn't start plugin host. CommandLine=""{command_line}"" {process_start_info.Arguments}");

		// The result of the wait is ignored. If the host does not signal within 30 seconds, the
		// port is still read, and it may be 0 if the host never wrote it.
		ready_event.WaitOne(TimeSpan.FromSeconds(30));
		var grpc_port = port_accessor.ReadInt32(0);
		var channel = new Channel($"localhost:{grpc_port}", ChannelCredentials.Insecure);
		// Waits up to 30 seconds for the channel to leave the Connecting state. A timeout is not
		// checked here.
		channel.WaitForStateChangedAsync(ChannelState.Connecting, DateTime.UtcNow.AddSeconds(30)).GetAwaiter().GetResult();
		_callInvoker = new NonBlockingCallInvoker(channel.CreateCallInvoker());
	}

	public TService CreateGrpcService<TService>() where TService : class
	{
		if (_callInvoker == null)
		{
			throw new InvalidOperationException("Process not started");
		}

		return GrpcClientFactory.CreateGrpcService<TService>(_callInvoker);
	}

	/// <summary>
	/// Also true before the first start, which is what makes PluginHostService start the process
	/// lazily.
	/// </summary>
	public bool HasExited => _process == null || _process.HasExited;
}
