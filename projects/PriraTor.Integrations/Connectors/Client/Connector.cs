/*
 * Wraps one client connector so the host can load it on demand, hand out operation contexts while
 * it runs, send it heartbeats and unload it. An instance comes either from a built-in connector
 * object that already exists (FromInstance) or from assembly metadata, in which case the connector
 * object is created from its assembly on the first EnsureLoaded. Loading, unloading and heartbeats
 * run while holding _syncObject. GetOperationContext raises _readLockCount and each returned
 * OperationContext lowers it on Dispose; Unload and SendHeartbeat wait until that count is zero.
 * The supported action types are read once from the actions catalogue at construction.
 */
using System.Diagnostics;
using System.Reflection;
using System.Runtime.CompilerServices;
using PriraTor.Connectors.Manifest;
using PriraTor.Connectors.Manifest.Client;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Integrations.Connectors.Client.Extensions;
using PriraTor.Integrations.Licensing;
using PriraTor.Integrations.Models;
using PriraTor.IO;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;

namespace PriraTor.Integrations.Connectors.Client
{
    public class Connector : IConnectorLoggerProvider, IConnectorAdapter
    {
        private readonly ILogger _logger;
        private readonly IConnectorServiceCollectionFactory _serviceCollectionFactory;
        /// <summary>
        /// Set only by the assembly-based constructor and null for connectors wrapped with
        /// FromInstance, which is why Dispose uses ?. on it.
        /// </summary>
        private readonly ConnectorLoadContext? _loadContext;
        /// <summary>
        /// Longest wait for _syncObject in EnsureLoaded; when it expires, EnsureLoaded throws
        /// TimeoutException rather than returning false.
        /// </summary>
        private readonly TimeSpan LOAD_TIMEOUT = TimeSpan.FromMinutes(2);
        /// <summary>
        /// Total time Unload keeps polling for the lock with zero open operation contexts before it
        /// throws TimeoutException.
        /// </summary>
        private readonly TimeSpan UNLOAD_TIMEOUT = TimeSpan.FromMinutes(2);
        /// <summary>
        /// Polling limit for SendHeartbeat; as with unloading, a heartbeat cannot run while any
        /// operation context is still open.
        /// </summary>
        private readonly TimeSpan HEARTBEAT_TIMEOUT = TimeSpan.FromSeconds(60);
        /// <summary>
        /// Wait for the lock in GetOperationContext; the nested EnsureLoaded call re-enters the
        /// monitor this thread already owns, so LOAD_TIMEOUT does not add to it.
        /// </summary>
        private readonly TimeSpan READ_TIMEOUT = TimeSpan.FromSeconds(30);
        /// <summary>
        /// Single monitor guarding loading, unloading, heartbeats and the check of the open-context
        /// count.
        /// </summary>
        private readonly object _syncObject = new object();
        /// <summary>
        /// Number of OperationContext objects handed out and not yet disposed; it changes through
        /// Interlocked, and any non-zero value holds back Unload and SendHeartbeat.
        /// </summary>
        private volatile int _readLockCount;
        private volatile bool _isDisposed;

