/*
 * Declares a connection's settings, registers the browse, import, output and upload actions, and
 * turns the saved settings into a server client for each action. SettingDefinitions and
 * GetOrCreateClient use the same setting keys: one side declares the settings and the other reads
 * them back. Every registered action except the importance browse is given this connector, so it
 * can call GetOrCreateClient and get a client of its own. Load, Unload and Heartbeat keep no state
 * between calls.
 */
using System;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using PriraTor.Connectors.MelriDex.Client.Actions;
using PriraTor.Connectors.MelriDex.Library;
using PriraTor.Connectors.Sdk;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;

namespace PriraTor.Connectors.MelriDex.Client
{
    /// <summary>
    /// The client half of the MelriDex and infoRouter connectors: the connection to the server's web service, and the
    /// KFI browse, import, output and upload actions, each of which makes its own client with GetOrCreateClient.
    /// </summary>
    public abstract class ConnectorBase : IConnector
    {
        /// <summary>
        /// These keys both declare the settings in SettingDefinitions and read them back in
        /// GetOrCreateClient, so a key renamed in one place must be renamed in the other.
        /// </summary>
        private const string HOST = "Host";
        private const string AUTHENTICATION_TYPE = "AuthenticationType";
        private const string USERNAME = "Username";
        private const string PASSWORD = "Password";
        private const string USE_TRUSTED_PASSWORD = "UseTrustedPassword";
        private const string LOGIN_FORM_POSITION = "LoginFormPosition";

        /// <summary>
        /// GetOrCreateClient compares the setting against the Windows value only; any other value,
        /// Credentials included, logs in with a user name and password.
        /// </summary>
        private const string CREDENTIALS_AUTHENTICATION_TYPE = "Credentials";
        private const string WINDOWS_AUTHENTICATION_TYPE = "Windows";

        public abstract string Id { get; }
        public abstract string DisplayName { get; }
        public abstract string Description { get; }
        /// <summary>
        /// A null path means no documentation is offered for either connector.
        /// </summary>
        public string DocumentationPath => null;

        public void RegisterActions(IBasicContext context, IConnectorActions actions)
        {
            // Each factory builds a new action instance whenever the SDK asks for one; passing
            // this connector lets the action reach GetOrCreateClient.
            actions.RegisterType<IKfiBrowse, DocumentAndFolderBrowse>(() => new DocumentAndFolderBrowse(this), new ActionDescription("DocumentAndFolder", "Browse Documents and Folders", "Browse for a document or folder."));
            actions.RegisterType<IKfiBrowse, KfiBrowseDocumentTypes>(() => new KfiBrowseDocumentTypes(this), new ActionDescription("DocumentType", "Browse Document Types", "Choose a document type."));
            actions.RegisterType<IKfiBrowse, KfiBrowseFieldOptions>(() => new KfiBrowseFieldOptions(this), new ActionDescription("FieldOption", "Browse Field Options", "Choose options of a combo or lookup field."));
            actions.RegisterType<IKfiBrowse, KfiBrowseStartWorkflow>(() => new KfiBrowseStartWorkflow(this), new ActionDescription("StartWorkflow", "Browse Workflows", "Choose a workflow to start on the uploaded document."));
            // The importance browse is built without the connector.
            actions.RegisterType<IKfiBrowse, KfiBrowseImportance>(() => new KfiBrowseImportance(), new ActionDescription("Importance", "Browse Importance", "Choose a document importance."));
            actions.RegisterType<IKfiBrowse, KfiBrowseAssociateDocuments>(() => new KfiBrowseAssociateDocuments(this), new ActionDescription("AssociateDocuments", "Browse Document Associations", "Choose documents to associate with the uploaded document."));
            actions.RegisterType<IJobImportDocument, JobImportDocument>(() => new JobImportDocument(this), new ActionDescription("ImportDocument", "Import Document", "Import a document chosen from a folder."));
            actions.RegisterType<IJobOutputDocument, JobOutputDocument>(() => new JobOutputDocument(this), new ActionDescription("OutputDocument", "Output Document", "Save the document as a new document or a new version."));
            actions.RegisterType<IAsyncUploadDocument, UploadDocument>(() => new UploadDocument(this), new ActionDescription("UploadDocument", "Upload Document", "Upload a new document or revision."));
        }

