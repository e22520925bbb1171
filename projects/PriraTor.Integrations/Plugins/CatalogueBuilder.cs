/*
 * Scans a plugins folder for assemblies and builds a catalogue entry for each one. An entry whose
 * file size and modification time are unchanged is reused from the cached catalogue. For any other
 * assembly, the manifest is read from its manifest file if the recorded size still matches, or
 * otherwise generated by launching a plugin host process. That process talks back through a gRPC
 * server that Build starts once and stops when the scan ends. An optional per-plugin configuration
 * file can then override the display name.
 */
using System;
using System.Collections.Generic;
using PriraTor.Integrations.Models;
using PriraTor.Plugins.Manifest;
using FluentResults;
using Microsoft.Extensions.Logging;
using PriraTor.Integrations.Authentication.Abstractions;
using PriraTor.Integrations.Extensions;
using PriraTor.Integrations.Grpc;
using PriraTor.Integrations.Plugins.ApplicationServices;
using PriraTor.PluginHost.Shared.PluginHostServices;
using PriraTor.PluginHost.Shared.PluginHostServices.Mappers;
using PriraTor.Plugins.Manifest.Logging;
using PriraTor.Plugins.Manifest.Serializers;
using Newtonsoft.Json;
using System.IO;
using System.Linq;

namespace PriraTor.Integrations.Plugins
{
    internal sealed class CatalogueBuilder
    {
        private readonly ILogger _logger;

        public string PluginsFolder { get; }

        /// <summary>
        /// Entries from the previous scan keyed by assembly path; they are only read here, to
        /// decide which assemblies can be reused.
        /// </summary>
        public IReadOnlyDictionary<string, IntegrationAssemblyInfo> CurrentCatalogue { get; }

        public CatalogueBuilder(ILogger logger, string plugins_folder, IReadOnlyDictionary<string, IntegrationAssemblyInfo> current_catalogue)
        {
            _logger = logger;
            PluginsFolder = plugins_folder;
            CurrentCatalogue = current_catalogue;
        }