        /// <summary>
        /// Wraps a connector object that already exists, so EnsureLoaded skips assembly loading;
        /// Version, AssemblyPath and DocumentationPath are not assigned here and stay null.
        /// </summary>
        private Connector(ClientConnectorInfo connector_info,
            IConnector connector_instance,
            ILogger logger,
            IConnectorServiceCollectionFactory service_collection_factory)
        {
            _logger = logger;
            _serviceCollectionFactory = service_collection_factory;

            Id = connector_info.Id;
            DisplayName = connector_info.DisplayName;
            Description = connector_info.Description;
            TypeName = connector_info.TypeName;

            //HACK: As the developer of this Library Connector, we have to determine if it is licensed via means that we can't publicly share
            CreatedByOI = true;
            ActionsCatalogue = connector_info.Actions.ToList();
            // Rejecting null matters here because this path has no load context or assembly path
            // from which the instance could be created later.
            ConnectorInstance = connector_instance ?? throw new ArgumentNullException(nameof(connector_instance));
            // Every licence flag is set to true, so ConnectorsManager.AddConnector never rejects a
            // wrapped built-in connector on licensing grounds.
            LicenseInfo = new ConnectorLicenseInfo
            {
                IsLicensed = true,
                LicensedForBulkImport = true,
                LicensedForDataSourceLookup = true,
                LicensedForKfi = true,
                LicensedForOutput = true,
                LicensedForRouting = true,
                LicensedForUpload = true
            };

            // Each flag is read once from the catalogue through SupportsActionType and never
            // recomputed, so it does not reflect whether loading later succeeds.
            SupportsImportDocument = ActionsCatalogue.SupportsActionType(ClientActionTypes.ImportDocument);
            SupportsImportDocuments = ActionsCatalogue.SupportsActionType(ClientActionTypes.ImportDocuments);
            SupportsKfiBrowsing = ActionsCatalogue.SupportsActionType(ClientActionTypes.KeyedFieldBrowser);
            SupportsValidation = ActionsCatalogue.SupportsActionType(ClientActionTypes.Validation);
            SupportsOutputDocument = ActionsCatalogue.SupportsActionType(ClientActionTypes.OutputDocument);
            SupportsUploadDocument = ActionsCatalogue.SupportsActionType(ClientActionTypes.UploadDocument);
            SupportsRoutingImport = ActionsCatalogue.SupportsActionType(ClientActionTypes.RoutingImport);
            SupportsRoutingOutput = ActionsCatalogue.SupportsActionType(ClientActionTypes.RoutingOutput);
            SupportsTableQuery = ActionsCatalogue.SupportsActionType(ClientActionTypes.TableQuery);
            SupportsDataSourceLookup = ActionsCatalogue.SupportsActionType(ClientActionTypes.DataSourceLookup);

            // True when at least one of the ten action-type flags above is set.
            SupportsAny = SupportsImportDocument ||
                          SupportsImportDocuments ||
                          SupportsKfiBrowsing ||
                          SupportsValidation ||
                          SupportsOutputDocument ||
                          SupportsUploadDocument ||
                          SupportsRoutingImport ||
                          SupportsRoutingOutput ||
                          SupportsTableQuery ||
                          SupportsDataSourceLookup;
        }

        /// <summary>
        /// Used for connectors compiled into the host: the connector info is read from the live
        /// instance, and the instance is wrapped without an assembly load context.
        /// </summary>
        public static Connector FromInstance(IConnector connector_instance,
            ILogger logger,
            IConnectorServiceCollectionFactory service_collection_factory)
        {
            //HACK: We don't need everything they specify insofar as this integration is licensed explicitly.

            var connectorInfo = ConnectorAssembly.GetClientConnectorInfo(connector_instance, logger);
            return new Connector(connectorInfo, connector_instance, logger, service_collection_factory);
        }

