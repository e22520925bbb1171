using System;
using System.IO;
using System.Reflection;
using PriraTor.Connectors.Manifest;

namespace PriraTor.ConnectorHost;

/// <summary>Loads the connector assembly into the host's domain; its own dependencies come from its folder.</summary>
internal sealed class AssemblyLoader : IConnectorLoadContext
{
    public Assembly LoadFromAssemblyPath(string assembly_path)
    {
        // Those named only by text, which no reference of the connector leads to (System.Resources.Extensions, the reader
        // of preserialized form resources), are looked for there too.
        var folder = Path.GetDirectoryName(Path.GetFullPath(assembly_path));
        AppDomain.CurrentDomain.AssemblyResolve += (sender, e) =>
        {
            var file = Path.Combine(folder, new AssemblyName(e.Name).Name + ".dll");
            return File.Exists(file) ? Assembly.LoadFrom(file) : null;
        };
        return Assembly.LoadFrom(assembly_path);
    }
}
