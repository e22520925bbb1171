/*
 * Wraps a connector that runs in a separate host process behind the connector adapter interface.
 * The constructor reads identity and the supported action types from manifest data without
 * starting anything. EnsureLoaded lazily starts a local gRPC callback server, then a host client
 * given that server's port, asks the host for the connector's actions, and builds a service
 * provider. GetOperationContext loads on demand and passes the client, action descriptors and
 * shared request-scope factory to each context. Unload and Dispose stop the client and server and
 * release the provider, so the next EnsureLoaded builds everything anew.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using PriraTor.Connectors.Manifest;
using PriraTor.Connectors.Manifest.Client;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Dialogs;
using PriraTor.ConnectorHost.Shared;
using PriraTor.ConnectorHost.Shared.ConnectorHostServices;
using PriraTor.ConnectorHost.Shared.ConnectorHostServices.Contracts;
using PriraTor.Integrations.Connectors.ApplicationServices;
using PriraTor.Integrations.Connectors.Client.Extensions;
using PriraTor.Integrations.Grpc;
using PriraTor.Integrations.Models;
using PriraTor.IO;
using PriraTor.Primitives.Capture;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;

namespace PriraTor.Integrations.Connectors.Client.Grpc;

/// <summary>
/// Connector that runs in a separate process and communicates via gRPC.
/// </summary>
internal sealed class IsolatedConnector : IConnectorAdapter, IConnectorLoggerProvider
{
    private readonly Microsoft.Extensions.Logging.ILogger _logger;
    private readonly IConnectorServiceCollectionFactory _serviceCollectionFactory;
    private readonly IDocumentCombinerFactory _documentCombinerFactory;
    private readonly ILocalSettingsStoreFactory _localSettingsStoreFactory;
    /// <summary>
    /// Shared between the request-scope factory and the placeholder callback service, so callbacks
    /// from the host can see scopes opened around outgoing requests.
    /// </summary>
    private readonly RequestScopeStore _requestScopeStore;
    private readonly RequestScopeFactory _requestScopeFactory;
    /// <summary>
    /// Both stay null until the first EnsureLoaded and are reset to null by Unload; a non-null
    /// value is reused on the next load attempt.
    /// </summary>
    private GrpcServer? _callbackServer;
    private ConnectorHostService? _client;
    private IReadOnlyList<ActionDescriptor>? _actionDescriptors;

    private readonly object _syncObject = new();

    public IsolatedConnector(
        IntegrationAssemblyInfo assembly_info,
        ClientConnectorInfo connector_info,
        ConnectorLicenseInfo license_info,
        IConnectorServiceCollectionFactory service_collection_factory,
        IDocumentCombinerFactory document_combiner_factory,
        ILocalSettingsStoreFactory local_settings_store_factory,
        Microsoft.Extensions.Logging.ILogger logger)
    {
        _logger = logger;
        _serviceCollectionFactory = service_collection_factory;
        _documentCombinerFactory = document_combiner_factory;
        _localSettingsStoreFactory = local_settings_store_factory;
        _requestScopeStore = new RequestScopeStore();
        _requestScopeFactory = new RequestScopeFactory(_requestScopeStore, _logger);

        Id = connector_info.Id;
        DisplayName = connector_info.DisplayName;
        Description = connector_info.Description;
        // The assembly version string must parse as a Version, otherwise construction throws.
        Version = new Version(assembly_info.AssemblyVersion);
        AssemblyPath = assembly_info.FilePath;
        TypeName = connector_info.TypeName;
        CreatedByOI = Licensing.IntegrationLicenseUtil.IsDevelopedByFenbeVo(AssemblyPath);
        DocumentationPath = ResolveDocumentationPath(logger, AssemblyPath, Id, connector_info.DocumentationPath);
        // Copied into a list so the catalogue and the capability flags computed from it stay fixed
        // even if the source sequence changes later.
        ActionsCatalogue = connector_info.Actions.ToList();
        LicenseInfo = license_info;

        // Capability flags come from the manifest catalogue, not from the actions the host reports
        // in EnsureLoaded, so they are known without loading the connector.
        SupportsImportDocument = ActionsCatalogue.SupportsActionType(ClientActionTypes.ImportDocument);
        SupportsImportDocuments = ActionsCatalogue.SupportsActionType(ClientActionTypes.ImportDocuments);
        SupportsKfiBrowsing = ActionsCatalogue.SupportsActionType(ClientActionTypes.KfiBrowsing);
        SupportsValidation = ActionsCatalogue.SupportsActionType(ClientActionTypes.Validation);
        SupportsOutputDocument = ActionsCatalogue.SupportsActionType(ClientActionTypes.OutputDocument);
        SupportsUploadDocument = ActionsCatalogue.SupportsActionType(ClientActionTypes.UploadDocument);
        SupportsRoutingImport = ActionsCatalogue.SupportsActionType(ClientActionTypes.RoutingImport);
        SupportsRoutingOutput = ActionsCatalogue.SupportsActionType(ClientActionTypes.RoutingOutput);
        SupportsTableQuery = ActionsCatalogue.SupportsActionType(ClientActionTypes.TableQuery);
        SupportsDataSourceLookup = ActionsCatalogue.SupportsActionType(ClientActionTypes.DataSourceLookup);

        // True when at least one of the ten action types above is declared.
        SupportsAny = SupportsImportDocument || SupportsImportDocuments || SupportsKfiBrowsing || SupportsValidation ||
                      SupportsOutputDocument || SupportsUploadDocument || SupportsRoutingImport || SupportsRoutingOutput ||
                      SupportsTableQuery || SupportsDataSourceLookup;
    }

    public string Id { get; }

    public Version Version { get; }

    public string DisplayName { get; }

    public string Description { get; }

    public string AssemblyPath { get; }

    public string TypeName { get; }

    public bool CreatedByOI { get; }

    public Uri? DocumentationPath { get; }

    public IReadOnlyList<IClientActionInfo> ActionsCatalogue { get; }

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

    public ConnectorLogger GetLogger()
    {
        // Returns a new logger on each call, tagged with the connector Id and writing to the
        // injected logger.
        return new ConnectorLogger(Id, _logger);
    }

    public ServiceProvider? ServiceProvider { get; private set; }

    private BasicContext CreateBasicContext()
    {
        return new BasicContext(GetLogger());
    }

    /// <summary>
    /// The method either returns true or throws, so after it returns the compiler treats the client
    /// and callback server as non-null.
    /// </summary>
    [MemberNotNullWhen(true, nameof(_client), nameof(_callbackServer))]
    public bool EnsureLoaded()
    {
        // Once loaded, repeated calls return at once; loading again needs Unload first.
        if (IsLoaded)
        {
            return true;
        }

        // Create and start a gRPC server for callbacks
        if (_callbackServer == null)
        {
            // Services the connector host can call back into: logging, document combining,
            // placeholder replacement over the shared request-scope store, and local settings
            // keyed by this connector's Id.
            var services = new object[]
            {
                new LoggerService(_logger),
                new DocumentCombinerService(_documentCombinerFactory, _logger),
                new ReplacePlaceholderService(_requestScopeStore, _logger),
                new LocalSettingService(_localSettingsStoreFactory, Id)
            };

            // The server must be running before the host client is created below, because the
            // client is given its port.
            _callbackServer = new GrpcServer(services);
            _callbackServer.Start();
        }

        // Create a client for host services
        _client ??= new ConnectorHostService(_callbackServer.Port, AssemblyPath, _logger);

        // Disposed when the method returns, so the scope spans the GetActions call to the host.
        using var request_scope = _requestScopeFactory.Create(NullContext.Instance);

        // Talk to the host and load the connector.
        var service = _client.Create<IConnectorService>();

        // Load-time request context: no dialogs may be shown, there is no owner window or prior
        // document reference, and a new time-ordered version 7 GUID identifies the call.
        var actions_request = new GetConnectorActionsRequest
        {
            ConnectorId = Id,
            Context = new RequestContext
            {
                AcceptableDialogs = DialogFilter.None,
                ContextId = Guid.CreateVersion7(),
                OwnerHwnd = 0,
                PreviousDocumentReferences = Array.Empty<DocumentReference>(),
                RoutingMode = false,
                RunningAsService = false
            }
        };

        var get_actions_result = service.GetActions(actions_request);
        // A failed result throws out of EnsureLoaded before IsLoaded is set; the started server
        // and client remain and are reused by the next attempt.
        get_actions_result.ThrowIfFailed();

        var client_handler_factory = new ActionProviderClientHandlerFactory(_client, _requestScopeFactory);

        var client_factory = new ActionProviderClientFactory(Id, client_handler_factory);

        // All descriptors share one client factory bound to the host client and scope factory; a
        // null action list from the host yields an empty array rather than null.
        _actionDescriptors = get_actions_result.Value?.Select(x => new ActionDescriptor(new ClientActionInfo
        {
            Id = x.Id,
            DisplayName = x.DisplayName,
            Description = x.Description,
            ActionType = x.ActionType
        }, client_factory)).ToArray() ?? [];

        var logger = GetLogger();
        var services_collection = _serviceCollectionFactory.Create(Id, logger);

        // The service provider is built on each successful load and released by Unload.
        ServiceProvider = services_collection.BuildServiceProvider();

        // Set only after every step above has succeeded.
        IsLoaded = true;

        return true;
    }

    /// <summary>
    /// Gets the operation context. You must dispose this object when finished.
    /// </summary>
    public IOperationContext GetOperationContext()
    {
        // Throws if loading fails, so the context is never built around a null client.
        EnsureLoaded();

        return new OperationContext(Id, _client, _actionDescriptors, _requestScopeFactory);
    }

    public bool Unload()
    {
        try
        {
            // Cleared first so that if a later step throws, the next EnsureLoaded does not skip
            // loading.
            IsLoaded = false;

            if (_client != null)
            {
                // Dropping the client means the next load creates a new one, bound to the port of
                // the new callback server started alongside it.
                _client.Kill();
                _client = null;
            }

            if (_callbackServer != null)
            {
                _callbackServer.Stop();
                _callbackServer = null;
            }

            ServiceProvider?.Dispose();
            ServiceProvider = null;

            return true;
        }
        catch (Exception ex)
        {
            // Any exception yields false; fields after the failing step keep their values, while
            // IsLoaded is already false.
            _logger.LogError("Unload connector failed. Ex={ex}", ex);
            return false;
        }
    }

    public bool SendHeartbeat()
    {
        return true;
    }

    /// <summary>
    /// Lookup order: the configured path as an absolute URI, then the same path relative to the
    /// assembly folder, then "PriraTor_&lt;id&gt;_User_Guide.pdf", then "&lt;id&gt;.pdf". Returns
    /// null when none is found.
    /// </summary>
    private static Uri? ResolveDocumentationPath(
        Microsoft.Extensions.Logging.ILogger logger,
        string? assembly_path,
        string connector_id,
        string? documentation_path)
    {
        try
        {
            // Path.GetDirectoryName returns null for a null or root path; every candidate lookup
            // below combines against this folder.
            var path = Path.GetDirectoryName(assembly_path);

            if (!String.IsNullOrEmpty(documentation_path))
            {
                // Attempt to use the absolute path
                try
                {
                    // A string that parses as an absolute URI is returned without checking that
                    // the target exists; a relative string throws UriFormatException and falls
                    // through to the folder lookup.
                    return new Uri(documentation_path);
                }
                catch (UriFormatException)
                {
                    // ignored
                }

                // Attempt a relative path
                documentation_path = PathUtil.Combine(path, documentation_path);

                // The relative candidate is accepted only if the file exists; otherwise the
                // default names below are tried.
                if (System.IO.File.Exists(documentation_path))
                {
                    return new Uri(documentation_path);
                }
            }

            // For id "Acme.Files" this looks for "PriraTor_Acme.Files_User_Guide.pdf" beside the
            // assembly.
            documentation_path = PathUtil.Combine(path, "PriraTor_" + connector_id + "_User_Guide.pdf");
            if (System.IO.File.Exists(documentation_path))
            {
                return new Uri(documentation_path);
            }

            // Docs named with the connector id, e.g. "My.Connector.pdf"
            documentation_path = PathUtil.Combine(path, connector_id + ".pdf");
            if (System.IO.File.Exists(documentation_path))
            {
                return new Uri(documentation_path);
            }
        }
        catch (Exception ex)
        {
            // Any other failure, such as an I/O error, is logged and the method returns null as
            // for a miss.
            logger.LogError("{ex}", ex);
        }

        // Not found
        return null;
    }

    public bool IsDisposed => _isDisposed;

    private void ThrowIfDisposed()
    {
        if (_isDisposed)
        {
            throw new ObjectDisposedException("Connector");
        }
    }

    /// <summary>
    /// Volatile so a Dispose on one thread is seen by IsDisposed reads on others.
    /// </summary>
    private volatile bool _isDisposed;

    /// <summary>
    /// Repeat calls return at once. The flag is set after Unload whether or not Unload reported
    /// success, so a failed unload is not retried.
    /// </summary>
    private void Dispose(bool disposing)
    {
        if (_isDisposed)
        {
            return;
        }

        if (disposing)
        {
            Unload();
        }

        _isDisposed = true;
    }

    public void Dispose()
    {
        Dispose(disposing: true);
    }
}