        /// <summary>
        /// Builds an adapter from assembly metadata without creating the connector yet;
        /// ConnectorInstance stays null until EnsureLoaded creates it through the load context made
        /// here.
        /// </summary>
        internal Connector(IntegrationAssemblyInfo assembly_info,
            ClientConnectorInfo connector_info,
            ConnectorLicenseInfo license_info,
            ILogger logger,
            IConnectorServiceCollectionFactory service_collection_factory)
        {
            _logger = logger;
            _serviceCollectionFactory = service_collection_factory;
            // One load context per connector, created from the connector id and the assembly file;
            // Dispose unloads it after the connector itself has been unloaded.
            _loadContext = new ConnectorLoadContext(logger, connector_info.Id, assembly_info.FilePath, false);

            Id = connector_info.Id;
            DisplayName = connector_info.DisplayName;
            Description = connector_info.Description;
            Version = new Version(assembly_info.AssemblyVersion);
            AssemblyPath = assembly_info.FilePath;
            TypeName = connector_info.TypeName;
            CreatedByOI = IntegrationLicenseUtil.IsDevelopedByFenbeVo(AssemblyPath);
            // Resolved once here by probing the file system, so documentation added after
            // construction is not picked up.
            DocumentationPath = ResolveDocumentationPath(logger, AssemblyPath, Id, connector_info.DocumentationPath);
            ActionsCatalogue = connector_info.Actions.ToList();
            // The licence comes from the factory's IConnectorLicenseQuery instead of being forced
            // to true as in the private constructor.
            LicenseInfo = license_info;

            SupportsImportDocument = ActionsCatalogue.SupportsActionType(ClientActionTypes.ImportDocument);
            SupportsImportDocuments = ActionsCatalogue.SupportsActionType(ClientActionTypes.ImportDocuments);
            SupportsKfiBrowsing = ActionsCatalogue.SupportsActionType(ClientActionTypes.KeyedFieldBrowser);
            SupportsValidation = ActionsCatalogue.SupportsActionType(ClientActionTypes.Validation);
            SupportsOutputDocument = ActionsCatalogue.SupportsActionType(ClientActionTypes.OutputDocument);
            SupportsUploadDocument = ActionsCatalogue.SupportsActionType(ClientActionTypes.UploadDocument);
            SupportsRoutingImport = ActionsCatalogue.SupportsActionType(ClientActionTypes.RoutingImport);
            SupportsRoutingOutput = ActionsCatalogue.SupportsActionType(ClientActionTypes.RoutingOutput);
            SupportsTableQuery = ActionsCatalogue.SupportsActionType(ClientActionTypes.TableQuery);
            SupportsDataSourceLookup = ActionsCatalogue.SupportsActionType(ClientActionTypes.DataSourceLookup);

            SupportsAny = SupportsImportDocument ||
                          SupportsImportDocuments ||
                          SupportsKfiBrowsing ||
                          SupportsValidation ||
                          SupportsOutputDocument ||
                          SupportsUploadDocument ||
                          SupportsRoutingImport ||
                          SupportsRoutingOutput ||
                          SupportsTableQuery ||
                          SupportsDataSourceLookup;
        }
        /// <inheritdoc />
        public string Id { get; }
        /// <inheritdoc />
        public Version Version { get; }
        /// <inheritdoc />
        public string DisplayName { get; }
        /// <inheritdoc />
        public string Description { get; }
        /// <inheritdoc />
        public string AssemblyPath { get; }
        /// <inheritdoc />
        public string TypeName { get; }
        /// <inheritdoc />
        public bool CreatedByOI { get; }
        /// <inheritdoc />
        public Uri? DocumentationPath { get; }
        /// <inheritdoc />
        public IReadOnlyList<IClientActionInfo> ActionsCatalogue { get; }
        /// <inheritdoc />
        public bool IsLoaded { get; private set; }
        public ConnectorLicenseInfo LicenseInfo { get; }
        public bool SupportsAny { get; }
        public bool SupportsImportDocument { get; }
        public bool SupportsImportDocuments { get; }
        public bool SupportsKfiBrowsing { get; }
        public bool SupportsValidation { get; }
        public bool SupportsOutputDocument { get; }
        public bool SupportsUploadDocument { get; }
        public bool SupportsRoutingImport { get; }
        public bool SupportsRoutingOutput { get; }
        public bool SupportsTableQuery { get; }
        public bool SupportsDataSourceLookup { get; }
        /// <summary>
        /// Returns a new ConnectorLogger built from this connector's Id and the shared logger on
        /// every call.
        /// </summary>
        public ConnectorLogger GetLogger()
        {
            return new ConnectorLogger(Id, _logger);
        }

        /// <summary>
        /// Null until EnsureLoaded creates it for assembly-based connectors, and set back to null
        /// by Dispose; OperationContext reads it from here.
        /// </summary>
        internal IConnector? ConnectorInstance { get; private set; }
        /// <summary>
        /// Filled by RegisterActions on each load attempt, even when the Load call that follows
        /// fails.
        /// </summary>
        internal IReadOnlyList<IActionDescriptor>? ActionDescriptors { get; private set; }
        /// <summary>
        /// Built from the service collection only after Load returns OK, then disposed and cleared
        /// by a successful Unload.
        /// </summary>
        public ServiceProvider? ServiceProvider { get; private set; }

        private BasicContext CreateBasicContext()
        {
            // Use common interface so it can be easily replicated for IConnectorGrpc
            return new BasicContext(GetLogger());
        }

        /// <summary>
        /// Under the monitor it creates the instance if needed, registers action descriptors, asks
        /// the service collection factory for a collection, calls Load, and on ActionResult.OK
        /// builds the ServiceProvider. Failures inside loading are logged and reported as false;
        /// apart from disposal, only a lock timeout throws.
        /// </summary>
        public bool EnsureLoaded()
        {
            ThrowIfDisposed();
            if (Monitor.TryEnter(_syncObject, LOAD_TIMEOUT))
            {
                try
                {
                    // An already loaded connector returns true at once, so repeated calls from
                    // GetOperationContext do no work.
                    if (!IsLoaded)
                    {
                        try
                        {
                            // This branch is taken for assembly-based connectors, whose
                            // constructor created _loadContext, hence the null-forgiving operator
                            // below.
                            if (ConnectorInstance is null)
                            {
                                if (AssemblyPath is null)
                                    throw new NullReferenceException(nameof(AssemblyPath) + " is null");

                                var assembly = new ConnectorAssembly(_loadContext!, AssemblyPath, _logger);
                                ConnectorInstance = assembly.CreateInstance<IConnector>(TypeName);
                            }

                            var context = CreateBasicContext();

                            _logger.LogDebug("Registering connector actions");
                            // Actions are registered before Load, so descriptors exist even if
                            // Load fails; a reload after Unload registers them again into a fresh
                            // registrar and replaces the list.
                            var actions = new ActionDescriptorRegistrar();
                            ConnectorInstance.RegisterActions(context, actions);
                            ActionDescriptors = actions.Items;

                            var connectorLogger = GetLogger();
                            // The collection is requested on each load attempt and handed to Load,
                            // so the connector can add its services before the provider is built.
                            var services = _serviceCollectionFactory.Create(Id, connectorLogger);

                            _logger.LogDebug("Calling Load() on connector");
                            if (ConnectorInstance.Load(context, services) == ActionResult.OK)
                            {
                                ServiceProvider = services.BuildServiceProvider();
                                IsLoaded = true;
                            }
                            else
                            {
                                // A non-OK result leaves the connector unloaded but keeps the
                                // created instance; the next EnsureLoaded call repeats
                                // registration and Load.
                                IsLoaded = false;
                            }
                        }
                        catch (Exception e)
                        {
                            // The exception is swallowed so callers see false; GetOperationContext
                            // turns that into its own exception.
                            _logger.LogError("{ex}", e);
                        }
                    }

                    return IsLoaded;
                }
                finally
                {
                    Monitor.Exit(_syncObject);
                }
            }

            // Reached only when the monitor could not be taken within LOAD_TIMEOUT.
            throw new TimeoutException($"Acquire write lock has timed-out. ConnectorId={Id}");
        }

