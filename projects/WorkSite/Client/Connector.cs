/*
 * Ties the connector's actions to a document server and manages one cached WorkSiteClient.
 * RegisterActions gives each provider a factory that passes this instance, so every provider
 * reaches the server through CreateConnection and shares the _worksite field. CreateConnection
 * builds ConnectParameters from the connection settings after placeholder expansion. It reuses the
 * cached client when the parameters match and the client is still connected, and otherwise calls
 * Connect again. CloseConnections disposes and clears the cache. Unload and TestConnection call
 * it, so the next CreateConnection builds a fresh client.
 */
using PriraTor.Connectors.Sdk;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Sdk.Service;
using PriraTor.Connectors.WorkSite.Client.Actions;
using PriraTor.Connectors.WorkSite.Library;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace PriraTor.Connectors.WorkSite.Client;

/// <summary>
/// This class handles the connection and disconnection processes.
/// </summary>
internal class Connector : IConnector, IConnectionTestFeature
{
    private const string SERVER = "Server";
    private const string USERNAME = "Username";
    private const string PASSWORD = "Password";
    private const string DATABASE = "Database";
    
    /// <summary>
    /// One client for the whole connector. It is null until the first CreateConnection and again
    /// after CloseConnections.
    /// </summary>
    private WorkSiteClient _worksite;


    public string Id { get; } = "iManage.Work";
    public string DisplayName { get; } = "iManage Work";
    public string Description { get; } = "iManage Work Connector";

    /// <summary>
    /// Read from the assembly; for example, version 5.2 puts the segment "5.2" into
    /// DocumentationPath.
    /// </summary>
    private static Version Version { get; } = typeof(Connector).Assembly.GetName().Version;
    public string DocumentationPath { get; } = $"https://docs.vendor.example/desktop-server/{Version.Major}.{Version.Minor}/imanage-autonomy-worksite";

    public void RegisterActions(IBasicContext context, IConnectorActions actions)
    {
        // Each registration pairs an SDK interface with a factory that injects this connector.
        // Several providers share IKfiBrowse and are told apart by their action ids.
        actions.RegisterType<IJobImportDocument, JobImportDocumentProvider>(() => new JobImportDocumentProvider(this),
            new ActionDescription("ImportDocument", "Import Document", "Import a document."));

        actions.RegisterType<IJobOutputDocument, JobOutputDocumentProvider>(() => new JobOutputDocumentProvider(this),
            new ActionDescription("OutputDocument", "Output Document", "Output document."));
        
        actions.RegisterType<IKfiBrowse, CustomAttributeSearchProvider>(() => new CustomAttributeSearchProvider(this),
            new ActionDescription("CustomAttributeSearch", "Search for Custom Attribute", "Search for a custom attribute."));

        actions.RegisterType<IKfiBrowse, DocumentAndFolderBrowseProvider>(() => new DocumentAndFolderBrowseProvider(this),
            new ActionDescription("DocumentAndFolderBrowse", "Browse for Document or Folder", "Browse for a document, folder, or workspace."));

        actions.RegisterType<IKfiBrowse, DocumentClassSearchProvider>(() => new DocumentClassSearchProvider(this),
            new ActionDescription("DocumentClassSearch", "Search for Classes", "Search for document classes."));

        actions.RegisterType<IKfiBrowse, ObjectPropertyLookupProvider>(() => new ObjectPropertyLookupProvider(this),
            new ActionDescription("ObjectPropertyLookup", "Lookup Object Properties", "Lookup an object's properties."));

        actions.RegisterType<IKfiBrowse, UserSearchProvider>(() => new UserSearchProvider(this),
            new ActionDescription("UserSearch", "Search for User", "Search for a user."));

        actions.RegisterType<IUploadDocument, UploadDocumentProvider>(() => new UploadDocumentProvider(this),
            new ActionDescription("UploadDocument", "Upload Document", "Upload a new document or revision."));
    }

    public bool SettingDefinitions(IContext context, ISettings connection_settings)
    {
        // Define the available settings.
        connection_settings.AddTextSetting(SERVER, SERVER, "Enter the name or IP address of the WorkSite Server");

        // Per the prompts, a blank user and password mean trusted login; they reach
        // ConnectParameters as empty strings.
        connection_settings.AddTextSetting(USERNAME, "User", "Enter the WorkSite user ID (leave blank to use trusted login)");

        connection_settings.AddPasswordSetting(PASSWORD, PASSWORD, "Enter the password associated with the WorkSite user ID (leave blank to use trusted login)");

        connection_settings.AddTextSetting(DATABASE, DATABASE, "Enter the WorkSite database name");

        return true;
    }

