/*
 * Keeps a registry of enabled, licensed service connectors keyed by id, filled from an integration
 * assembly catalogue or one connector at a time, and exposes it as a read-only list. The
 * constructor starts a recurring timer that sends a heartbeat to each loaded connector in
 * parallel, every five minutes by default. Duplicate and unlicensed connectors are turned away
 * with a log entry instead of an exception. Dispose stops the timer and waits for it to finish
 * before it disposes the registered connectors and empties the registry.
 */
using PriraTor.Integrations.Models;
using PriraTor.Connectors.Manifest.Service;
using PriraTor.Integrations.Licensing;
using PriraTor.Primitives;
using Microsoft.Extensions.Logging;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace PriraTor.Integrations.Connectors.Service
{
    /// <summary>
    /// A manager for service connectors.
    /// </summary>
    public class ConnectorsManager : IConnectorsManager, IReadOnlyList<Connector>, IDisposable
    {
        private readonly ILogger _logger;
        private readonly IConnectorServiceCollectionFactory _serviceCollectionFactory;
        /// <summary>
        /// Uses the default string comparer, so ids are matched by exact, case-sensitive
        /// comparison.
        /// </summary>
        private readonly Dictionary<string, Connector> _connectors;
        private readonly IApplicationLicenseProvider _licenseProvider;
        private static readonly TimeSpan DefaultHeatbeatInterval = TimeSpan.FromMinutes(5);
        /// <summary>
        /// Stays null until StartHeartbeatTimer runs; StopHeartbeatTimer returns early in that
        /// case.
        /// </summary>
        private Timer? _heartbeatTimer;
        private volatile bool _isDisposed;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="logger">A logger instance.</param>
        /// <param name="license_provider">A licence provider.</param>
        /// <param name="service_collection_factory">A service collection factory.</param>
        public ConnectorsManager(
            ILogger logger,
            IApplicationLicenseProvider license_provider,
            IConnectorServiceCollectionFactory service_collection_factory)
        {
            _logger = logger;
            _serviceCollectionFactory = service_collection_factory;
            _connectors = new Dictionary<string, Connector>();
            _licenseProvider = license_provider;

            // The due time equals the interval, so the first heartbeat fires one interval after
            // construction, not at once.
            StartHeartbeatTimer(DefaultHeatbeatInterval);
        }

        public int Count
        {
            get
            {
                return _connectors.Count;
            }
        }

        public Connector this[int index]
        {
            get
            {
                // ElementAt walks the values up to the index on every call; an index outside 0 to
                // Count minus 1 throws ArgumentOutOfRangeException.
                return _connectors.Values.ElementAt(index);
            }
        }

        public Connector this[string id]
        {
            get
            {
                // An unknown id throws KeyNotFoundException; ContainsId can be checked first.
                return _connectors[id];
            }
        }

        public bool ContainsId(string id)
        {
            return _connectors.ContainsKey(id);
        }

        /// <summary>
        /// Loads and registers connectors from the connector info catalogue.
        /// </summary>
        /// <param name="catalogue">An integration assembly info catalogue.</param>
        public bool LoadFromCatalogue(IEnumerable<IntegrationAssemblyInfo> catalogue)
        {
            try
            {
                // Register all of the connectors that have service connectors
                var license_info = _licenseProvider.License;
                // Each assembly has its own try, so a failing assembly is logged and the rest
                // still load; the method then still returns true. Only a failure outside that
                // block, such as reading the licence or enumerating the catalogue, returns false.
                foreach (var @as in catalogue)
                {
                    try
                    {
                        // A null ServiceConnectors list is treated as empty.
                        foreach (var connector_info in @as.ServiceConnectors ?? new List<ServiceConnectorInfo>())
                        {
                            // Skip disabled connectors
                            if (!connector_info.Enabled)
                            {
                                continue;
                            }

                            // Register the connector
                            var connector = new Connector(@as, connector_info, license_info, _serviceCollectionFactory, _logger);
                            // The result is ignored, so duplicate or unlicensed connectors are
                            // skipped with only a log entry.
                            AddConnector(connector);
                        }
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

        public bool AddConnector(Connector connector)
        {
            // The first connector registered under an id wins; later ones with the same id are
            // rejected.
            if (_connectors.ContainsKey(connector.Id))
            {
                _logger.LogWarning($"A connector has already been registered with id '{connector.Id}'");
                return false;
            }

            // If it's not licensed then don't register it
            if (!connector.IsLicensed)
            {
                _logger.LogDebug($"Connector '{connector.Id}' is not licensed and will be ignored");
                return false;
            }

            // Reached only for an id not yet present and a licensed connector.
            _connectors.Add(connector.Id, connector);
            _logger.LogInformation($"Added connector: Id='{connector.Id}' DisplayName='{connector.DisplayName}' Version='{connector.Version}'");

            return true;
        }

        public void UnloadAll()
        {
            try
            {
                // A throwing Unload ends the loop: the error is logged and the connectors after it
                // are left loaded.
                foreach (var res in _connectors.Values)
                {
                    if (res.IsLoaded)
                    {
                        res.Unload();
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.LogError("{ex}", ex);
            }
        }

        #region Heartbeats

        private void HeartbeatTimerElapsed(object? state)
        {
            _logger.LogInformation("Starting connector heartbeats");
            try
            {
                // The heartbeat works on a copy of the values taken at tick time, so a connector
                // added during a run waits for the next tick.
                var connectors = new List<Connector>(_connectors.Values);
                Parallel.ForEach(
                    connectors,
                    (connector) =>
                    {
                        if (connector.IsLoaded)
                        {
                            // Catching per connector keeps one failed heartbeat from stopping the
                            // others; the outer catch covers failures from Parallel.ForEach
                            // itself.
                            try
                            {
                                connector.SendHeartbeat();
                            }
                            catch (Exception ex)
                            {
                                _logger.LogError("{ex}", ex);
                            }
                        }
                    });
            }
            catch (Exception ex)
            {
                _logger.LogError("{ex}", ex);
            }
            _logger.LogInformation("Finished connector heartbeats");
        }

        private void StartHeartbeatTimer(TimeSpan interval)
        {
            // Intervals under a minute are raised to one minute; for example, 30 seconds becomes
            // 60.
            if (interval.TotalMinutes < 1)
            {
                _logger.LogWarning("Heartbeat interval is too short. Forcing to 1 minute");
                interval = TimeSpan.FromMinutes(1);
            }

            _logger.LogInformation($"Starting connector heartbeat timer: Interval={(int)interval.TotalSeconds} seconds");
            // Due time and period are both the interval: with the default, ticks fall at 5, 10, 15
            // minutes and so on.
            _heartbeatTimer = new Timer(
                new TimerCallback(HeartbeatTimerElapsed),
                null,
                interval,
                interval);
        }

        private void StopHeartbeatTimer()
        {
            if (_heartbeatTimer == null)
            {
                return;
            }
            using (var are = new AutoResetEvent(false))
            {
                _logger.LogInformation("Stoping connector heartbeat timer");
                // Dispose with a wait handle signals the event once any running callback has
                // finished, and WaitOne blocks until then. This keeps a heartbeat from running
                // against connectors that Dispose is about to release.
                _heartbeatTimer.Dispose(are);
                are.WaitOne();
            }
        }

        #endregion Heartbeats

        #region IEnemerable

        public IEnumerator<Connector> GetEnumerator()
        {
            return _connectors.Values.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return _connectors.Values.GetEnumerator();
        }

        #endregion IEnemerable

        public bool IsDisposed => _isDisposed;

        /// <summary>
        /// Dispose implementation.
        /// </summary>
        /// <param name="disposing">This is set to false if being called from the finaliser.</param>
        protected virtual void Dispose(bool disposing)
        {
            if (!_isDisposed)
            {
                if (disposing)
                {
                    StopHeartbeatTimer();

                    // The registry is copied and cleared before the connectors are disposed, so it
                    // is already empty while they are torn down. Each connector is disposed in its
                    // own try, so one failure does not skip the rest.
                    var to_dispose = new List<Connector>(_connectors.Values);
                    _connectors.Clear();
                    foreach (var connector in to_dispose)
                    {
                        try
                        {
                            connector?.Dispose();
                        }
                        catch (Exception ex)
                        {
                            _logger.LogError("{ex}", ex);
                        }
                    }
                }

                // Set even when disposing is false, so any later call does nothing.
                _isDisposed = true;
            }
        }

        /// <summary>
        /// Dispose the instance.
        /// </summary>
        public void Dispose()
        {
            // Do not change this code. Put cleanup code in Dispose(bool disposing)
            Dispose(true);
        }
    }
}
