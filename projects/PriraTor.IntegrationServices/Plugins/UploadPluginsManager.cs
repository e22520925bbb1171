/*
 * Builds, once at construction, a case-insensitive map from plugin id to UploadPlugin that holds
 * only the plugins reporting upload support. The map is then exposed as a read-only collection
 * with lookups by position or by id. A loading error is logged, and whatever was added before the
 * failure stays in place.
 */
#nullable enable

using PriraTor.Integrations.Plugins;
using PriraTor.IntegrationServices.Services;
using Microsoft.Extensions.Logging;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace PriraTor.IntegrationServices.Plugins
{
    internal class UploadPluginsManager : IUploadPluginsManager
    {
        private readonly ILogger _logger;
        private readonly IPluginsManager _pluginManager;
        private readonly IIntegrationUtils _integrationUtils;
        private readonly Dictionary<string, UploadPlugin> _uploadPlugins;

        public UploadPluginsManager(ILogger<UploadPluginsManager> logger, IPluginsManager plugin_manager, IIntegrationUtils integration_utils)
        {
            _logger = logger;
            _pluginManager = plugin_manager;
            _integrationUtils = integration_utils;
            // Ids compare with current-culture case-insensitivity, so "abc" and "ABC" are the same
            // key for ContainsId and the string indexer.
            _uploadPlugins = new(StringComparer.CurrentCultureIgnoreCase);

            LoadAll();
        }

        private void LoadAll()
        {
            try
            {
                foreach (var plugin in _pluginManager)
                {
                    if (plugin.SupportsUpload)
                    {
                        // Dictionary.Add throws on a duplicate id; the catch below then ends the
                        // loop, so plugins after it are not loaded.
                        _uploadPlugins.Add(plugin.Id, new UploadPlugin(plugin, _integrationUtils));
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.LogError("Load upload plugins failed. Ex={ex}", ex);
            }
        }

        public UploadPlugin this[int index]
        {
            get
            {
                // Position follows the dictionary's value order. ElementAt walks the values and
                // throws ArgumentOutOfRangeException when index is not below Count.
                return _uploadPlugins.Values.ElementAt(index);
            }
        }

        public UploadPlugin this[string id]
        {
            get
            {
                // Throws KeyNotFoundException for an unknown id, so callers check ContainsId
                // first.
                return _uploadPlugins[id];
            }
        }

        public int Count
        {
            get
            {
                return _uploadPlugins.Count;
            }
        }

        public bool ContainsId(string id)
        {
            return _uploadPlugins.ContainsKey(id);
        }

        public IEnumerator<UploadPlugin> GetEnumerator()
        {
            return _uploadPlugins.Values.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return _uploadPlugins.Values.GetEnumerator();
        }
    }
}