    /// <summary>
    /// Always reports OK without contacting the server.
    /// </summary>
    public ActionResult Heartbeat(IBasicContext context)
    {
        return ActionResult.OK;
    }

    /// <summary>
    /// Wraps the tuple overload for callers that want a bool. It shows the error to the user on
    /// failure, when the out client is null.
    /// </summary>
    public bool CreateConnection(IContext context, ISettings connection_settings, out WorkSiteClient work_site_client)
    {
        (bool success, string error, WorkSiteClient client) = CreateConnection(context, connection_settings);
        work_site_client = client;

        if (!success)
        {
            context.LogUserErrorMessage(error);
        }

        return success;
    }

    public (bool Success, string ErrorString, WorkSiteClient Client) CreateConnection(IContext context, ISettings connection_settings)
    {
        try
        {
            // Null setting values become empty strings before expansion. Only Password is expanded
            // with secure placeholders included.
            ConnectParameters connect_params = new ConnectParameters
            {
                Server = context.ReplacePlaceholders(connection_settings[SERVER].Value ?? string.Empty, null),
                Username = context.ReplacePlaceholders(connection_settings[USERNAME].Value ?? string.Empty, null),
                Password = context.ReplacePlaceholders(connection_settings[PASSWORD].Value ?? string.Empty, new ReplacePlaceholderOptions { IncludeSecurePlaceholders = true }),
                Database = context.ReplacePlaceholders(connection_settings[DATABASE].Value ?? string.Empty, null)
            };

            // The client is created lazily, once, and then reused until CloseConnections clears
            // it.
            if (_worksite == null)
            {
                context.Logger.LogInformation("Initialising WorkSite handler");
                _worksite = new WorkSiteClient(context.Logger, false);
            }
        
            WorkSiteClient worksite = _worksite;

            // Check if we already have a session to this server its host
            if (_worksite.ConnectionParams != null && _worksite.ConnectionParams.Equals(connect_params) && _worksite.IsConnected)
            {
                context.Logger.LogInformation("Using existing session " + connect_params.Server);
                return (true, string.Empty, worksite);
            }

            // On success the cached client itself is returned. On failure the error text from
            // Connect is returned with a null client.
            if (_worksite.Connect(connect_params, out string error))
            {
                context.Logger.LogInformation("Connected to WorkSite Server '" + connect_params.Server + "'");
                return (true, string.Empty, worksite);
            }
        
            context.LogUserErrorMessage("Connect failed - " + error);
            return (false, error, null);
        }
        catch (Exception e)
        {
            // Exceptions become a failure tuple carrying the full exception text, so callers never
            // see them thrown.
            context.Logger.LogWarning(e, e.ToString());
            return (false, e.ToString(), null);
        }
    }

    /// <summary>
    /// Exceptions during disposal are only logged, so Unload and TestConnection carry on. _worksite
    /// is nulled only if Dispose returns normally.
    /// </summary>
    public void CloseConnections(Microsoft.Extensions.Logging.ILogger logger)
    {
        try
        {
            if (_worksite != null)
            {
                logger.LogInformation("Terminating connection");
                _worksite.Dispose();
                _worksite = null;
            }
        }
        catch (Exception e)
        {
            logger.LogWarning(e, e.ToString());
        }
    }

    public ActionResult Load(IBasicContext context, IServiceCollection service_collection)
    {
        // Registers the shared UI services the dialogs rely on.
        service_collection.AddSharedUI();
        return ActionResult.OK;
    }

    public ActionResult Unload(IBasicContext context)
    {
        CloseConnections(context.Logger);
        return ActionResult.OK;
    }

    /// <summary>
    /// Closing first forces a real connect instead of reusing a cached session that could hide bad
    /// settings. Closing afterwards leaves no test session behind. The result is the error text, or
    /// an empty string on success.
    /// </summary>
    public Task<(bool success, string message)> TestConnection(IContext context, ISettings connection_settings, CancellationToken cancellation_token)
    {
        try
        {
            CloseConnections(context.Logger);

            // Attempt to connect.
            (bool success, string error, _) = this.CreateConnection(context, connection_settings);

            CloseConnections(context.Logger);

            return !success ? Task.FromResult((false, error)) : Task.FromResult((true, string.Empty));
        }
        catch (OperationCanceledException)
        {
            // Cancellation is rethrown so the caller sees it instead of a failed test result.
            throw;
        }
        catch (Exception e)
        {
            return Task.FromResult((false, e.Message));
        }
    }
}
