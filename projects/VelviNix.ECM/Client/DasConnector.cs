/*
 * Connects the host to an ECM server through one cached client that the connector and every
 * registered action share. CreateClient reads the server, the credentials (with placeholders
 * replaced) and the schema file path from the connection settings. It builds the client on first
 * use and logs in on every call. On a failed login or an exception it disposes the client and
 * clears it. The action providers are given the connector itself, so they can ask it for a client.
 * The browse handler and TestConnection log in the same way before doing their own work.
 */
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.VelviNix.Ecm.Library;
using PriraTor.Connectors.VelviNix.Ecm.Library.DAS;
using PriraTor.Connectors.VelviNix.Ecm.Settings;
using PriraTor.Connectors.VelviNix.Ecm.Common;
using PriraTor.Connectors.VelviNix.Ecm.Client.Actions;
using Microsoft.Extensions.DependencyInjection;
using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.Extensions.Logging;
using PriraTor.Connectors.Sdk;
using PriraTor.Connectors.VelviNix.Ecm.UI.Forms;
using PriraTor.Integrations.Authentication.Abstractions;

namespace PriraTor.Connectors.VelviNix.Ecm.Client
{
    public class DasConnector :
        IConnector,
        IClientConnector,
        IEcmClientFactory,
        IDocumentSchemaLoader,
        IConnectionTestFeature
    {
        /// <summary>
        /// Created lazily by CreateClient and kept between calls; DisposeClient and Unload set it
        /// back to null so the next CreateClient starts with a new instance.
        /// </summary>
        private IEcmClient _client;

        /// <summary>
        /// The same keys are used to declare the settings in SettingDefinitions and to read them
        /// back, so renaming one changes both sides.
        /// </summary>
        private const string SERVER = "Server";
        private const string USERNAME = "Username";
        private const string PASSWORD = "Password";
        private const string SETTINGS_FILE = "DocumentSchemaFile";

        public string Id { get; } = "VelviNix.Ecm.Das";
        public string DisplayName { get; } = "VelviNix ECM (DAS)";
        public string Description { get; } = "VelviNix ECM DAS Connector";
        public string DocumentationPath { get; } = $"https://docs.vendor.example/desktop-server/{Version.Major}.{Version.Minor}/velvinix-ecm";

        /// <summary>
        /// The server and the settings file path are returned exactly as stored, with no
        /// placeholder replacement; only the credentials go through ReplacePlaceholders.
        /// </summary>
        private ConnectionParams ReadConnectionSettings(IContext context, ISettings connection_settings)
        {
            return new ConnectionParams
            {
                Server = connection_settings[SERVER].Value,
                AuthenticationOptions = ReadAuthenticationOptions(context, connection_settings),

                SettingsPath = connection_settings[SETTINGS_FILE].Value
            };
        }

        /// <summary>
        /// The username resolves only ordinary placeholders, while the password also resolves
        /// secure ones through IncludeSecurePlaceholders.
        /// </summary>
        private static IAuthenticationOptions ReadAuthenticationOptions(IContext context, ISettings connection_settings)
        {
            return new BasicAuthenticationOptions
            {
                Username = context.ReplacePlaceholders(connection_settings[USERNAME].Value),
                Password = context.ReplacePlaceholders(connection_settings[PASSWORD].Value, new ReplacePlaceholderOptions { IncludeSecurePlaceholders = true })
            };
        }

        /// <summary>
        /// Wraps the tuple overload for callers that want a bool result: on failure the error is
        /// shown to the user and ecm_client comes back null.
        /// </summary>
        public bool CreateClient(IContext context, ISettings connection_settings, out IEcmClient ecm_client)
        {
            var (success, error_message, client) = this.CreateClient(context, connection_settings);

            ecm_client = client;

            if (!success)
            {
                context.LogUserErrorMessage(error_message);
            }

            return success;
        }

        /// <summary>
        /// Returns (success, message, client) and never lets an exception escape. Every failure
        /// returns a null client, and success returns an empty message with the shared _client.
        /// </summary>
        internal (bool, string, IEcmClient) CreateClient(IContext context, ISettings connection_settings)
        {
            try
            {
                var connection_params = ReadConnectionSettings(context, connection_settings);

                // This check runs before any client work, so a missing server returns early and
                // leaves an existing cached client neither used nor disposed.
                if (String.IsNullOrEmpty(connection_params.Server))
                {
                    context.Logger.LogWarning("No server was specified");
                    return (false, "No server was specified", null);
                }

                // The client is only constructed once; later calls reuse the same instance but
                // still call Login each time.
                if (_client == null)
                {
                    context.Logger.LogInformation("Initialising DAS client");

                    _client = new EcmClient(context.Logger);
                }

                // An interactive login form is offered only when the host is neither routing nor
                // running as a service; otherwise a null dialog service is used so no UI appears.
                var login_dialog_service = context.RoutingMode || context.RunningAsService ? (ILoginDialogService) new NullLoginDialogService() : new LoginDialogService();

                var login_result = _client.Login(connection_params, null, login_dialog_service);

                if (login_result.Success)
                {
                    context.Logger.LogInformation("Connection successful");
                    return (true, string.Empty, _client);
                }
                else
                {
                    context.Logger.LogWarning("Unable to connect to VelviNix ECM - " + login_result.ErrorMessage);
                    // Disposing here means a failed login never leaves a half-connected client
                    // cached for the next call.
                    DisposeClient(context.Logger);
                    return (false, login_result.ErrorMessage, null);
                }
            }
            catch (Exception e)
            {
                context.Logger.LogWarning(e, e.ToString());
                DisposeClient(context.Logger);
                // The whole exception text, not just its message, becomes the error returned to
                // the caller and shown by the bool overload.
                return (false, e.ToString(), null);
            }
        }

        public ActionResult Load(IBasicContext context, IServiceCollection service_collection)
        {
            // Load only adds the shared UI services to the host's service collection and always
            // reports success.
            service_collection.AddSharedUI();
            return ActionResult.Success;
        }

        public ActionResult Heartbeat(IBasicContext context)
        {
            // Always succeeds without contacting the server.
            return ActionResult.Success;
        }

        /// <summary>
        /// Exceptions from Dispose are logged and swallowed, so the catch blocks in CreateClient
        /// and Unload still complete and return their own result.
        /// </summary>
        private void DisposeClient(ILogger logger)
        {
            try
            {
                this._client?.Dispose();
                this._client = null;
            }
            catch (Exception e)
            {
                logger.LogWarning(e, e.ToString());
            }
        }

        public ActionResult Unload(IBasicContext context)
        {
            DisposeClient(context.Logger);

            return ActionResult.Success;
        }

        /// <summary>
        /// Every factory passes this connector to its provider, so the actions get their clients
        /// through the connector's IEcmClientFactory methods.
        /// </summary>
        public void RegisterActions(IBasicContext context, IConnectorActions actions)
        {
            actions.RegisterType<IJobImportDocument, JobImportDocumentProvider>(() => new JobImportDocumentProvider(this), new ActionDescription("ImportDocument", "Import Document", "Import a document."));
            actions.RegisterType<IJobOutputDocument, JobOutputDocumentProvider>(() => new JobOutputDocumentProvider(this), new ActionDescription("OutputDocument", "Output Document", "Output a document using basic profile form."));
            actions.RegisterType<IKfiBrowse, AddNoteProvider>(() => new AddNoteProvider(this), new ActionDescription("AddNote", "Add Note", "Add a note."));
            actions.RegisterType<IKfiBrowse, ChooseClassProvider>(() => new ChooseClassProvider(this), new ActionDescription("ChooseClass", "Choose Class", "Choose a class."));
            actions.RegisterType<IKfiBrowse, ChooseGroupProvider>(() => new ChooseGroupProvider(this), new ActionDescription("ChooseGroup", "Choose Group", "Choose a group."));
            actions.RegisterType<IKfiBrowse, ChooseCallSiteProvider>(() => new ChooseCallSiteProvider(this), new ActionDescription("ChooseCallSite", "Choose Call Site", "Choose a call site."));
            actions.RegisterType<IKfiBrowse, ChooseCallTypeProvider>(() => new ChooseCallTypeProvider(this), new ActionDescription("ChooseCallType", "Choose Call Type", "Choose a call type."));
            actions.RegisterType<IKfiBrowse, CreateTaskProvider>(() => new CreateTaskProvider(this), new ActionDescription("CreateTask", "Create Task", "Create a task."));
            actions.RegisterType<IKfiBrowse, ObjectLookupProvider>(() => new ObjectLookupProvider(this), new ActionDescription("ObjectLookup", "Lookup Object Properties", "Lookup up an object and return it's properties."));
            actions.RegisterType<IKfiBrowse, SearchIndexProvider>(() => new SearchIndexProvider(this), new ActionDescription("SearchIndex", "Search for Index", "Search for an index."));
            // This is the only action that is registered without a description text.
            actions.RegisterType<IValidation, IndexValidation>(() => new IndexValidation(this), new ActionDescription("IndexValidation", "Validate Index Exists", (string) null));
            actions.RegisterType<IUploadDocument, UploadDocumentProvider>(() => new UploadDocumentProvider(this), new ActionDescription("UploadDocument", "Upload Document", "Upload a new document or revision."));
        }

        /// <summary>
        /// Declares the server, username, password and schema file settings and hooks the browse
        /// event. It then returns whatever EcmSettingsFormSettings.SettingDefinitions returns for
        /// its own settings.
        /// </summary>
        public bool SettingDefinitions(IContext context, ISettings setting_definitions)
        {
            setting_definitions.AddTextSetting(SERVER, SERVER, "The URL of the VelviNix ECM server to connect to");
            setting_definitions.AddTextSetting(USERNAME, USERNAME, "Username on the server");
            setting_definitions.AddPasswordSetting(PASSWORD, PASSWORD, "Specify the Logon password");
            setting_definitions.AddBrowseSetting(SETTINGS_FILE, "ECM Settings File", "The path of the ECM settings file, use the browse button to edit the settings or select a different file");

            setting_definitions.SettingBrowsing += this.OnBrowseSetting;

            return EcmSettingsFormSettings.SettingDefinitions(context, setting_definitions);
        }

        private void OnBrowseSetting(object sender, SettingBrowsingEventArgs e)
        {
            // Only the schema file setting is handled; a browse on any other setting leaves the
            // event arguments untouched.
            if (e.CurrentSetting.Id == SETTINGS_FILE)
            {
                this.OnBrowseEcmSettingsFile(sender, e);
            }
        }

        /// <summary>
        /// A login is required before the form can open, and a failed login cancels the browse. The
        /// form starts from the current path; OK stores the chosen file path as the new value, and
        /// any other result cancels.
        /// </summary>
        private void OnBrowseEcmSettingsFile(object sender, SettingBrowsingEventArgs e)
        {
            var ecm_settings = new EcmSettingsFormSettings(e.ActionSettings);
            var ecm_client = default(IEcmClient);

            if (!this.CreateClient(e.Context, e.ConnectionSettings, out ecm_client))
            {
                e.Cancel = true;
                return;
            }

            using (var settings_form = new EcmSettings_Form(e.Context, ecm_client, ecm_settings, e.CurrentSetting.Value))
            {
                e.Context.Logger.LogInformation("Showing ECM Settings form");

                if (settings_form.ShowForm() == DialogResult.OK)
                {
                    e.NewValue = settings_form.SettingsFilePath;
                }
                else
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Returns null when the path is empty or the file does not exist. Errors raised while
        /// loading an existing file are not caught here and reach the caller.
        /// </summary>
        public EcmSettings LoadDocumentSchemaOrNull(ISettings connection_settings)
        {
            var settings_file_path = connection_settings[SETTINGS_FILE].Value;

            if (!string.IsNullOrEmpty(settings_file_path) && File.Exists(settings_file_path))
            {
                var ecm_settings = new EcmSettings();

                ecm_settings.Load(settings_file_path);

                return ecm_settings;
            }

            return null;
        }

        /// <summary>
        /// The work runs synchronously and is wrapped in a completed task. Cancellation exceptions
        /// are rethrown, and any other exception becomes (false, exception message).
        /// </summary>
        public Task<(bool success, string message)> TestConnection(IContext context, ISettings connection_settings,
            CancellationToken cancellation_token)
        {
            try
            {
                var (success, error_message, ecmClient) = CreateClient(context, connection_settings);

                if (!success)
                {
                    return Task.FromResult<(bool, string)>((false, error_message));
                }

                // Get class list to enable the DAS service to log into the target server
                var classListResult = ecmClient.GetClasses();

                // The outcome of the test is the class list call's success flag and error message,
                // not just the login.
                return Task.FromResult<(bool, string)>((classListResult.Success, classListResult.ErrorMessage));
            }
            catch (OperationCanceledException)
            {
                throw;
            }
            catch (Exception e)
            {
                return Task.FromResult<(bool, string)>((false, e.Message));
            }
        }

        /// <summary>
        /// Read once from the connector's assembly; DocumentationPath uses it to pick the versioned
        /// documentation folder.
        /// </summary>
        private static Version Version { get; } = typeof(DasConnector).Assembly.GetName().Version;
    }
}