        public Dictionary<string, IntegrationAssemblyInfo> Build()
        {
            // Declared outside the loop, so each TryLoadConfigurationFile call overwrites the
            // value left by the previous assembly.
            PluginConfiguration plugin_configuration = null;
            var results = new Dictionary<string, IntegrationAssemblyInfo>(StringComparer.CurrentCultureIgnoreCase);
            var configuration_reader = new PluginConfigurationReader(_logger);
            var licensing_service = new LoggerService(_logger);
            // One server serves every manifest generation in this scan; each plugin host is given
            // its port. The finally block stops it even on the early return for a missing folder.
            var server = new GrpcServer(licensing_service);
            server.Start();

            try
            {
                if (!Directory.Exists(PluginsFolder))
                {
                    _logger.LogWarning("Plugins folder '" + PluginsFolder + "' does not exist");
                    return results;
                }

                // Each subfolder is expected to hold a library with the subfolder's own name, e.g.
                // Plugins/Foo becomes Plugins/Foo/Foo.dll; loose files in the plugins folder are
                // not considered.
                var assembly_paths = Directory.GetDirectories(PluginsFolder)
                    .Select(folder => Path.Combine(folder, Path.GetFileName(folder) + ".dll"));

                foreach (var assembly_path in assembly_paths)
                {
                    try
                    {
                        var file_info = new FileInfo(assembly_path);
                        if (!file_info.Exists)
                        {
                            _logger.LogWarning("Ignoring missing library file '{AssemblyPath:l}'", assembly_path);
                            continue;
                        }

                        if (CurrentCatalogue.TryGetValue(assembly_path, out var plugin))
                        {
                            // Reuse needs both the length and the modification time to match, so a
                            // rebuilt library of the same size still counts as changed.
                            if (file_info.Length == plugin.FileSize && file_info.GetModifiedTime() == plugin.LastModifiedDate)
                            {
                                _logger.LogDebug("Plugin assembly '{AssemblyPath:l}' has not changed", assembly_path);

                                // Cloned because the caller clears and refills the map that
                                // CurrentCatalogue refers to once Build returns.
                                results.Add(assembly_path, plugin.DeepClone());
                                continue;
                            }
                            _logger.LogInformation("Plugin assembly '{AssemblyPath:l}' has changed", assembly_path);
                        }

                        var resource_paths = PluginResourcePaths.FromAssemblyPath(assembly_path);

                        var plugin_manifest = ReadOrGenerateManifest(server, file_info, resource_paths);
                        // Only a failed Result reaches this branch. An exception thrown during
                        // generation skips the assembly through the catch below instead.
                        if (plugin_manifest.IsFailed)
                        {
                            var first_error = plugin_manifest.Errors.FirstOrDefault()?.Message;
                            _logger.LogWarning("Generate manifest for plugin assembly '{AssemblyPath:l}' failed. Error = '{Error:l}'",
                                assembly_path, first_error);
                            continue;
                        }

                        var manifest = plugin_manifest.Value;

                        if (configuration_reader.TryLoadConfigurationFile(resource_paths.ConfigurationFile, out plugin_configuration))
                        {
                            ApplyPluginOverrides(manifest.Plugin, plugin_configuration);
                        }

                        // LastModifiedDate comes from the file on disk, so the next scan's reuse
                        // check compares against the time observed now.
                        results[assembly_path] = new IntegrationAssemblyInfo()
                        {
                            FilePath = assembly_path,
                            CompanyName = manifest.CompanyName,
                            ProductName = manifest.ProductName,
                            LegalCopyright = manifest.LegalCopyright,
                            AssemblyVersion = manifest.AssemblyVersion,
                            FileVersion = manifest.FileVersion,
                            FileSize = manifest.FileSize,
                            TargetFramework = manifest.TargetFramework,
                            LastModifiedDate = file_info.GetModifiedTime(),
                            IntegrationType = IntegrationTypes.Plugin,
                            Plugin = manifest.Plugin,
                            ClientConnectors = null,
                            ServiceConnectors = null
                        };
                    }
                    catch (Exception ex)
                    {
                        // A failure on one assembly is logged and leaves it out of the results;
                        // the scan moves on to the next folder.
                        _logger.LogError("{ex}", ex);
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.LogError("{ex}", ex);
            }
            finally
            {
                server.Stop();
            }

            return results;
        }

        /// <summary>
        /// Returns a stored manifest only when its recorded FileSize equals the assembly's length;
        /// a stale or unreadable manifest falls through to generation.
        /// </summary>
        private Result<PluginManifest> ReadOrGenerateManifest(GrpcServer logger_server, FileInfo file_info, PluginResourcePaths resource_paths)
        {
            if (File.Exists(resource_paths.ManifestFile))
            {
                try
                {
                    _logger.LogDebug("Reading manifest from file {path}", resource_paths.ManifestFile);
                    using (var file = File.OpenText(resource_paths.ManifestFile))
                    using (var reader = new JsonTextReader(file))
                    {
                        var serializer = new JsonSerializer();
                        var manifest = serializer.Deserialize<PluginManifest>(reader);
                        if (file_info.Length == manifest.FileSize)
                        {
                            _logger.LogDebug("Plugin assembly '" + file_info.FullName + "' has not changed");
                            return manifest;
                        }

                        _logger.LogInformation("Plugin manifest for '" + file_info.FullName + "' is stale");
                    }
                }
                catch (Exception ex)
                {
                    // Any read or deserialization error is logged as a warning and leads to
                    // generation instead of failing the assembly.
                    _logger.LogWarning("Read plugin manifest failed. Ex={ex}", ex);
                }
            }

            _logger.LogDebug("Generating plugin manifest");

            // A separate host process is started for each generated manifest and killed in the
            // finally block, whether generation succeeds or throws.
            var host = new PluginHostService(logger_server.Port, file_info.FullName, _logger);
            try
            {
                var service = host.Create<IPluginService>();
                var result = service.GenerateManifest();
                // This turns a failed remote result into an exception, which reaches Build's
                // per-assembly catch rather than coming back as a failed Result.
                result.ThrowIfFailed();

                var mapper = new PluginManifestMapper();

                return mapper.FromGrpc(result.Value);
            }
            finally
            {
                host.Kill();
            }
        }

        /// <summary>
        /// Changes the manifest's plugin info in place before Build stores it. Only a non-empty
        /// Name is applied, as the display name; errors are logged and the manifest is kept as
        /// generated.
        /// </summary>
        private void ApplyPluginOverrides(PluginInfo connector_info, PluginConfiguration configuration)
        {
            try
            {
                if (!string.IsNullOrEmpty(configuration.Name))
                {
                    _logger.LogInformation("Overriding DisplayName with configuration value '" + configuration.Name + "'");
                    connector_info.DisplayName = configuration.Name;
                }
            }
            catch (Exception ex)
            {
                _logger.LogError("{ex}", ex);
            }
        }
    }
}