        /// <summary>
        /// Loads the connector if needed and counts the new context as an open reader, all under
        /// the monitor. The caller must dispose the returned context; until it does, Unload and
        /// SendHeartbeat keep waiting and eventually time out.
        /// </summary>
        public IOperationContext GetOperationContext()
        {
            ThrowIfDisposed();
            if (Monitor.TryEnter(_syncObject, READ_TIMEOUT))
            {
                try
                {
                    // EnsureLoaded re-enters the monitor already held here, which Monitor allows
                    // for the owning thread, so this does not wait a second time.
                    if (!EnsureLoaded())
                        throw new Exception($"Load connector failed. ConnectorId={Id}");

                    // Incremented while still holding the monitor, the same lock under which
                    // WaitForNoReadersAndRunWithLock checks the count, so an unload cannot start
                    // between loading and handing out this context.
                    Interlocked.Increment(ref _readLockCount);
                    return new OperationContext(this);
                }
                finally
                {
                    Monitor.Exit(_syncObject);
                }
            }
            else
            {
                throw new TimeoutException($"Acquire read lock has timed-out. ConnectorId={Id}");
            }
        }

        /// <summary>
        /// Called from OperationContext.Dispose without the monitor, hence Interlocked; lowering
        /// the count lets the next unload or heartbeat poll go ahead.
        /// </summary>
        internal void DecrementReadLockCount()
        {
            Interlocked.Decrement(ref _readLockCount);
        }

        /// <summary>
        /// After waiting for zero open contexts it calls the connector's Unload, and disposes
        /// ServiceProvider and clears IsLoaded only when that returns OK, so a refused unload
        /// leaves everything running. It returns true whenever the connector ends up not loaded,
        /// including when it was never loaded. Exceptions from the connector are not caught here.
        /// Unlike the other entry points it does not check disposal, which lets Dispose call it.
        /// </summary>
        public bool Unload()
        {
            return WaitForNoReadersAndRunWithLock(() =>
            {
                if (IsLoaded)
                {
                    if (ConnectorInstance is not null)
                    {
                        var context = CreateBasicContext();
                        if (ConnectorInstance.Unload(context) == ActionResult.OK)
                        {
                            ServiceProvider?.Dispose();
                            ServiceProvider = null; //Clear it to allow garbage collection
                            IsLoaded = false;
                        }
                    }
                    else
                    {
                        // Without an instance there is nothing to call, so only the local state is
                        // reset.
                        ServiceProvider?.Dispose();
                        ServiceProvider = null; //Clear it to allow garbage collection
                        IsLoaded = false;
                    }
                }

                return !IsLoaded;
            }, UNLOAD_TIMEOUT);
        }

        /// <summary>
        /// Returns true only when the connector is loaded and its Heartbeat returns OK; not loaded,
        /// a null instance, a non-OK result or an exception all give false. Like Unload, it waits
        /// for zero open operation contexts for up to HEARTBEAT_TIMEOUT and then throws
        /// TimeoutException.
        /// </summary>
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
                        _logger.LogInformation($"Sending heartbeat to connector '{Id}'");

