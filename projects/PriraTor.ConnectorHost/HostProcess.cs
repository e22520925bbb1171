using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.MemoryMappedFiles;
using System.Linq;
using System.Threading;
using Grpc.Core;
using ProtoBuf.Grpc.Server;

namespace PriraTor.ConnectorHost;

/// <summary>
/// What both host programs do around their services (the PluginHost compiles this file too): read the command line
/// the runtime wrote, serve on a free local port, hand that port back, and end when the runtime ends or asks to.
/// </summary>
internal static class HostProcess
{
    private static readonly ManualResetEvent KillRequested = new(false);

    /// <summary>The command line's values by option name ("--assembly", "--application-port"...).</summary>
    public static Dictionary<string, string> ReadArguments(string[] args)
    {
        return Enumerable.Range(0, args.Length / 2).ToDictionary(i => args[2 * i], i => args[2 * i + 1]);
    }

    /// <summary>Ends Serve (the Kill call of the host's service).</summary>
    public static void Kill() => KillRequested.Set();

    /// <summary>Serves the object's code-first services until the parent process has ended or Kill was called.</summary>
    public static void Serve(object services, Dictionary<string, string> arguments)
    {
        var server = new Server { Ports = { new ServerPort("localhost", 0, ServerCredentials.Insecure) } };
        server.Services.AddCodeFirst(services);
        server.Start();
        ReportPort(server.Ports.First().BoundPort, arguments["--port-map"], arguments["--ready-event"]);
        var parent_id = int.Parse(arguments["--parent-process-id"]);
        while (!KillRequested.WaitOne(500) && IsRunning(parent_id))
        {
        }
        server.ShutdownAsync().Wait();
    }

    /// <summary>
    /// On Windows the port goes into the runtime's named memory map and the named event is set. Elsewhere (no named
    /// maps or events) it is written to the file the map option names, which appears whole once written.
    /// </summary>
    private static void ReportPort(int port, string port_map, string ready_event)
    {
        if (System.Environment.OSVersion.Platform == PlatformID.Win32NT)
        {
            using (var map = MemoryMappedFile.OpenExisting(port_map))
            using (var accessor = map.CreateViewAccessor(0, sizeof(int)))
                accessor.Write(0, port);
            using (var ready = EventWaitHandle.OpenExisting(ready_event))
                ready.Set();
            return;
        }
        File.WriteAllText(port_map + ".tmp", port.ToString());
        File.Move(port_map + ".tmp", port_map);
    }

    private static bool IsRunning(int process_id)
    {
        try
        {
            return !Process.GetProcessById(process_id).HasExited;
        }
        catch (ArgumentException)
        {
            return false;
        }
    }
}
