namespace PriraTor.PluginHost.Shared;

/// <summary>What the runtime tells a PluginHost it starts (sent on its command line).</summary>
public class PluginHostOptions
{
    /// <summary>The .NET Framework plugin assembly (PriraTor.Interfaces) to host.</summary>
    public string AssemblyPath { get; set; }

    /// <summary>The port of the runtime's gRPC server with the application services the host calls back.</summary>
    public int ApplicationPort { get; set; }

    /// <summary>The host ends when this process ends.</summary>
    public int ParentProcessId { get; set; }

    /// <summary>The event the host sets once its own gRPC server listens.</summary>
    public string ReadyEventWaitHandleName { get; set; }

    /// <summary>The memory map the host writes its gRPC port to (one Int32 at offset 0), before it sets the ready event.</summary>
    public string PortMemoryMapFileName { get; set; }
}
