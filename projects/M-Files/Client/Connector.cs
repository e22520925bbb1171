/*
 * Defines the client side of the M-Files connection: the four settings a connection holds, the two
 * actions, and CreateClient, which the action providers reach through the connector instance each
 * factory passes them. CreateClient signs in to the web service and wraps the session in a
 * ClientWrapper; on failure it logs, tells the user and answers false with no client. Load, Unload
 * and Heartbeat do nothing and report OK.
 */
using System;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using PriraTor.Connectors.MFiles.Client.Actions;
using PriraTor.Connectors.MFiles.Lib;
using PriraTor.Connectors.Sdk;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.MFiles.WebApi;

namespace PriraTor.Connectors.MFiles.Client
{
    /// <summary>
    /// M-Files connector's client half: the web service, vault and user of the connection, the client its actions
    /// sign in with, and the upload and KFI browse actions.
    /// </summary>
    public class Connector : IConnector
    {
        /// <summary>
        /// SettingDefinitions declares these keys and CreateClient reads the values back by them,
        /// so both must use the same names.
        /// </summary>
        private const string SERVER_URL = "ServerUrl";
        private const string VAULT = "Vault";
        private const string USERNAME = "Username";
        private const string PASSWORD = "Password";

        public string Id { get; } = "MFiles";
        public string DisplayName { get; } = "M-Files";
        public string Description { get; } = "M-Files Connector";
        public string DocumentationPath { get; }

        public void RegisterActions(IBasicContext context, IConnectorActions actions)
        {
            actions.RegisterType<IUploadDocument, UploadDocumentProvider>(() => new UploadDocumentProvider(this),
                new ActionDescription("UploadDocument", "Upload Document", "Create a document in an M-Files vault, or replace the file of one."));
            // The provider's own [ActionDescriptor] is empty.
            actions.RegisterType<IKfiBrowse, KfiBrowseProvider>(() => new KfiBrowseProvider(this),
                new ActionDescription("KfiBrowse", "Browse Vault Objects", "Choose an object of a vault object type."));
        }

        public bool SettingDefinitions(IContext context, ISettings connection_settings)
        {
            connection_settings.AddTextSetting(SERVER_URL, "Server URL", "Address of the M-Files web service");
            connection_settings.AddTextSetting(VAULT, "Vault", "GUID of the vault");
            connection_settings.AddTextSetting(USERNAME, "User Name", "M-Files user name");
            connection_settings.AddPasswordSetting(PASSWORD, "Password", "M-Files password");
            return true;
        }

        public ActionResult Load(IBasicContext context, IServiceCollection service_collection)
        {
            return ActionResult.OK;
        }

        public ActionResult Unload(IBasicContext context)
        {
            return ActionResult.OK;
        }

        public ActionResult Heartbeat(IBasicContext context)
        {
            return ActionResult.OK;
        }

        /// <summary>A client signed in to the connection's vault; false, with the reason shown to the user, when it can't sign in.</summary>
        internal bool CreateClient(IContext context, ISettings connection_settings, out ClientWrapper client)
        {
            client = null;
            MfwsClient mfws = null;
            try
            {
                // mfws is assigned before the sign-in, so the catch can dispose it; if the
                // constructor itself throws, mfws is still null and the ?. skips the dispose.
                mfws = new MfwsClient(connection_settings[SERVER_URL].Value);
                context.Logger.LogInformation($"Signing in to M-Files: Server={connection_settings[SERVER_URL].Value}, Vault={connection_settings[VAULT].Value}");
                var session = mfws.Login(connection_settings[USERNAME].Value, connection_settings[PASSWORD].Value, connection_settings[VAULT].Value);
                // On success the web-service client passes to the ClientWrapper along with its
                // session, so it is not disposed here.
                client = new ClientWrapper(context.Logger, mfws, session);
                return true;
            }
            catch (Exception ex)
            {
                mfws?.Dispose();
                // The full exception goes to the log, while the user sees only its message after a
                // fixed prefix.
                context.LogException(ex);
                context.LogUserErrorMessage("Unable to sign in to M-Files: " + ex.Message);
                return false;
            }
        }
    }
}
