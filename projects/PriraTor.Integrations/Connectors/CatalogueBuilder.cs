/*
 * Builds a catalogue of connector assemblies from a folder in which each subfolder holds one
 * library named after that subfolder, and keys the catalogue by library path without regard to
 * case. Build walks the subfolders and reuses an entry from the current catalogue when the file's
 * size and modified time are unchanged. Otherwise it loads the library in a collectible load
 * context to get its manifest. ReadOrGenerateManifest takes that manifest from a JSON file beside
 * the library, from an out-of-process host for .NET Framework libraries, or from the loaded
 * assembly itself. A configuration file can then disable connectors or rename them, and any gRPC
 * server started during the build is stopped when Build ends.
 */
using PriraTor.Connectors.Manifest;
using PriraTor.Connectors.Manifest.Client;
using PriraTor.ConnectorHost.Shared.ConnectorHostServices;
using PriraTor.ConnectorHost.Shared.ConnectorHostServices.Contracts;
using PriraTor.ConnectorHost.Shared.ConnectorHostServices.Mappers;
using PriraTor.Integrations.Connectors.ApplicationServices;
using PriraTor.Integrations.Extensions;
using PriraTor.Integrations.Grpc;
using PriraTor.Integrations.Models;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Reflection;
using ConnectorManifest = PriraTor.Connectors.Manifest.ConnectorManifest;

namespace PriraTor.Integrations.Connectors;

internal class CatalogueBuilder : MarshalByRefObject
{
    /// <summary>
    /// When true, unchanged libraries are loaded again instead of being reused, and each library is
    /// fully loaded before its manifest is read.
    /// </summary>
    private readonly bool _disableLazyLoading;
    private readonly ILogger _logger;
    /// <summary>
    /// EnsureGrpcServer starts this on first need and Build stops it in its finally block; it stays
    /// null while no .NET Framework library has been met.
    /// </summary>
    private GrpcServer? _grpcServer;

    public string ConnectorsFolder { get; }

    public IReadOnlyDictionary<string, IntegrationAssemblyInfo> CurrentCatalogue { get; }

    public CatalogueBuilder(ILogger logger, string connectors_folder, IReadOnlyDictionary<string, IntegrationAssemblyInfo> current_catalogue, bool disable_lazy_loading)
    {
        _logger = logger;
        ConnectorsFolder = connectors_folder;
        CurrentCatalogue = current_catalogue;
        _disableLazyLoading = disable_lazy_loading;
    }

