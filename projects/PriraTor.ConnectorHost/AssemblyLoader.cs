using System.Reflection;
using PriraTor.Connectors.Manifest;

namespace PriraTor.ConnectorHost;

/// <summary>Loads the connector assembly into the host's domain; its own dependencies come from its folder.</summary>
internal sealed class AssemblyLoader : IConnectorLoadContext
{
    public Assembly LoadFromAssemblyPath(string assembly_path) => Assembly.LoadFrom(assembly_path);
}
