/*
 * Loads one connector library and its dependencies into a load context of their own, resolving
 * them through the connector's dependency file beside the library. Assemblies whose names start
 * with a listed prefix are taken from the default context instead, so the connector and the
 * application share one copy of those types. Collectible instances can be unloaded after use.
 */
using PriraTor.Connectors.Manifest;
using Microsoft.Extensions.Logging;
using System;
using System.Linq;
using System.Reflection;
using System.Runtime.Loader;

namespace PriraTor.Integrations.Connectors;

public class ConnectorLoadContext : AssemblyLoadContext, IConnectorLoadContext
{
    private readonly ILogger _logger;
    private readonly AssemblyDependencyResolver _resolver;
    /// <summary>
    /// The prefix match ignores case; e.g. 'PriraTor.Connectors.Sdk.Service' is shared, while
    /// 'PriraTor.Connectors.Sdk' is not, because it lacks the trailing dot.
    /// </summary>
    private static readonly string[] _sharedAssemblyPrefixes =
    [
        "ChilkatDnCore",
        "PriraTor.Connectors.Sdk.",
        "PriraTor.Integrations.",
        "Microsoft.Extensions.DependencyInjection",
        "Microsoft.Extensions.Logging.Abstractions",
        "System.Drawing.Common"
    ];

    public ConnectorLoadContext(ILogger logger, string name, string connector_path, bool is_collectible)
        : base(name, is_collectible)
    {
        _logger = logger;
        _resolver = new AssemblyDependencyResolver(connector_path);
    }

    protected override Assembly? Load(AssemblyName assembly_name)
    {
        if (assembly_name.Name == null)
        {
            return null;
        }
        // When the default context cannot load a shared assembly, the failure is logged and
        // resolution goes on from the connector's own folder.
        if (IsSharedAssembly(assembly_name))
        {
            try
            {
                var assembly = AssemblyLoadContext.Default.LoadFromAssemblyName(assembly_name);
                if (assembly is not null)
                {
                    return assembly;
                }
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Resolve connector dependency {AssemblyName} from application load context failed. Ex={Exception}", assembly_name.Name, ex);
            }
        }
        string? assemblyPath = _resolver.ResolveAssemblyToPath(assembly_name);
        // The WCF client makes its channel proxies in the load context of its own assembly (DispatchProxy), where two
        // connectors' like-named contracts clash: each connector loads its own copy of the application's.
        assemblyPath ??= assembly_name.Name.StartsWith("System.ServiceModel") ? Default.LoadFromAssemblyName(assembly_name).Location : null;
        // Returning null lets the runtime fall back to the default context.
        return assemblyPath is null ? null : LoadFromAssemblyPath(assemblyPath);
    }

    private bool IsSharedAssembly(AssemblyName assembly_name)
    {
        return _sharedAssemblyPrefixes.Any(prefix => assembly_name.Name!.StartsWith(prefix, StringComparison.InvariantCultureIgnoreCase));
    }

    protected override IntPtr LoadUnmanagedDll(string unmanaged_dll_name)
    {
        string? libraryPath = _resolver.ResolveUnmanagedDllToPath(unmanaged_dll_name);
        // IntPtr.Zero lets the runtime use its default native library probing.
        return libraryPath is null ? IntPtr.Zero : LoadUnmanagedDllFromPath(libraryPath);
    }

    Assembly IConnectorLoadContext.LoadFromAssemblyPath(string assembly_path) => LoadFromAssemblyPath(assembly_path);
}
