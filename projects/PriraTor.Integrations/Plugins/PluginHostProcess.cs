/*
 * Starts one plugin host executable for a plugin assembly and keeps a gRPC call invoker connected
 * to it. Start passes the assembly path, callback port, parent process id and names for a ready
 * signal and a port channel on the command line. It then waits for the host to report its
 * listening port and opens a channel to it. On Windows the port arrives through a named event and
 * a four-byte memory map; elsewhere the host runs via the mono command and writes its port to a
 * temp file. CreateGrpcService throws until Start has run.
 */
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
		// Named events and maps are Windows-only: elsewhere the host writes its port to the file the map option names.
		var on_windows = OperatingSystem.IsWindows();
		var options = new PluginHostOptions
		{
			AssemblyPath = _assemblyPath,
			ApplicationPort = _applicationPort,
			ParentProcessId = Process.GetCurrentProcess().Id,
			ReadyEventWaitHandleName = $@"Global\{Guid.NewGuid()}",
			PortMemoryMapFileName = on_windows ? Guid.NewGuid().ToString() : Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())
		};
		// Created before the host starts so the host can open it by name; the using declarations
		// dispose it and the map when Start returns.
		using var ready_event = on_windows ? new EventWaitHandle(false, EventResetMode.ManualReset, options.ReadyEventWaitHandleName, out var _) : null;
		// Four bytes hold the single Int32 port the host writes; this side maps them read-only.
		using var memory_map = on_windows ? MemoryMappedFile.CreateNew(options.PortMemoryMapFileName, 4, MemoryMappedFileAccess.ReadWrite, MemoryMappedFileOptions.None, HandleInheritability.Inheritable) : null;
		using var port_accessor = memory_map?.CreateViewAccessor(0, 4, MemoryMappedFileAccess.Read);

		// An .exe is started through Mono where it cannot be shell-executed.
        var process_start_info = new ProcessStartInfo(on_windows ? command_line : "mono")
		{
			UseShellExecute = on_windows,
			Arguments = (on_windows ? "" : $"\"{command_line}\" ") + CommandLineArguments.FromOptions(options)
        };
		_process = Process.Start(process_start_info) ?? throw new Exception($@"Couldn't start plugin host. CommandLine=""{command_line}"" {process_start_info.Arguments}");

		// The wait result is not checked: after the 30-second timeout the port is read anyway.
		ready_event?.WaitOne(TimeSpan.FromSeconds(30));
		var grpc_port = port_accessor?.ReadInt32(0) ?? ReadPortFile(options.PortMemoryMapFileName);
		var channel = new Channel($"localhost:{grpc_port}", ChannelCredentials.Insecure);
		// Blocks until the channel state differs from Connecting or 30 seconds pass.
		channel.WaitForStateChangedAsync(ChannelState.Connecting, DateTime.UtcNow.AddSeconds(30)).GetAwaiter().GetResult();
		_callInvoker = new NonBlockingCallInvoker(channel.CreateCallInvoker());
	}

	/// <summary>
	/// Waits up to 30 seconds for the port file the host writes off Windows; 0 when it has not appeared.
	/// </summary>
	private static int ReadPortFile(string path)
	{
		// Polls every 50 ms, so at most 30000 / 50 = 600 checks before giving up.
		for (var waited = 0; !File.Exists(path) && waited < 30000; waited += 50)
			Thread.Sleep(50);
		var port = File.Exists(path) ? int.Parse(File.ReadAllText(path)) : 0;
		// The file is deleted whether or not it held a port; File.Delete does nothing on a missing
		// file.
		File.Delete(path);
		return port;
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
	/// True before the first Start, which is how PluginHostService decides to start the process.
	/// </summary>
	public bool HasExited => _process == null || _process.HasExited;
}
