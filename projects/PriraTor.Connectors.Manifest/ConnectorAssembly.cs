/*
 * Wraps one connector assembly file. EnsureLoaded loads it through the load context the first time
 * any member needs it and caches it, so CreateInstance, the target framework lookup and
 * GenerateManifest all work on the same Assembly. GenerateManifest collects file and version
 * details and creates every concrete class that implements the client or service IConnector. It
 * lets each one register its actions and turns them into manifest entries through the two static
 * tables that map an action interface to an action type. The manifest path and the configuration
 * path are both derived from the assembly path alone.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using Microsoft.Extensions.Logging;
using PriraTor.Connectors.Manifest.Client;
using PriraTor.Connectors.Manifest.Service;
using PriraTor.Primitives.Extensions;
using ClientSdk = PriraTor.Connectors.Sdk.Client;
using ServiceSdk = PriraTor.Connectors.Sdk.Service;

namespace PriraTor.Connectors.Manifest;

/// <summary>
/// One connector assembly, loaded on first need through its load context: creates its connectors and reads its
/// manifest from the connector classes it holds.
/// </summary>
public sealed class ConnectorAssembly
{
    /// <summary>
    /// Lookup is by exact interface type. The synchronous and asynchronous forms of KfiBrowse and
    /// UploadDocument map to the same action type, and an action registered under any interface
    /// missing here is left out of the manifest.
    /// </summary>
    private static readonly Dictionary<Type, ClientActionTypes> ClientActionTypesByInterface = new()
    {
        [typeof(ClientSdk.Actions.IJobImportDocument)] = ClientActionTypes.ImportDocument,
        [typeof(ClientSdk.Actions.IJobImportDocuments)] = ClientActionTypes.ImportDocuments,
        [typeof(ClientSdk.Actions.IKfiBrowse)] = ClientActionTypes.KfiBrowse,
        [typeof(ClientSdk.Actions.IAsyncKfiBrowse)] = ClientActionTypes.KfiBrowse,
        [typeof(ClientSdk.Actions.IValidation)] = ClientActionTypes.Validation,
        [typeof(ClientSdk.Actions.IJobOutputDocument)] = ClientActionTypes.OutputDocument,
        [typeof(ClientSdk.Actions.IUploadDocument)] = ClientActionTypes.UploadDocument,
        [typeof(ClientSdk.Actions.IAsyncUploadDocument)] = ClientActionTypes.UploadDocument,
        [typeof(ClientSdk.Actions.IRoutingImportDocuments)] = ClientActionTypes.RoutingImport,
        [typeof(ClientSdk.Actions.IRoutingOutputDocument)] = ClientActionTypes.RoutingOutput,
        [typeof(ClientSdk.Actions.ITableQuery)] = ClientActionTypes.TableQuery,
        [typeof(ClientSdk.Actions.IDataSourceLookup)] = ClientActionTypes.DataSourceLookup,
    };

    /// <summary>
    /// The service counterpart of the table above, used the same way by GetServiceConnectorInfo.
    /// </summary>
    private static readonly Dictionary<Type, ServiceActionTypes> ServiceActionTypesByInterface = new()
    {
        [typeof(ServiceSdk.Actions.IBrowse)] = ServiceActionTypes.Browse,
        [typeof(ServiceSdk.Actions.IDownload)] = ServiceActionTypes.Download,
        [typeof(ServiceSdk.Actions.ILookup)] = ServiceActionTypes.Lookup,
        [typeof(ServiceSdk.Actions.ISearch)] = ServiceActionTypes.Search,
        [typeof(ServiceSdk.Actions.IUpload)] = ServiceActionTypes.Upload,
    };

    private readonly IConnectorLoadContext _loadContext;
    private readonly string _assemblyPath;
    private readonly ILogger _logger;
    /// <summary>
    /// Null until the first successful EnsureLoaded.
    /// </summary>
    private Assembly _assembly;

    public ConnectorAssembly(IConnectorLoadContext load_context, string assembly_path, ILogger logger)
    {
        _loadContext = load_context;
        _assemblyPath = assembly_path;
        _logger = logger;
    }

    /// <summary>The manifest saved beside the assembly: "Foo.dll" has "Foo.manifest.json".</summary>
    public string ManifestPath => Path.ChangeExtension(_assemblyPath, ".manifest.json");

    /// <summary>The configuration file of the connectors folder (the folder above the assembly's own).</summary>
    private string ConfigurationFilePath => Path.Combine(Path.GetDirectoryName(Path.GetDirectoryName(_assemblyPath)), ConnectorConfigurationFile.FileName);

    public Assembly EnsureLoaded()
    {
        // If loading throws, nothing is cached and the next call tries again.
        return _assembly ??= _loadContext.LoadFromAssemblyPath(_assemblyPath);
    }

    public string GetTargetFrameworkOrNull()
    {
        return EnsureLoaded().GetTargetFrameworkOrNull();
    }

    public T CreateInstance<T>(string type_name)
    {
        // Passing true makes GetType throw TypeLoadException for an unknown name instead of
        // returning null. The type needs a public parameterless constructor, and the cast fails if
        // it is not a T.
        return (T)Activator.CreateInstance(EnsureLoaded().GetType(type_name, true));
    }

    /// <summary>
    /// Loads the connectors folder's configuration file unless one is already given; false when there is none.
    /// </summary>
    public bool TryLoadConfigurationFile(ref ConnectorConfigurationFile configuration_file)
    {
        // A non-null file passed in is kept without reading the disk; a file loaded here is handed
        // back through ref for the caller to reuse.
        configuration_file ??= ConnectorConfigurationFile.Load(ConfigurationFilePath);
        return configuration_file != null;
    }

    /// <summary>
    /// Creates each connector class of the assembly and records it with the actions it registers. Types that
    /// can't be loaded where it runs (WPF views and view models under Mono) are no connectors and are passed over.
    /// </summary>
    public ConnectorManifest GenerateManifest()
    {
        var assembly = EnsureLoaded();
        var version_info = FileVersionInfo.GetVersionInfo(_assemblyPath);
        Type[] loaded;
        try
        {
            loaded = assembly.GetTypes();
        }
        catch (ReflectionTypeLoadException e)
        {
            // Types holds null for each type that failed to load; those are dropped and the rest
            // are still examined, so an assembly of 10 types of which 2 fail yields 8.
            loaded = e.Types.Where(type => type != null).ToArray();
        }
        // Only concrete classes are kept, because each connector found is instantiated below.
        var types = loaded.Where(type => type.IsClass && !type.IsAbstract).ToList();
        _logger.LogDebug("Generating manifest of connector assembly '{AssemblyPath:l}'", _assemblyPath);
        // A class implementing both IConnector interfaces appears in both lists and is created
        // twice. An exception from a constructor or from RegisterActions ends the whole manifest
        // generation.
        return new ConnectorManifest
        {
            CompanyName = version_info.CompanyName,
            ProductName = version_info.ProductName,
            LegalCopyright = version_info.LegalCopyright,
            AssemblyVersion = assembly.GetName().Version.ToString(),
            FileVersion = version_info.FileVersion,
            FileSize = new FileInfo(_assemblyPath).Length,
            TargetFramework = assembly.GetTargetFrameworkOrNull(),
            ClientConnectors = types.Where(Implements<ClientSdk.IConnector>)
                .Select(type => GetClientConnectorInfo((ClientSdk.IConnector)Activator.CreateInstance(type), _logger)).ToList(),
            ServiceConnectors = types.Where(Implements<ServiceSdk.IConnector>)
                .Select(type => GetServiceConnectorInfo((ServiceSdk.IConnector)Activator.CreateInstance(type), _logger)).ToList()
        };
    }

    private static bool Implements<T>(Type type)
    {
        try
        {
            // IsAssignableFrom can throw TypeLoadException for a type whose dependencies can't be
            // resolved; such a type is treated as no connector.
            return typeof(T).IsAssignableFrom(type);
        }
        catch (TypeLoadException)
        {
            return false;
        }
    }

    /// <summary>A client connector's details and the actions it registers (actions of an unknown interface are left out).</summary>
    public static ClientConnectorInfo GetClientConnectorInfo(ClientSdk.IConnector connector, ILogger logger)
    {
        var actions = new ClientSdk.ActionDescriptorRegistrar();
        // The connector fills the registrar, and only its Items are read afterwards, filtered
        // through the interface table.
        connector.RegisterActions(new ClientSdk.BasicContext(logger), actions);
        return new ClientConnectorInfo
        {
            Id = connector.Id,
            DisplayName = connector.DisplayName,
            Description = connector.Description,
            DocumentationPath = connector.DocumentationPath,
            TypeName = connector.GetType().FullName,
            Actions = actions.Items.Where(action => ClientActionTypesByInterface.ContainsKey(action.InterfaceType))
                .Select(action => new ClientActionInfo
                {
                    Id = action.Id,
                    DisplayName = action.Name,
                    Description = action.Description,
                    ActionType = ClientActionTypesByInterface[action.InterfaceType]
                }).ToList()
        };
    }

    private static ServiceConnectorInfo GetServiceConnectorInfo(ServiceSdk.IConnector connector, ILogger logger)
    {
        var actions = new ServiceSdk.ActionDescriptorRegistrar();
        connector.RegisterActions(new ServiceSdk.BasicContext(logger), actions);
        // Built like GetClientConnectorInfo, except that a service connector carries no
        // documentation path.
        return new ServiceConnectorInfo
        {
            Id = connector.Id,
            DisplayName = connector.DisplayName,
            Description = connector.Description,
            TypeName = connector.GetType().FullName,
            Actions = actions.Items.Where(action => ServiceActionTypesByInterface.ContainsKey(action.InterfaceType))
                .Select(action => new ServiceActionInfo
                {
                    Id = action.Id,
                    DisplayName = action.Name,
                    Description = action.Description,
                    ActionType = ServiceActionTypesByInterface[action.InterfaceType]
                }).ToList()
        };
    }
}