        public bool SettingDefinitions(IContext context, ISettings connection_settings)
        {
            connection_settings.AddTextSetting(HOST, HOST, $"The {DisplayName} Server Url.");
            // The list is read-only, starts at Credentials and offers only the two authentication
            // values.
            connection_settings.AddListSetting(AUTHENTICATION_TYPE, "Authentication Type", "The authentication type", ConnectorEditModes.ReadOnly, CREDENTIALS_AUTHENTICATION_TYPE, new[] { CREDENTIALS_AUTHENTICATION_TYPE, WINDOWS_AUTHENTICATION_TYPE });
            // An empty user name makes GetOrCreateClient attach a login prompt instead of using
            // the stored user name.
            connection_settings.AddTextSetting(USERNAME, USERNAME, $"The {DisplayName} server logon username; left empty, the user is asked to log in.");
            connection_settings.AddPasswordSetting(PASSWORD, PASSWORD, "The logon username's respective password.");
            // When checked, the Password setting is sent as the trusted password and the Username
            // setting names the user to impersonate.
            connection_settings.AddCheckBoxSetting(USE_TRUSTED_PASSWORD, "Use trusted password", "Use a trusted password for impersonation.");
            connection_settings.AddTextSetting(LOGIN_FORM_POSITION, "Login Form Position");
            // The hidden setting is handed to the login prompt and is not shown in the connection
            // editor.
            connection_settings[LOGIN_FORM_POSITION].Visible = false;
            return true;
        }

        public ActionResult Load(IBasicContext context, IServiceCollection service_collection)
        {
            // Registers the shared UI services the actions draw on.
            service_collection.AddSharedUI();
            return ActionResult.OK;
        }

        /// <summary>
        /// Nothing is held between calls, so unloading and heartbeat checks always report OK.
        /// </summary>
        public ActionResult Unload(IBasicContext context) => ActionResult.OK;

        public ActionResult Heartbeat(IBasicContext context) => ActionResult.OK;

        /// <summary>
        /// A client of the connection's server for one action (the caller disposes it); it logs in on its first call,
        /// asking the user to log in when the connection names no user.
        /// </summary>
        internal (ActionResult result, ServiceClient client) GetOrCreateClient(IContext context, ISettings connection_settings)
        {
            var host = connection_settings[HOST].Value;
            if (!Uri.TryCreate(host, UriKind.Absolute, out var server_uri))
            {
                context.Logger.LogWarning("Host is not a valid URI: " + host);
                // The same message goes to the log and to the user, so the user can see which host
                // value was rejected.
                context.LogUserErrorMessage("Host is not a valid URI: " + host);
                return (ActionResult.Error, null);
            }

            // The comparison is exact and case-sensitive, so "windows" in lowercase gives
            // Credentials.
            var parameters = new SessionParameters
            {
                ServiceBaseUrl = server_uri,
                AuthenticationType = connection_settings[AUTHENTICATION_TYPE].Value == WINDOWS_AUTHENTICATION_TYPE ? AuthenticationTypes.Windows : AuthenticationTypes.Credentials,
                UserName = connection_settings[USERNAME].Value,
                Password = connection_settings[PASSWORD].Value
            };
            // Impersonation takes effect only under Credentials authentication, because
            // ServiceClientBase tries Windows log-in before trusted-password log-in.
            if (connection_settings[USE_TRUSTED_PASSWORD].Checked)
                parameters.ImpersonateUser = parameters.UserName;

            // A prompt is attached only for Credentials authentication with a null or empty user
            // name; the client then takes its credentials from the prompt instead of from the
            // settings.
            var prompt = parameters.AuthenticationType == AuthenticationTypes.Credentials && string.IsNullOrEmpty(parameters.UserName)
                ? new LoginPromptCredentialsProvider(context, connection_settings[LOGIN_FORM_POSITION])
                : null;
            // A new Session is built on every call, so no ticket passes from one client to
            // another.
            return (ActionResult.Success, new ServiceClient(context.Logger, new Session(parameters), prompt));
        }
    }
}