    public Dictionary<string, IntegrationAssemblyInfo> Build()
    {
        ConnectorConfigurationFile? config_file = null;
        // Keys compare without regard to case, so two paths that differ only in letter case count
        // as one entry.
        Dictionary<string, IntegrationAssemblyInfo> result = new(StringComparer.CurrentCultureIgnoreCase);
        try
        {
            if (!Directory.Exists(ConnectorsFolder))
            {
                _logger.LogWarning($"Connectors folder '{ConnectorsFolder}' does not exist");
                return result;
            }
            // Each subfolder is expected to hold a library named after it, e.g. folder
            // 'Connectors/Mail' gives 'Connectors/Mail/Mail.dll'; nested folders and other
            // libraries in the folder are not looked at.
            var assembly_paths = Directory.GetDirectories(ConnectorsFolder).Select(folder => Path.Combine(folder, $"{Path.GetFileName(folder)}.dll"));
            foreach (var assembly_path in assembly_paths)
            {
                // Declared outside the try so the finally block can unload the context whether the
                // library loaded or threw.
                ConnectorLoadContext? load_context = null;
                try
                {
                    FileInfo file_info = new(assembly_path);
                    if (!file_info.Exists)
                    {
                        _logger.LogWarning($"Ignoring missing library file '{assembly_path}'");
                        continue;
                    }
                    if (CurrentCatalogue.TryGetValue(assembly_path, out var existing))
                    {
                        // An entry is reused only when both the size and the last-modified time
                        // match the stored values; if either differs, the library is loaded again.
                        if (file_info.Length == existing.FileSize && file_info.GetModifiedTime() == existing.LastModifiedDate)
                        {
                            if (!_disableLazyLoading)
                            {
                                _logger.LogDebug($"Connector assembly '{assembly_path}' has not changed");
                                // No load context is created for a reused entry; the stored entry
                                // is carried over through DeepClone.
                                result.Add(assembly_path, existing.DeepClone());
                                continue;
                            }
                            _logger.LogDebug($"Connector assembly '{assembly_path}' has not changed - forcing load due to -LoadAllConnectors command line option");
                        }
                        else
                        {
                            _logger.LogInformation($"Connector assembly '{assembly_path}' has changed");
                        }
                    }
                    // The context is collectible, so the finally block can unload it once the
                    // manifest has been taken.
                    load_context = new ConnectorLoadContext(_logger, $"Connector:{file_info.Name}", assembly_path, true);
                    ConnectorAssembly connector_assembly = new(load_context, assembly_path, _logger);
                    if (_disableLazyLoading)
                    {
                        connector_assembly.EnsureLoaded();
                    }
                    ConnectorManifest connector_manifest = ReadOrGenerateManifest(connector_assembly, file_info);
                    // config_file is passed by reference and lives across loop iterations, so
                    // whatever one library's call stores in it is visible to the calls for later
                    // libraries.
                    if (connector_assembly.TryLoadConfigurationFile(ref config_file))
                    {
                        foreach (var client_connector in connector_manifest.ClientConnectors)
                        {
                            ApplyConnectorOverrides(client_connector, config_file);
                        }
                    }
                    // The indexer replaces any entry already stored under this path. FileSize
                    // comes from the manifest and LastModifiedDate from the file, and these two
                    // values are what the next Build compares against.
                    result[assembly_path] = new IntegrationAssemblyInfo()
                    {
                        FilePath = assembly_path,
                        CompanyName = connector_manifest.CompanyName,
                        ProductName = connector_manifest.ProductName,
                        LegalCopyright = connector_manifest.LegalCopyright,
                        AssemblyVersion = connector_manifest.AssemblyVersion,
                        FileVersion = connector_manifest.FileVersion,
                        FileSize = connector_manifest.FileSize,
                        TargetFramework = connector_manifest.TargetFramework,
                        LastModifiedDate = file_info.GetModifiedTime(),
                        IntegrationType = IntegrationTypes.Connector,
                        ClientConnectors = connector_manifest.ClientConnectors,
                        ServiceConnectors = connector_manifest.ServiceConnectors
                    };
                }
                catch (ReflectionTypeLoadException rtlex)
                {
                    _logger.LogError("{ex}", rtlex);
                    // LoaderExceptions holds the per-type failures behind a
                    // ReflectionTypeLoadException, so each one is logged on its own.
                    rtlex.LoaderExceptions?.ToList()?.ForEach(le => _logger.LogError(le, le.ToString()));
                }
                catch (Exception ex)
                {
                    // A failure skips only this library; the loop goes on with the next subfolder.
                    _logger.LogError("{ex}", ex);
                }
                finally
                {
                    load_context?.Unload();
                }
            }
        }
        catch (Exception ex2)
        {
            _logger.LogError("{ex}", ex2);
        }
        finally
        {
            // Runs on success and on failure alike, stopping any server that EnsureGrpcServer
            // started for .NET Framework libraries.
            _grpcServer?.Stop();
        }
        return result;
    }

