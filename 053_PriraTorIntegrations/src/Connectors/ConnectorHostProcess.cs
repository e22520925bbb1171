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

/// <summary>
/// Launches the connector host executable and connects to the RPC server it opens, learning its
/// port through shared memory.
/// </summary>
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
        ConnectorHostOptions options = new()
        {
            AssemblyPath = _assemblyPath,
            ApplicationPort = _applicationPort,
            ParentProcessId = Process.GetCurrentProcess().Id,
            ReadyEventWaitHandleName = $@"Global\{Guid.NewGuid()}",
            PortMemoryMapFileName = Guid.NewGuid().ToString()
        };
        using EventWaitHandle readyEvent = new(false, EventResetMode.ManualReset, options.ReadyEventWaitHandleName, out var createdNew);
        using MemoryMappedFile memoryMapFile = MemoryMappedFile.CreateNew(options.PortMemoryMapFileName, sizeof(int), MemoryMappedFileAccess.ReadWrite, MemoryMappedFileOptions.None, HandleInheritability.Inheritable);
        using MemoryMappedViewAccessor accessor = memoryMapFile.CreateViewAccessor(0, sizeof(int), MemoryMappedFileAccess.Read);
        var processStartInfo = new ProcessStartInfo(connectorHostExe)
        {
            UseShellExecute = true,
            Arguments = CommandLineArguments.FromOptions(options)
        };
        _process = Process.Start(processStartInfo) ?? throw new Exception($"Couldn't start connector host. CommandLine=\"{connectorHostExe}\" {processStartInfo.Arguments}");
        // The wait result is not checked, so after 30 seconds the port is read regardless of
        // whether the host signalled.
        readyEvent.WaitOne(TimeSpan.FromSeconds(30));
        var grpcServerPort = accessor.ReadInt32(0);
        var channel = new Channel($"localhost:{grpcServerPort}", ChannelCredentials.Insecure);
        // Blocks up to 30 seconds for the channel to leave the Connecting state.
        channel.WaitForStateChangedAsync(ChannelState.Connecting, DateTime.UtcNow.AddSeconds(30)).GetAwaiter().GetResult();

        _callInvoker = new NonBlockingCallInvoker(channel.CreateCallInvoker());
    }

    /// <summary>
    /// Throws until Start has run.
    /// </summary>
    public TService CreateGrpcService<TService>() where TService : class
    {
        if (_callInvoker is null)
        {
            throw new InvalidOperationException("Process not started");
        }
        return _callInvoker.CreateGrpcService<TService>();
    }

    /// <summary>
    /// True before the first start, so callers start the process on first use.
    /// </summary>
    public bool HasExited => _process is null || _process.HasExited;
}