                        // With a null instance the ?. yields null, which is not equal to OK, so
                        // the result is false.
                        return ConnectorInstance?.Heartbeat(context) == ActionResult.OK;
                    }
                    catch (Exception e)
                    {
                        _logger.LogError("{ex}", e);
                    }
                }

                return false;
            }, HEARTBEAT_TIMEOUT);
        }

        /// <summary>
        /// Polls every 50 ms with a non-blocking TryEnter; func runs only when the monitor is taken
        /// and _readLockCount is zero, and it runs while the monitor is held. With the two-minute
        /// UNLOAD_TIMEOUT that is at most about 2,400 attempts before TimeoutException. Exceptions
        /// from func reach the caller after the monitor is released.
        /// </summary>
        private TResult WaitForNoReadersAndRunWithLock<TResult>(Func<TResult> func, TimeSpan timeout)
        {
            var sw = new Stopwatch();
            sw.Start();
            while (sw.Elapsed < timeout)
            {
                // No wait here: if another thread holds the monitor, this attempt is skipped and
                // the loop sleeps.
                if (Monitor.TryEnter(_syncObject))
                {
                    try
                    {
                        if (_readLockCount == 0)
                            return func();
                    }
                    finally
                    {
                        Monitor.Exit(_syncObject);
                    }
                }

                // Reached both when the monitor was busy and when contexts were still open.
                Thread.Sleep(50);
            }

            throw new TimeoutException($"Acquire write lock has timed-out. ConnectorId={Id}");
        }

        /// <summary>
        /// Lookup order is: documentation_path as an absolute URI, then relative to the assembly
        /// folder, then PriraTor_{id}_User_Guide.pdf, then {id}.pdf. Any error is logged and null
        /// is returned.
        /// </summary>
        private static Uri? ResolveDocumentationPath(ILogger logger, string assembly_path, string connector_id, string? documentation_path)
        {
            try
            {
                var directory = Path.GetDirectoryName(assembly_path)!;
                if (!string.IsNullOrEmpty(documentation_path))
                {
                    try
                    {
                        // Any string that parses as an absolute URI, such as an https address, is
                        // returned without checking that it exists.
                        return new Uri(documentation_path);
                    }
                    catch (System.UriFormatException)
                    {
                        // Expected exception when it's not a URL
                    }

                    // A relative value such as docs/guide.pdf fails URI parsing above and is
                    // probed next to the assembly, as <assembly folder>/docs/guide.pdf.
                    documentation_path = PathUtil.Combine(directory, documentation_path);
                    if (File.Exists(documentation_path))
                        return new Uri(documentation_path);
                }

                // For connector id abc the fallbacks are PriraTor_abc_User_Guide.pdf and then
                // abc.pdf in the assembly folder; they are also tried when a given
                // documentation_path was not found there.
                documentation_path = PathUtil.Combine(directory, $"PriraTor_{connector_id}_User_Guide.pdf");
                if (File.Exists(documentation_path))
                    return new Uri(documentation_path);

                documentation_path = PathUtil.Combine(directory, $"{connector_id}.pdf");
                if (File.Exists(documentation_path))
                    return new Uri(documentation_path);
            }
            catch (Exception e)
            {
                logger.LogError("{ex}", e);
            }

            return null;
        }

        #region Dispose

        /// <summary>
        /// Returns true if already disposed
        /// </summary>
        public bool IsDisposed => _isDisposed;

        /// <summary>
        /// Guards EnsureLoaded, GetOperationContext and SendHeartbeat; Unload is left unguarded so
        /// that Dispose can call it.
        /// </summary>
        private void ThrowIfDisposed()
        {
            if (_isDisposed)
                throw new ObjectDisposedException(nameof(Connector));
        }
        /// <summary>
        /// Free
        /// </summary>
        /// <param name="disposing"></param>
        protected virtual void Dispose(bool disposing)
        {
            // Teardown order: unload the connector, unload the assembly load context, dispose the
            // instance, then drop references. If Unload throws, for example TimeoutException
            // because a context is still open, the error is logged, the load-context unload in the
            // same try is skipped, and disposal continues. The object is marked disposed even when
            // steps failed, so a second call does nothing.
            if (!_isDisposed)
            {
                if (disposing)
                {
                    try
                    {
                        try
                        {
                            Unload();
                            _loadContext?.Unload();
                        }
                        catch (Exception e)
                        {
                            _logger.LogError("{ex}", e);
                        }

                        (ConnectorInstance as IDisposable)?.Dispose();
                    }
                    catch (Exception e)
                    {
                        _logger.LogError("{ex}", e);
                    }

                    // Cleared so that OperationContext objects still held elsewhere throw instead
                    // of reaching the disposed instance.
                    ConnectorInstance = null;
                    ActionDescriptors = null;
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
