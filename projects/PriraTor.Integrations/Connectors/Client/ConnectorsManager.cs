/*
 * Keeps the host's registry of connector adapters, keyed by connector Id. Catalogue connectors go
 * through ConnectorFactory and built-in ones through Connector.FromInstance, and both end in
 * AddConnector, which keeps the first adapter per Id and drops unlicensed ones. It can also unload
 * every loaded adapter, and it disposes them all when the manager is disposed.
 */
using PriraTor.Integrations.Models;
using PriraTor.Connectors.Sdk.Client;
using Microsoft.Extensions.Logging;

namespace PriraTor.Integrations.Connectors.Client
{
    public class ConnectorsManager : IConnectorsManager
    {
        private readonly ILogger _logger;
        /// <summary>
        /// Uses the default string comparer, so Ids match case-sensitively; an Id registered twice
        /// keeps its first adapter.
        /// </summary>
        private readonly Dictionary<string, IConnectorAdapter> _connectors;
        private readonly ConnectorFactory _connectorFactory;
        private readonly IConnectorServiceCollectionFactory _serviceCollectionFactory;
        private volatile bool _isDisposed;

        public ConnectorsManager(ILogger logger,
            ConnectorFactory connector_factory,
            IConnectorServiceCollectionFactory service_collection_factory)
        {
            _logger = logger;
            _connectors = new Dictionary<string, IConnectorAdapter>();
            _connectorFactory = connector_factory;
            _serviceCollectionFactory = service_collection_factory;
        }

        public int Count => _connectors.Count;

        /// <summary>
        /// ElementAt walks the dictionary values on each call, so indexing takes time linear in
        /// Count.
        /// </summary>
        public IConnectorAdapter this[int index] => _connectors.Values.ElementAt(index);
        /// <summary>
        /// Throws KeyNotFoundException for an unknown Id; check ContainsId first.
        /// </summary>
        public IConnectorAdapter this[string id] => _connectors[id];

        public bool ContainsId(string id)
        {
            return _connectors.ContainsKey(id);
        }

        /// <summary>
        /// Each assembly is handled in its own try, so a failing entry is logged and the rest
        /// continue, while connectors already added from that assembly stay registered. Disabled
        /// connectors are skipped, and rejected duplicates or unlicensed ones leave only a log
        /// entry, so true means only that the catalogue was enumerated. False comes only from an
        /// exception while enumerating it.
        /// </summary>
        public bool LoadFromCatalogue(IEnumerable<IntegrationAssemblyInfo> catalogue)
        {
            try
            {
                foreach (var item in catalogue)
                {
                    try
                    {
                        // A null ClientConnectors list is treated as empty.
                        foreach (var i in item.ClientConnectors ?? [])
                        {
                            if (i.Enabled)
                            {
                                var connector = _connectorFactory.Create(item, i);
                                AddExternalConnector(connector);
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        _logger.LogError("{ex}", e);
                    }
                }

                return true;
            }
            catch (Exception e)
            {
                _logger.LogError("{ex}", e);
            }

            return false;
        }

        /// <summary>
        /// One try covers the whole loop, so the first failure stops the remaining built-ins, keeps
        /// those already added and returns false.
        /// </summary>
        public bool LoadInternalConnectors(IList<IConnector> internal_connectors)
        {
            try
            {
                _logger.LogInformation("Loading built-in connectors");
                foreach (var item in internal_connectors)
                {
                    var connector = Connector.FromInstance(item, _logger, _serviceCollectionFactory);
                    AddInternalConnector(connector);
                }

                return true;
            }
            catch (Exception e)
            {
                _logger.LogError("{ex}", e);
            }

            return false;
        }

        public bool AddExternalConnector(IConnectorAdapter connector)
        {
            return AddConnector(connector);
        }

        /// <summary>
        /// The duplicate check runs before the licence check, so an adapter with a taken Id is
        /// rejected even if licensed; two entries with Id abc leave the first one registered.
        /// </summary>
        private bool AddConnector(IConnectorAdapter connector)
        {
            if (_connectors.ContainsKey(connector.Id))
            {
                _logger.LogWarning($"A connector has already been registered with id '{connector.Id}'");
                return false;
            }

            // We don't want to include a connector that isn't licensed for the product.
            if (!connector.LicenseInfo.IsLicensed)
            {
                _logger.LogDebug($"Connector '{connector.Id}' is not licensed and will be ignored");
                return false;
            }

            _connectors.Add(connector.Id, connector);
            // Adapters from FromInstance have no Version assigned, so that part of the message is
            // empty for them.
            _logger.LogInformation($"Added connector: Id='{connector.Id}' DisplayName='{connector.DisplayName}' Version='{connector.Version}'");

            return true;
        }

        public bool AddInternalConnector(Connector connector)
        {
            return AddConnector(connector);
        }

        /// <summary>
        /// Only loaded adapters are unloaded, and their return values are ignored; because one try
        /// surrounds the loop, a single throwing Unload, such as a lock timeout, stops the
        /// remaining ones.
        /// </summary>
        public void UnloadAll()
        {
            try
            {
                foreach (var connector in _connectors.Values)
                {
                    if (connector.IsLoaded)
                        connector.Unload();
                }
            }
            catch (Exception ex)
            {
                _logger.LogError("{ex}", ex);
            }
        }

        public IEnumerator<IConnectorAdapter> GetEnumerator()
        {
            return _connectors.Values.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return _connectors.Values.GetEnumerator();
        }

        #region Dispose

        /// <summary>
        /// Returns true if already disposed
        /// </summary>
        public bool IsDisposed => _isDisposed;

        /// <summary>
        /// Free
        /// </summary>
        /// <param name="disposing"></param>
        protected virtual void Dispose(bool disposing)
        {
            if (!_isDisposed)
            {
                if (disposing)
                {
                    // The values are copied and the dictionary is cleared before disposing, and
                    // each adapter gets its own try so one failure does not stop the others;
                    // adapters that are not IDisposable are simply dropped.
                    var connectors = new List<IConnectorAdapter>(_connectors.Values);
                    _connectors.Clear();

                    foreach (var item in connectors)
                    {
                        try
                        {
                            (item as IDisposable)?.Dispose();
                        }
                        catch (Exception e)
                        {
                            _logger.LogError("{ex}", e);
                        }
                    }
                }

                _isDisposed = true;
            }
        }

        /// <inheritdoc />
        public void Dispose()
        {
            Dispose(disposing: true);
        }

        #endregion
    }
}
