/*
 * Represents one service connector and manages its lifetime inside its own non-collectible load
 * context. Capabilities are fixed at construction from the manifest's action list and the licence
 * check. The connector instance is created and loaded lazily by EnsureLoaded. One monitor
 * serialises loading, unloading and heartbeats, and a count of outstanding operation contexts
 * makes Unload and SendHeartbeat wait until no operation is running. EnsureLoaded,
 * GetOperationContext and SendHeartbeat throw ObjectDisposedException after Dispose.
 */
using PriraTor.Connectors.Manifest;
using PriraTor.Connectors.Manifest.Client;
using PriraTor.Connectors.Manifest.Service;
using PriraTor.Connectors.Sdk.Service;
using PriraTor.Integrations.Connectors.Service.Extensions;
using PriraTor.Integrations.Licensing;
using PriraTor.Integrations.Models;
using PriraTor.Licensing.Models;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace PriraTor.Integrations.Connectors.Service;

public class Connector : IConnectorLoggerProvider, IDisposable
{
    private readonly ILogger _logger;
    private readonly IConnectorServiceCollectionFactory _serviceCollectionFactory;
    private readonly ConnectorLoadContext _loadContext;
    /// <summary>
    /// Counts the operation contexts that GetOperationContext has handed out and
    /// DecrementReadLockCount has not yet released; Unload and SendHeartbeat run only while it is
    /// zero.
    /// </summary>
    private volatile int _readLockCount;
    /// <summary>
    /// Timeouts for taking the monitor: loading and unloading wait up to 2 minutes, heartbeats 60
    /// seconds, and GetOperationContext 30 seconds before its inner EnsureLoaded wait begins.
    /// </summary>
    private readonly TimeSpan LOAD_TIMEOUT = TimeSpan.FromMinutes(2);
    private readonly TimeSpan UNLOAD_TIMEOUT = TimeSpan.FromMinutes(2);
    private readonly TimeSpan HEARTBEAT_TIMEOUT = TimeSpan.FromSeconds(60);
    private readonly TimeSpan READ_TIMEOUT = TimeSpan.FromSeconds(30);
    private readonly object _syncObject = new object();
    private volatile bool _isDisposed;

    public Connector(IntegrationAssemblyInfo assembly_info, ServiceConnectorInfo connector_info, PriraTorLicense license, IConnectorServiceCollectionFactory service_collection_factory, ILogger logger)
    {
        _logger = logger;
        _serviceCollectionFactory = service_collection_factory;
        // The context is not collectible, so the connector's assemblies stay loaded even after
        // Unload.
        _loadContext = new ConnectorLoadContext(logger, connector_info.Id, assembly_info.FilePath, false);
        Id = connector_info.Id;
        DisplayName = connector_info.DisplayName;
        Description = connector_info.Description;
        // Throws when AssemblyVersion is not a parsable version string, which fails the
        // constructor.
        Version = new Version(assembly_info.AssemblyVersion);
        AssemblyPath = assembly_info.FilePath;
        TypeName = connector_info.TypeName;
        CreatedByOI = IntegrationLicenseUtil.IsDevelopedByFenbeVo(AssemblyPath);
        // A null action list becomes empty, so every Supports flag, SupportsAny included, is
        // false.
        ActionsCatalogue = connector_info.Actions ?? [];
        IsLicensed = IntegrationLicenseUtil.IsLicensedToRunUpload(license, AssemblyPath);
        SupportsBrowse = ActionsCatalogue.SupportsActionType(ServiceActionTypes.Browse);
        SupportsDownload = ActionsCatalogue.SupportsActionType(ServiceActionTypes.Download);
        SupportsLookup = ActionsCatalogue.SupportsActionType(ServiceActionTypes.Lookup);
        SupportsSearch = ActionsCatalogue.SupportsActionType(ServiceActionTypes.Search);
        SupportsUpload = ActionsCatalogue.SupportsActionType(ServiceActionTypes.Upload);
        SupportsAny = SupportsBrowse || SupportsDownload || SupportsLookup || SupportsSearch || SupportsUpload;
    }

    public string Id { get; }
    public Version Version { get; }
    public string DisplayName { get; }
    public string Description { get; }
    public string AssemblyPath { get; }
    public string TypeName { get; }
    public bool CreatedByOI { get; }
    public IReadOnlyList<IServiceActionInfo> ActionsCatalogue { get; }
    public bool IsLoaded { get; private set; }
    public bool IsLicensed { get; }
    public bool SupportsAny { get; }
    public bool SupportsBrowse { get; }
    public bool SupportsDownload { get; }
    public bool SupportsLookup { get; }
    public bool SupportsSearch { get; }
    public bool SupportsUpload { get; }
    internal IConnector? ConnectorInstance { get; private set; }
    internal IReadOnlyList<IActionDescriptor>? ActionDescriptors { get; private set; }
    public ServiceProvider? ServiceProvider { get; private set; }

    public ConnectorLogger GetLogger()
    {
        return new ConnectorLogger(Id, _logger);
    }

    private BasicContext CreateBasicContext()
    {
        return new BasicContext(GetLogger());
    }

