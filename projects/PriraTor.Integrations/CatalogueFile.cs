/*
 * Holds the integrations catalogue: a JSON file listing connector and plugin assemblies, kept in
 * memory as two maps keyed by assembly path. Load clears both maps and fills them from the file.
 * The Refresh methods rebuild one map by scanning folders, and pass the current map to the
 * builders so unchanged assemblies can be reused. Save writes both maps back out, stamped with the
 * entry assembly's build number. Callers normally run Load, then the Refresh methods, then Save.
 */
using System;
using PriraTor.Integrations.Models;
using PriraTor.Integrations.Connectors;
using PriraTor.Integrations.Plugins;
using Microsoft.Extensions.Logging;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Newtonsoft.Json;

namespace PriraTor.Integrations
{
    public class CatalogueFile
    {
        /// <summary>
        /// Only the connector builder receives this flag; plugin refreshes ignore it.
        /// </summary>
        private readonly bool _disableLazyLoading;
        private readonly ILogger _logger;
        /// <summary>
        /// Keys are assembly file paths compared case-insensitively under the current culture, so
        /// two paths that differ only in letter case count as one entry.
        /// </summary>
        private readonly Dictionary<string, IntegrationAssemblyInfo> _connectorAssemblies;
        private readonly Dictionary<string, IntegrationAssemblyInfo> _pluginAssemblies;

        public int CurrentBuildVersion { get; }

        public string FilePath { get; }

        public IEnumerable<IntegrationAssemblyInfo> ConnectorAssemblies => _connectorAssemblies.Values;

        public IEnumerable<IntegrationAssemblyInfo> PluginAssemblies => _pluginAssemblies.Values;

        public CatalogueFile(string file_path, bool disable_lazy_loading, ILogger logger)
        {
            FilePath = file_path;
            _disableLazyLoading = disable_lazy_loading;
            _logger = logger;
            CurrentBuildVersion = Assembly.GetEntryAssembly().GetName().Version.Build;
            _connectorAssemblies = new Dictionary<string, IntegrationAssemblyInfo>(StringComparer.CurrentCultureIgnoreCase);
            _pluginAssemblies = new Dictionary<string, IntegrationAssemblyInfo>(StringComparer.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// Returns true only when the file exists, deserializes to a non-null catalogue and has a
        /// non-null Assemblies list. In every other case, including any exception, which is logged,
        /// it returns false.
        /// </summary>
        public bool Load()
        {
            // Clearing first means a missing or unreadable file leaves both maps empty rather than
            // holding stale entries.
            Clear();

            try
            {
                if (File.Exists(FilePath))
                {
                    _logger.LogInformation("Reading integrations catalogue file '" + FilePath + "'");
                    using (var file = File.OpenText(FilePath))
                    using (var reader = new JsonTextReader(file))
                    {
                        var serializer = new JsonSerializer();
                        var catalogue = serializer.Deserialize<IntegrationsCatalogue>(reader);

                        if (catalogue == null)
                        {
                            _logger.LogWarning("Failed to load integrations catalogue file '{FilePath:l}'", FilePath);
                            return false;
                        }

                        // Only catalogues from an older build are passed to the upgrade step;
                        // equal or newer build numbers are used as read.
                        if (catalogue.BuildVersion < CurrentBuildVersion)
                        {
                            UpgradeCatalogueSchema(catalogue);
                        }

                        if (catalogue.Assemblies != null)
                        {
                            foreach (IntegrationAssemblyInfo assembly in catalogue.Assemblies)
                            {
                                // Entries of any other integration type are silently dropped. A
                                // repeated FilePath makes Add throw, which the outer catch logs,
                                // so Load returns false and keeps the entries added before the
                                // repeat.
                                switch (assembly.IntegrationType)
                                {
                                    case IntegrationTypes.Connector:
                                        _connectorAssemblies.Add(assembly.FilePath, assembly);
                                        break;
                                    case IntegrationTypes.Plugin:
                                        _pluginAssemblies.Add(assembly.FilePath, assembly);
                                        break;
                                }
                            }
                            return true;
                        }
                    }
                }
                else
                {
                    _logger.LogInformation("Integrations catalogue file '{FilePath:l}' does not exist", FilePath);

                }
            }
            catch (Exception ex)
            {
                _logger.LogError("{ex}", ex);
            }

            return false;
        }

        /// <summary>
        /// Errors are logged, not rethrown, so a failed write cannot be detected by the caller.
        /// </summary>
        public void Save()
        {
            try
            {
                _logger.LogInformation("Saving integrations catalogue file '" + FilePath + "'");

                var integrations = new List<IntegrationAssemblyInfo>();
                // The clones are serialized, so the catalogue written to disk shares no objects
                // with the live maps.
                integrations.AddRange(_connectorAssemblies.Values.Select(assembly => assembly.DeepClone()));
                integrations.AddRange(_pluginAssemblies.Values.Select(assembly => assembly.DeepClone()));

                var catalogue = new IntegrationsCatalogue();
                catalogue.BuildVersion = CurrentBuildVersion;
                // Sorting by path gives the file a fixed entry order no matter how the
                // dictionaries enumerate.
                catalogue.Assemblies = integrations.OrderBy(assembly => assembly.FilePath).ToList();

                using (var file = File.CreateText(FilePath))
                using (var writer = new JsonTextWriter(file))
                {
                    var serializer = new JsonSerializer();
                    serializer.Formatting = Formatting.Indented;
                    serializer.Serialize(writer, catalogue);
                }
            }
            catch (Exception ex)
            {
                _logger.LogError("{ex}", ex);
            }
        }

        /// <summary>
        /// The upgrade currently only restamps the build number; the entries themselves are left
        /// unchanged.
        /// </summary>
        private void UpgradeCatalogueSchema(IntegrationsCatalogue catalogue)
        {
            catalogue.BuildVersion = CurrentBuildVersion;
        }

        public void RefreshConnectorAssemblies(string connectors_folder)
        {
            // The builder gets the live connector map before it is cleared, so it can compare
            // against the previous entries. Its result then replaces the map completely, which
            // drops connectors that are no longer found.
            var builder = new Connectors.CatalogueBuilder(_logger, connectors_folder, _connectorAssemblies, _disableLazyLoading);
            var assemblies = builder.Build();
            _connectorAssemblies.Clear();

            foreach (var assembly_info in assemblies.Values)
            {
                _connectorAssemblies.Add(assembly_info.FilePath, assembly_info);
            }
        }

        public void RefreshPluginAssemblies(string core_folder, string plugins_folder)
        {
            // Both builders read _pluginAssemblies as their cached catalogue to skip unchanged
            // assemblies. The Clear below must therefore come after both Build calls, or every
            // plugin manifest would be read or generated again.
            var core_builder = new PriraTor.Integrations.Plugins.CatalogueBuilder(_logger, core_folder, _pluginAssemblies);
            var core_plugins = core_builder.Build();

            var plugins_builder = new PriraTor.Integrations.Plugins.CatalogueBuilder(_logger, plugins_folder, _pluginAssemblies);
            var plugins = plugins_builder.Build();

            _pluginAssemblies.Clear();

            // Core plugins are added before those from the plugins folder; paths from the two
            // folders share the one map.
            foreach (var assembly_info in core_plugins.Values)
            {
                _pluginAssemblies.Add(assembly_info.FilePath, assembly_info);
            }

            foreach (var assembly_info in plugins.Values)
            {
                _pluginAssemblies.Add(assembly_info.FilePath, assembly_info);
            }
        }

        public void Clear()
        {
            _connectorAssemblies.Clear();
            _pluginAssemblies.Clear();
        }
    }
}