    private ConnectorManifest ReadOrGenerateManifest(ConnectorAssembly assembly, FileInfo file_info)
    {
        if (File.Exists(assembly.ManifestPath))
        {
            try
            {
                _logger.LogDebug("Reading manifest from file {path}", assembly.ManifestPath);
                using var sr = File.OpenText(assembly.ManifestPath);
                using var reader = new JsonTextReader(sr);
                var serializer = new JsonSerializer();
                var manifest = serializer.Deserialize<ConnectorManifest>(reader);
                // The manifest file is used only when its recorded file size equals the library's
                // current length. A read or parse failure is logged and falls through to
                // generating a new manifest.
                if (file_info.Length == manifest.FileSize)
                {
                    _logger.LogDebug($"Connector assembly '{file_info.FullName}' has not changed");
                    return manifest; // assembly has not changed since manifest file was generated
                }
                _logger.LogInformation($"Connector manifest for '{file_info.FullName}' is stale");
            }
            catch (Exception ex)
            {
                _logger.LogWarning("Read connector manifest failed. Ex={ex}", ex);
            }
        }
        var targetFramework = assembly.GetTargetFrameworkOrNull();
        // .NET Framework libraries go to a separate host process, which generates the manifest and
        // returns it over gRPC.
        if (TargetFrameworks.IsLegacyNetFramework(targetFramework))
        {
            _logger.LogInformation("Connector assembly '{AssemblyPath:l}' targets .NET Framework", file_info.FullName);
            EnsureGrpcServer();
            // The host receives this process's gRPC server port and the full path of the library.
            var connectorHostService = new ConnectorHostService(_grpcServer.Port, file_info.FullName, _logger);
            try
            {
                var hostProxy = connectorHostService.Create<IConnectorHostService>();
                var manifest_result = hostProxy.GenerateManifest();
                // A failed result throws here; Build catches and logs it, so the library is left
                // out of the catalogue.
                manifest_result.ThrowIfFailed();
                return new ConnectorManifestMapper().FromGrpc(manifest_result.Value);
            }
            finally
            {
                // Each library's host is asked to stop even when manifest generation threw.
                connectorHostService.Kill();
            }
        }
        _logger.LogDebug("Generating connector manifest");
        {
            // Libraries that target other frameworks have their manifest produced in-process
            // through the assembly's load context.
            return assembly.GenerateManifest();
        }
    }

    /// <summary>
    /// Finds the first configuration entry whose Id matches the connector's Id, ignoring case, and
    /// applies it: Enabled false disables the connector, and a non-empty DisplayName replaces the
    /// display name. Later entries with the same Id are ignored. A null file or a null list changes
    /// nothing, and exceptions are logged instead of thrown.
    /// </summary>
    private void ApplyConnectorOverrides(ClientConnectorInfo connector_info, ConnectorConfigurationFile? configuration_file)
    {
        try
        {
            if (configuration_file != null && configuration_file.Connectors != null)
            {
                foreach (var config in configuration_file.Connectors)
                {
                    if (string.Equals(config.Id, connector_info.Id, StringComparison.CurrentCultureIgnoreCase))
                    {
                        if (!config.Enabled)
                        {
                            _logger.LogInformation("Connector '" + connector_info.Id + "' is disabled and will be ignored");
                            connector_info.Enabled = false;
                        }
                        if (string.IsNullOrEmpty(config.DisplayName))
                        {
                            break;
                        }
                        _logger.LogInformation("Overriding DisplayName with configuration value '" + config.DisplayName + "'");
                        connector_info.DisplayName = config.DisplayName;
                        break;
                    }
                }
            }
        }
        catch (Exception ex)
        {
            _logger.LogError("{ex}", ex);
        }
    }

    /// <summary>
    /// MemberNotNull lets callers use _grpcServer without a null check after this call; each
    /// builder creates and starts the server at most once.
    /// </summary>
    [MemberNotNull(nameof(_grpcServer))]
    private void EnsureGrpcServer()
    {
        if (_grpcServer is null)
        {
            LoggerService loggerService = new(_logger);
            _grpcServer = new GrpcServer(loggerService);
            _grpcServer.Start();
        }
    }
}
