/*
 * The service side of the M-Files connection. It declares the same four settings and the upload
 * action, and CreateClient signs in afresh for each call, turning a failure into a status code and
 * a message rather than an exception. CheckUserAuth uses CreateClient only to test the settings
 * and disposes the client it gets. Load, Unload and Heartbeat do nothing and report success, and
 * InteractiveAuthorisationParameters fills in nothing.
 */
using System;
using System.Net.Http;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using PriraTor.Connectors.MFiles.Lib;
using PriraTor.Connectors.MFiles.Service.Actions;
using PriraTor.Connectors.Sdk;
using PriraTor.Connectors.Sdk.Service;
using PriraTor.Connectors.Sdk.Service.Actions;
using PriraTor.Connectors.Sdk.Service.Authorisation;
using PriraTor.MFiles.WebApi;

namespace PriraTor.Connectors.MFiles.Service
{
    /// <summary>
    /// The M-Files service connector: registers the upload action and, for each call, signs a client in to the vault
    /// the connection settings name.
    /// </summary>
    internal class Connector : IConnector
    {
        /// <summary>
        /// CreateClient reads settings back by these keys, so they must match the names
        /// SettingDefinitions declares.
        /// </summary>
        private const string SERVER_URL = "ServerUrl";
        private const string VAULT = "Vault";
        private const string USERNAME = "Username";
        private const string PASSWORD = "Password";

        public string Id => "MFiles";

        public string DisplayName => "M-Files";

        public string Description => "M-Files Connector";

        public void RegisterActions(IBasicContext context, IConnectorActions actions)
        {
            // The factory hands the provider this connector, which the provider calls CreateClient
            // on.
            actions.RegisterType<IUpload, DocumentUploadProvider>(() => new DocumentUploadProvider(this),
                new ActionDescription("UploadDocument", "Upload Document", "Create a document in an M-Files vault, or replace the file of one."));
        }

        public bool SettingDefinitions(IContext context, ISettings connection_settings)
        {
            connection_settings.AddTextSetting(SERVER_URL, "Server URL", "Address of the M-Files web service");
            connection_settings.AddTextSetting(VAULT, "Vault", "GUID of the vault");
            connection_settings.AddTextSetting(USERNAME, "User Name", "M-Files user name");
            connection_settings.AddPasswordSetting(PASSWORD, "Password", "M-Files password");
            return true;
        }

        /// <summary>
        /// A client signed in to the connection's vault (OK); otherwise AuthenticationFailed when the server refuses the
        /// sign-in, ConnectionFailed when it can't be reached, with the reason in message.
        /// </summary>
        internal StatusCodes CreateClient(IContext context, ISettings connection_settings, out ClientWrapper client, out string message)
        {
            client = null;
            message = null;
            MfwsClient mfws = null;
            try
            {
                // mfws is assigned before the sign-in so the catch can dispose it; if the
                // constructor throws, mfws is still null and nothing is disposed.
                mfws = new MfwsClient(connection_settings[SERVER_URL].Value);
                context.Logger.LogInformation($"Signing in to M-Files: Server={connection_settings[SERVER_URL].Value}, Vault={connection_settings[VAULT].Value}");
                var session = mfws.Login(connection_settings[USERNAME].Value, connection_settings[PASSWORD].Value, connection_settings[VAULT].Value);
                // On success the web-service client and its session pass to the ClientWrapper,
                // which the caller then owns and disposes.
                client = new ClientWrapper(context.Logger, mfws, session);
                return StatusCodes.OK;
            }
            catch (Exception ex)
            {
                mfws?.Dispose();
                context.Logger.LogWarning(ex, "Sign-in to M-Files failed");
                // Any other exception, such as a UriFormatException from a malformed server
                // address, is not an HttpRequestException and is reported as ConnectionFailed; the
                // message reaches the caller along with the status.
                message = "Unable to sign in to M-Files: " + ex.Message;
                // The server's refusal carries no inner exception; a transport failure does.
                return ex is HttpRequestException && ex.InnerException == null ? StatusCodes.AuthenticationFailed : StatusCodes.ConnectionFailed;
            }
        }

        public ActionResult CheckUserAuth(IContext context, ISettings connection_settings, ClientAuthorisation client_authorisation)
        {
            var status = CreateClient(context, connection_settings, out var client, out var message);
            // The client is needed only to prove that sign-in works; on failure it is null and the
            // ?. skips the dispose, and the message is null when the status is OK.
            client?.Dispose();
            return new ActionResult(status, message);
        }

        public bool InteractiveAuthorisationParameters(IContext context, ISettings connection_settings, InteractiveAuthorisationParameters authorisation_parameters)
        {
            return false;
        }

        public bool Load(IBasicContext context, IServiceCollection service_collection)
        {
            return true;
        }

        public bool Unload(IBasicContext context)
        {
            return true;
        }

        public bool Heartbeat(IBasicContext context)
        {
            return true;
        }
    }
}
