using System.Reflection;

namespace PriraTor.Connectors.Manifest;

/// <summary>Where a connector assembly is loaded (an isolated load context in the runtime, the host's domain in the ConnectorHost).</summary>
public interface IConnectorLoadContext
{
    Assembly LoadFromAssemblyPath(string assembly_path);
}