    public bool EnsureLoaded()
    {
        ThrowIfDisposed();
        // Monitor is re-entrant, so GetOperationContext can call this method while it already
        // holds the same lock.
        if (!Monitor.TryEnter(_syncObject, LOAD_TIMEOUT))
        {
            throw new TimeoutException($"Acquire write lock has timed-out. ConnectorId={Id}");
        }
        try
        {
            if (!IsLoaded)
            {
                try
                {
                    // The instance is created once and kept across Unload, so a reload calls Load
                    // again on the same object.
                    if (ConnectorInstance == null)
                    {
                        ConnectorAssembly connector_assembly = new(_loadContext, AssemblyPath, _logger);
                        ConnectorInstance = connector_assembly.CreateInstance<IConnector>(TypeName);
                    }
                    var context = CreateBasicContext();
                    _logger.LogDebug("Registering connector actions");
                    ActionDescriptorRegistrar registrar = new();
                    // Actions are registered again on every load, and the new descriptors replace
                    // the previous ones.
                    ConnectorInstance.RegisterActions(context, registrar);
                    ActionDescriptors = registrar.Items;
                    var logger = GetLogger();
                    var serviceCollection = _serviceCollectionFactory.Create(Id, logger);
                    _logger.LogDebug("Calling Load() on connector");
                    // Only a true result from Load builds the service provider and marks the
                    // connector loaded; false leaves it unloaded, so the next call tries again.
                    if (ConnectorInstance.Load(context, serviceCollection))
                    {
                        ServiceProvider = serviceCollection.BuildServiceProvider();
                        IsLoaded = true;
                    }
                    else
                    {
                        IsLoaded = false;
                    }
                }
                catch (Exception ex)
                {
                    // Exceptions are logged, not rethrown, and the method then returns IsLoaded,
                    // which is still false.
                    _logger.LogError("{ex}", ex);
                }
            }
            return IsLoaded;
        }
        finally
        {
            Monitor.Exit(_syncObject);
        }
    }

    public IOperationContext GetOperationContext()
    {
        ThrowIfDisposed();
        if (!Monitor.TryEnter(_syncObject, READ_TIMEOUT))
        {
            throw new TimeoutException($"Acquire read lock has timed-out. ConnectorId={Id}");
        }
        try
        {
            // Loading happens under the lock so that a caller gets a context only for a loaded
            // connector. The count is raised before the lock is released, so a writer that takes
            // the lock next sees it.
            if (!EnsureLoaded())
            {
                throw new Exception($"Load connector failed. ConnectorId={Id}");
            }
            Interlocked.Increment(ref _readLockCount);
        }
        finally
        {
            Monitor.Exit(_syncObject);
        }
        // Each context counted here must be matched by one DecrementReadLockCount call; otherwise
        // later Unload and SendHeartbeat calls keep waiting until they time out.
        return new OperationContext(this);
    }

    internal void DecrementReadLockCount()
    {
        Interlocked.Decrement(ref _readLockCount);
    }

    public bool Unload()
    {
        return WaitForNoReadersAndRunWithLock(() =>
        {
            if (IsLoaded)
            {
                if (ConnectorInstance is not null)
                {
                    var context = CreateBasicContext();
                    // When the connector's own Unload returns false, the connector stays loaded
                    // and this method returns false.
                    if (ConnectorInstance.Unload(context))
                    {
                        ServiceProvider?.Dispose();
                        ServiceProvider = null;
                        IsLoaded = false;
                    }
                }
                else
                {
                    ServiceProvider?.Dispose();
                    ServiceProvider = null;
                    IsLoaded = false;
                }
            }
            // True whenever the connector is unloaded afterwards, including when it was never
            // loaded.
            return !IsLoaded;
        }, UNLOAD_TIMEOUT);
    }

    public bool SendHeartbeat()
    {
        ThrowIfDisposed();
        return WaitForNoReadersAndRunWithLock(() =>
        {
            if (IsLoaded)
            {
                try
                {
                    var context = CreateBasicContext();
                    _logger.LogInformation("Sending heartbeat to connector '" + Id + "'");
                    // A null instance counts as a healthy heartbeat. An exception is logged and
                    // reported as false, and so is a connector that is not loaded.
                    return ConnectorInstance?.Heartbeat(context) ?? true;
                }
                catch (Exception ex)
                {
                    _logger.LogError("{ex}", ex);
                }
            }
            return false;
        }, HEARTBEAT_TIMEOUT);
    }

    /// <summary>
    /// Retries every 50 ms until it holds the monitor while no operation context is outstanding,
    /// then runs func under the lock; e.g. the 2-minute unload timeout allows up to about 2400
    /// attempts before TimeoutException.
    /// </summary>
    private TResult WaitForNoReadersAndRunWithLock<TResult>(Func<TResult> func, TimeSpan timeout)
    {
        System.Diagnostics.Stopwatch sw = new System.Diagnostics.Stopwatch();
        sw.Start();
        while (sw.Elapsed < timeout)
        {
            if (Monitor.TryEnter(_syncObject))
            {
                try
                {
                    if (_readLockCount == 0)
                    {
                        return func();
                    }
                }
                finally
                {
                    Monitor.Exit(_syncObject);
                }
            }
            Thread.Sleep(50);
        }
        throw new TimeoutException($"Acquire write lock has timed-out. ConnectorId={Id}");
    }

    public bool IsDisposed
    {
        get
        {
            return _isDisposed;
        }
    }

    private void ThrowIfDisposed()
    {
        if (_isDisposed)
        {
            throw new ObjectDisposedException(GetType().FullName);
        }
    }

    /// <summary>
    /// Unload and then the instance's own disposal are attempted in turn, and each failure is only
    /// logged. The references are then cleared, and the disposed flag is set even when disposing is
    /// false.
    /// </summary>
    protected virtual void Dispose(bool disposing)
    {
        if (!_isDisposed)
        {
            if (disposing)
            {
                try
                {
                    try
                    {
                        Unload();
                    }
                    catch (Exception ex)
                    {
                        _logger.LogError("{ex}", ex);
                    }
                    (ConnectorInstance as IDisposable)?.Dispose();
                }
                catch (Exception ex)
                {
                    _logger.LogError("{ex}", ex);
                }
                ConnectorInstance = null;
                ActionDescriptors = null;
            }
            _isDisposed = true;
        }
    }

    public void Dispose()
    {
        Dispose(disposing: true);
    }
}
