/*
 * Base connector that keeps one cached IEdocsClient and registers the action providers, each of
 * which is handed this instance. Every provider therefore reaches the server through the same
 * GetOrCreateClient. That method picks the client kind by run mode: the PCD kind in routing or
 * service mode and the DM kind interactively. If the cached client is the other kind, it
 * disconnects it and builds a new one, then reconnects with the resolved library, user and
 * password. Derived classes supply only the version-specific client types through the four
 * abstract members.
 */
using PriraTor.Connectors.Sdk;
using PriraTor.Connectors.Sdk.Client;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace PriraTor.Connectors.AlraVia.eDocs.Legacy.Client
{
    public abstract class ConnectorBase : IClientConnector, IConnectionTestFeature
    {
        #region Fields

        /// <summary>
        /// The single client shared by all actions; null means the next GetOrCreateClient call must
        /// create one, and it is reset to null after a failed connect, an exception or Unload.
        /// </summary>
        private IEdocsClient _edocsHandler;
        private const string LIBRARY   = "Library";
        private const string USERID    = "UserId";
        private const string PASSWORD  = "Password";

        #endregion

        #region Abstract methods – variant-specific client construction

        /// <summary>
        /// Variant hooks: the type tests must recognise exactly the instances the factories create,
        /// because GetOrCreateClient uses them to decide whether the cached client must be
        /// replaced.
        /// </summary>
        protected abstract IEdocsClient CreateDMClient(ILogger logger);
        protected abstract IEdocsClient CreatePCDClient(ILogger logger);
        protected abstract bool IsDMClient(IEdocsClient client);
        protected abstract bool IsPCDClient(IEdocsClient client);

        #endregion

        #region Public methods

        public ActionResult Heartbeat(IBasicContext context)
        {
            return ActionResult.Success;
        }

        public ActionResult Load(IBasicContext context, IServiceCollection service_collection)
        {
            service_collection.AddSharedUI();
            return ActionResult.Success;
        }

        /// <summary>
        /// Registers seven actions, each factory passing this connector so the providers share its
        /// cached client and connection settings logic.
        /// </summary>
        public void RegisterActions(IBasicContext context, IConnectorActions actions)
        {
            actions.RegisterType<Sdk.Client.Actions.IJobImportDocument, Actions.JobImportDocumentProvider>(
                () => new Actions.JobImportDocumentProvider(this),
                new ActionDescription("ImportDocument", "Import Document", "Import a document for processing."));

            actions.RegisterType<Sdk.Client.Actions.IJobOutputDocument, Actions.JobOutputDocumentProvider>(
                () => new Actions.JobOutputDocumentProvider(this),
                new ActionDescription("OutputDocument", "Output Document", "Output document."));

            actions.RegisterType<Sdk.Client.Actions.IKfiBrowse, Actions.ColumnValueBrowseProvider>(
                () => new Actions.ColumnValueBrowseProvider(this),
                new ActionDescription("BrowseColumnValues", "Browse for Column Value", "Browse a column's value list."));

            actions.RegisterType<Sdk.Client.Actions.IKfiBrowse, Actions.FilePartBrowseProvider>(
                () => new Actions.FilePartBrowseProvider(this),
                new ActionDescription("BrowseFileParts", "Browse for RM File Part", "Browse for a RM file part."));

            actions.RegisterType<Sdk.Client.Actions.IKfiBrowse, Actions.FolderBrowseProvider>(
                () => new Actions.FolderBrowseProvider(this),
                new ActionDescription("BrowseDocumentsAndFolders", "Browse for Folder or Document", "Browse for a folder or document."));

            actions.RegisterType<Sdk.Client.Actions.IKfiBrowse, Actions.TrusteeBrowseProvider>(
                () => new Actions.TrusteeBrowseProvider(this),
                new ActionDescription("BrowseTrustees", "Browse for Trustee", "Browse for a trustee."));

            actions.RegisterType<Sdk.Client.Actions.IUploadDocument, Actions.UploadDocumentProvider>(
                () => new Actions.UploadDocumentProvider(this),
                new ActionDescription("UploadDocument", "Upload Document", "Upload a new document or revision."));
        }

        public bool SettingDefinitions(IContext context, ISettings setting_definitions)
        {
            setting_definitions.AddTextSetting(              LIBRARY,  LIBRARY,  "Enter the name of the eDocs DM Library");
            // The default "<<(Operator Name)>>" is a host placeholder, resolved by
            // ReplacePlaceholders in GetOrCreateClient before connecting.
            setting_definitions.AddTextSetting(              USERID,   "User ID","Enter the User ID to access the eDocs DM Library", ConnectorTextBoxValidations.None, "<<(Operator Name)>>");
            setting_definitions.AddPasswordSetting(          PASSWORD, PASSWORD, "Enter the password to access the eDocs DM Library");
            return true;
        }

        /// <summary>
        /// Convenience overload for action providers: it reports failure to the user through
        /// LogUserErrorMessage and returns only a success flag, with edocs_client null on failure.
        /// </summary>
        public bool GetOrCreateClient(IContext context, ISettings connection_settings, out IEdocsClient edocs_client)
        {
            var (success, error, client) = GetOrCreateClient(context, connection_settings);
            edocs_client = client;
            if (!success)
            {
                context.LogUserErrorMessage(error);
            }
            return success;
        }

        /// <summary>
        /// Resolves the settings, ensures a client of the right kind for the current mode, and
        /// calls Connect on every invocation, even when a cached client is reused.
        /// </summary>
        public (bool Success, string Error, IEdocsClient Client) GetOrCreateClient(IContext context, ISettings connection_settings)
        {
            try
            {
                var library           = connection_settings[LIBRARY].Value;
                var userid            = context.ReplacePlaceholders(connection_settings[USERID].Value);
                // Secure placeholders are included only for the password, so a secured value can
                // be substituted here but not into the user id.
                var passwordEncrypted = context.ReplacePlaceholders(connection_settings[PASSWORD].Value, new ReplacePlaceholderOptions { IncludeSecurePlaceholders = true });

                // Routing and service runs have no interactive user, so they use the PCD client
                // kind and get no user error callback or parent window.
                if (context.RoutingMode || context.RunningAsService)
                {
                    // A DM client cached from an interactive run is disconnected and dropped, so
                    // the null check below builds a PCD client instead; with a null field both
                    // type tests are false.
                    if (IsDMClient(_edocsHandler))
                    {
                        _edocsHandler.Disconnect();
                        _edocsHandler = null;
                    }

                    if (_edocsHandler == null)
                    {
                        context.Logger.LogInformation("Initialising PCDClient");
                        _edocsHandler = CreatePCDClient(context.Logger);
                    }
                    _edocsHandler.LogUserErrorCallback = null;
                }
                else
                {
                    if (IsPCDClient(_edocsHandler))
                    {
                        _edocsHandler.Disconnect();
                        _edocsHandler = null;
                    }

                    if (_edocsHandler == null)
                    {
                        context.Logger.LogInformation("Initialising DMClient");
                        _edocsHandler = CreateDMClient(context.Logger);
                    }
                    // Interactively, client-side user errors are forwarded to the current context,
                    // and the callback is reassigned on every call so it always targets the latest
                    // context.
                    _edocsHandler.LogUserErrorCallback = new LogUserErrorCallback(context.LogUserErrorMessage);
                }

                // Must come after the client exists, because SetParentWindow does nothing while
                // the field is null.
                SetParentWindow(context, context.OwnerWindowHandle);

                context.Logger.LogInformation("Connecting to server");
                if (_edocsHandler.Connect(library, userid, passwordEncrypted, out var error))
                {
                    context.Logger.LogInformation($"Connected to library {library}");
                    return (true, string.Empty, _edocsHandler);
                }

                context.Logger.LogWarning($"Connect to eDocs library failed. Error = {error}");
                // Dropping the client makes the next call build a fresh instance instead of
                // reusing one that failed to connect.
                _edocsHandler = null;
                return (false, $"Connect to eDocs library failed. Error = {error}", null);
            }
            catch (Exception ex)
            {
                context.Logger.LogWarning(ex, ex.ToString());
                _edocsHandler = null;
                return (false, ex.ToString(), null);
            }
        }

        /// <summary>
        /// Disconnects and forgets the shared client; calling it with no client still returns
        /// Success.
        /// </summary>
        public ActionResult Unload(IBasicContext context)
        {
            try
            {
                _edocsHandler?.Disconnect();
                _edocsHandler = null;
                return ActionResult.Success;
            }
            catch (Exception ex)
            {
                context.Logger.LogWarning(ex, ex.ToString());
                return ActionResult.Error;
            }
        }

        /// <summary>
        /// In routing or service mode the handle argument is ignored and IntPtr.Zero is set, so no
        /// dialog is owned by a window.
        /// </summary>
        public void SetParentWindow(IContext context, IntPtr owner_handle)
        {
            if (_edocsHandler == null)
                return;

            try
            {
                if (context.RoutingMode || context.RunningAsService)
                {
                    _edocsHandler.ParentWindow = IntPtr.Zero;
                }
                else
                {
                    context.Logger.LogDebug($"Setting eDOCS parent window handle: {owner_handle}");
                    _edocsHandler.ParentWindow = owner_handle;
                }
            }
            catch (Exception ex)
            {
                context.Logger.LogWarning(ex, ex.ToString());
            }
        }

        /// <summary>
        /// Runs synchronously and wraps the result in a completed task; a successful connect still
        /// reports failure if the client's IsConnected is false.
        /// </summary>
        public Task<(bool, string)> TestConnection(IContext context, PriraTor.Connectors.Sdk.Client.ISettings connection_settings, CancellationToken cancellation_token)
        {
            try
            {
                var (success, error, client) = GetOrCreateClient(context, connection_settings);

                if (!success)
                    return Task.FromResult((false, error));

                return Task.FromResult((client.IsConnected, string.Empty));
            }
            catch (OperationCanceledException)
            {
                throw;
            }
            catch (Exception ex)
            {
                return Task.FromResult((false, ex.Message));
            }
        }

        #endregion
    }

    /// <summary>
    /// Version 5 variant: it supplies the DMClient5 and PCDClient5 types; Edocs6Connector below
    /// does the same with the version 6 types.
    /// </summary>
    public class Edocs5Connector : ConnectorBase, IConnector
    {
        public string Id => @"AlraVia.eDocs.Legacy.5X";
        public string DisplayName => @"AlraVia eDOCS DM 5.X";
        public string Description => @"Provides connectivity for AlraVia eDOCS 5.X / 10.X / 16.X using the DM API";
        public string DocumentationPath => @"PriraTor eDOCS User Guide.pdf";

        protected override IEdocsClient CreateDMClient(ILogger logger) => new DMClient5(logger);
        protected override IEdocsClient CreatePCDClient(ILogger logger) => new PCDClient5(logger);
        protected override bool IsDMClient(IEdocsClient client) => client is DMClient5;
        protected override bool IsPCDClient(IEdocsClient client) => client is PCDClient5;
    }

    public class Edocs6Connector : ConnectorBase, IConnector
    {
        public string Id => @"AlraVia.eDocs.Legacy.6X";
        public string DisplayName => @"AlraVia eDOCS DM 6.X";
        public string Description => @"Provides connectivity for AlraVia eDOCS 6.X using the DM API";
        public string DocumentationPath => @"PriraTor eDOCS User Guide.pdf";

        protected override IEdocsClient CreateDMClient(ILogger logger) => new DMClient6(logger);
        protected override IEdocsClient CreatePCDClient(ILogger logger) => new PCDClient6(logger);
        protected override bool IsDMClient(IEdocsClient client) => client is DMClient6;
        protected override bool IsPCDClient(IEdocsClient client) => client is PCDClient6;
    }
}
