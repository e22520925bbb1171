/*
 * Keeps the registry of accepted plugins, keyed by plugin Id, and exposes it as a read-only list.
 * LoadFromCatalogue builds a Plugin with its licence query for each catalogue entry and hands it
 * to AddPlugin. AddPlugin rejects plugins that a connector replaces, duplicate Ids and unlicensed
 * plugins. UnloadAll unloads loaded plugins but keeps them registered, while Dispose empties the
 * registry and disposes each plugin.
 */
using System.Collections;
using PriraTor.Integrations.Licensing;
using PriraTor.Integrations.Models;
using Microsoft.Extensions.Logging;

namespace PriraTor.Integrations.Plugins;

public class PluginsManager : IPluginsManager, IReadOnlyList<Plugin>, IDisposable
{
    private readonly ILogger _logger;

    /// <summary>
    /// Uses the default string comparer, so Ids that differ only in case are separate entries.
    /// </summary>
    private readonly Dictionary<string, Plugin> _plugins;

    private readonly IApplicationLicenseProvider _licenseProvider;

    private readonly IDocumentCombinerFactory _documentCombinerFactory;

    public PluginsManager(ILogger logger,
        IApplicationLicenseProvider license_provider,
        IDocumentCombinerFactory document_combiner_factory)
    {
        _logger = logger;
        _plugins = new Dictionary<string, Plugin>();
        _licenseProvider = license_provider;
        _documentCombinerFactory = document_combiner_factory;
    }

    public int Count => _plugins.Count;

    /// <summary>
    /// Position follows the dictionary's enumeration order, and ElementAt walks the values on every
    /// call, so the cost grows with the index.
    /// </summary>
    public Plugin this[int index] => _plugins.Values.ElementAt(index);

    public Plugin this[string id] => _plugins[id];

    public bool ContainsId(string id)
    {
        return _plugins.ContainsKey(id);
    }

    public bool LoadFromCatalogue(IEnumerable<IntegrationAssemblyInfo> catalogue)
    {
        try
        {
            // The licence is read once and shared by every plugin's licence query; an exception
            // here ends the load and returns false.
            var application_license = _licenseProvider.License;

            foreach (var integration in catalogue)
            {
                // Each entry has its own try, so a bad entry is logged and the rest still load;
                // the method returns true even if every entry failed.
                try
                {
                    if (integration.Plugin == null)
                        throw new NullReferenceException("Plugin is null");

                    PluginLicenseQuery plugin_licence = new PluginLicenseQuery(application_license,                                                                                                integration.FilePath);

                    Plugin plugin = new Plugin(integration.FilePath,
                        integration.AssemblyVersion,
                        integration.Plugin,
                        plugin_licence,
                        _documentCombinerFactory,
                        _logger);

                    AddPlugin(plugin);
                }
                catch (Exception ex)
                {
                    _logger.LogError("{ex}", ex);
                }
            }

            return true;
        }
        catch (Exception ex)
        {
            _logger.LogError("{ex}", ex);
        }

        return false;
    }

    public bool AddPlugin(Plugin plugin)
    {
        // The checks run in this order, so a connector-replaced plugin is skipped before the
        // duplicate and licence checks, and for a repeated Id the first registration stays.
        if (HasConnectorAvailable(plugin))
        {
            _logger.LogDebug("Plugin '" + plugin.Id + "' is replaced by a connector and will be ignored");
            return false;
        }

        if (_plugins.ContainsKey(plugin.Id))
        {
            _logger.LogWarning("A plugin has already been registered with id '" + plugin.Id + "'");
            return false;
        }

        if (!plugin.IsLicensed)
        {
            _logger.LogDebug("Plugin '" + plugin.Id + "' is not licensed and will be ignored");
            return false;
        }

        _plugins.Add(plugin.Id, plugin);

        _logger.LogInformation($"Added plugin: Id='{plugin.Id}' DisplayName='{plugin.DisplayName}' Version='{plugin.Version}'");

        return true;
    }

    public static bool HasConnectorAvailable(Plugin plugin)
    {
        // Only plugins with CreatedByOI set can be replaced. The Id is upper-cased first, so
        // 'Therefore' becomes 'THEREFORE' and matches.
        if (plugin.CreatedByOI)
        {
            var id = plugin.Id.ToUpperInvariant();
            switch (id)
            {
                case "AUTHORITY6":
                    return true;

                case "INFOROUTER":
                    return true;

                case "CSV CREATOR":
                    return true;

                case "PRIRATOR ARCHIVER":
                    return true;

                case "DORSARIX":
                    return true;

                case "THEREFORE":
                    return true;

                case "ALRAVIA CONTENT SERVER":
                    return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Unload all plugins
    /// </summary>
    public void UnloadAll()
    {
        try
        {
            foreach (var plugin in _plugins.Values)
            {
                // Plugins stay registered after unloading. The single try wraps the whole loop, so
                // an exception from one Unload is logged and the plugins after it are not visited.
                if (plugin.IsLoaded)
                    plugin.Unload();
            }
        }
        catch (Exception ex)
        {
            _logger.LogError("{ex}", ex);
        }
    }

    public IEnumerator<Plugin> GetEnumerator()
    {
        return _plugins.Values.GetEnumerator();
    }

    IEnumerator IEnumerable.GetEnumerator()
    {
        return _plugins.Values.GetEnumerator();
    }

    #region IDisposable

    private volatile bool _isDisposed;

    public bool IsDisposed => _isDisposed;

    protected virtual void Dispose(bool disposing)
    {
        if (IsDisposed)
            return;

        if (disposing)
        {
            // The values are copied and the dictionary cleared before disposing, so the registry
            // ends up empty even if a plugin's Dispose throws; each throw is logged and the loop
            // goes on.
            var plugins = new List<Plugin>(_plugins.Values);
            _plugins.Clear();
            foreach (var plugin in plugins)
            {
                // dispose plugins
                try
                {
                    plugin.Dispose();
                }
                catch (Exception ex)
                {
                    _logger.LogError("{ex}", ex);
                }
            }
        }

        // The flag is set on both dispose paths, so any later call returns at once.
        _isDisposed = true;
    }

    public void Dispose()
    {
        Dispose(true);
    }

    #endregion
}
