/*
 * Runs a connector library inside a separate host executable and talks to it over gRPC. Start
 * launches the host with its options on the command line and then learns the port of the host's
 * gRPC server. On Windows the port comes through a named ready event and a shared memory map;
 * elsewhere it comes through a temporary file that the host writes. CreateGrpcService builds
 * service proxies over the resulting channel and throws until Start has run.
 */
using PriraTor.ConnectorHost.Shared;
using PriraTor.Integrations.Grpc;
using Grpc.Core;
using ProtoBuf.Grpc.Client;
using System;
using System.Diagnostics;
using System.IO;
using System.IO.MemoryMappedFiles;
using System.Threading;

namespace PriraTor.Integrations.Connectors;

internal sealed class ConnectorHostProcess
{
    private readonly string _assemblyPath;
    private readonly int _applicationPort;
    private Process? _process;
    private CallInvoker? _callInvoker;

    public ConnectorHostProcess(string assembly_path, int application_port)
    {
        _assemblyPath = assembly_path;
        _applicationPort = application_port;
    }

    public void Start()
    {
        var connectorHostExe = Path.Combine(AppContext.BaseDirectory, "ConnectorHost", "PriraTor.ConnectorHost.exe");
        // Named events and maps are Windows-only: elsewhere the host writes its port to the file the map option names.
        var onWindows = OperatingSystem.IsWindows();
        // ParentProcessId hands this process's id to the host. The fresh GUID names keep hosts
        // that run at the same time from sharing one event, map or file.
        ConnectorHostOptions options = new()
        {
            AssemblyPath = _assemblyPath,
            ApplicationPort = _applicationPort,
            ParentProcessId = Process.GetCurrentProcess().Id,
            ReadyEventWaitHandleName = $@"Global\{Guid.NewGuid()}",
            PortMemoryMapFileName = onWindows ? Guid.NewGuid().ToString() : Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())
        };
        using EventWaitHandle? readyEvent = onWindows ? new(false, EventResetMode.ManualReset, options.ReadyEventWaitHandleName, out var createdNew) : null;
        using MemoryMappedFile? memoryMapFile = onWindows ? MemoryMappedFile.CreateNew(options.PortMemoryMapFileName, sizeof(int), MemoryMappedFileAccess.ReadWrite, MemoryMappedFileOptions.None, HandleInheritability.Inheritable) : null;
        using MemoryMappedViewAccessor? accessor = memoryMapFile?.CreateViewAccessor(0, sizeof(int), MemoryMappedFileAccess.Read);
        // An .exe is started through Mono where it cannot be shell-executed.
        var processStartInfo = new ProcessStartInfo(onWindows ? connectorHostExe : "mono")
        {
            UseShellExecute = onWindows,
            Arguments = (onWindows ? "" : $"\"{connectorHostExe}\" ") + CommandLineArguments.FromOptions(options)
        };
        _process = Process.Start(processStartInfo) ?? throw new Exception($"Couldn't start connector host. CommandLine=\"{connectorHostExe}\" {processStartInfo.Arguments}");
        // The port is read once the event is signalled or after 30 seconds, whichever comes first.
        readyEvent?.WaitOne(TimeSpan.FromSeconds(30));
        // On Windows the port is the four-byte integer at offset 0 of the map; elsewhere
        // ReadPortFile supplies it.
        var grpcServerPort = accessor?.ReadInt32(0) ?? ReadPortFile(options.PortMemoryMapFileName);
        var channel = new Channel($"localhost:{grpcServerPort}", ChannelCredentials.Insecure);
        // Blocks until the channel leaves the Connecting state or 30 seconds pass.
        channel.WaitForStateChangedAsync(ChannelState.Connecting, DateTime.UtcNow.AddSeconds(30)).GetAwaiter().GetResult();

        _callInvoker = new NonBlockingCallInvoker(channel.CreateCallInvoker());
    }

    /// <summary>
    /// Waits up to 30 seconds for the port file the host writes off Windows; 0 when it has not appeared.
    /// </summary>
    private static int ReadPortFile(string path)
    {
        // Polls every 50 ms for at most 30 seconds, which is up to 600 sleeps; e.g. a file written
        // at 120 ms is found after the third sleep, about 150 ms in.
        for (var waited = 0; !File.Exists(path) && waited < 30000; waited += 50)
            Thread.Sleep(50);
        var port = File.Exists(path) ? int.Parse(File.ReadAllText(path)) : 0;
        // The file is deleted once it has been read; File.Delete does nothing when the file never
        // appeared.
        File.Delete(path);
        return port;
    }

    public TService CreateGrpcService<TService>() where TService : class
    {
        // Until Start has set the invoker there is no channel to build a proxy on.
        if (_callInvoker is null)
        {
            throw new InvalidOperationException("Process not started");
        }
        return _callInvoker.CreateGrpcService<TService>();
    }

    /// <summary>
    /// True before the first Start as well as after the host exits, which lets a caller start or
    /// restart the host on demand.
    /// </summary>
    public bool HasExited => _process is null || _process.HasExited;
}
