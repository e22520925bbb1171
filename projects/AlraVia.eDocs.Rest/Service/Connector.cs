/*
 * Declares the four connection settings (server URL, library, user ID, password) and signs an
 * eDOCS REST client in with them. GetOrCreateClientAsync is the shared sign-in path. CheckUserAuth
 * runs it synchronously and throws the client away, so checking credentials is a full sign-in. The
 * upload provider is built around this connector instance. Load, Unload and Heartbeat keep no
 * state and report success.
 */
using System;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using PriraTor.Connectors.AlraVia.eDocs.Rest.Service.Actions;
using PriraTor.Connectors.AlraVia.eDocs.Rest.UI.Client;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Sdk.Service;
using PriraTor.Connectors.Sdk.Service.Actions;
using PriraTor.Connectors.Sdk.Service.Authorisation;

namespace PriraTor.Connectors.AlraVia.eDocs.Rest.Service
{
    /// <summary>
    /// The eDOCS REST service connector: registers the upload action and, for each call, signs a REST client in to the
    /// library the connection settings name.
    /// </summary>
    internal class Connector : IConnector
    {
        /// <summary>
        /// SettingDefinitions registers these keys and GetOrCreateClientAsync reads them back, so
        /// both must use the same values.
        /// </summary>
        private const string SERVER_URL = "ServerUrl";
        private const string LIBRARY = "Library";
        private const string USER_ID = "UserId";
        private const string PASSWORD = "Password";

        public string Id => "AlraVia.eDocs.Rest";

        public string DisplayName => "AlraVia eDOCS (REST)";

        public string Description => "AlraVia eDOCS DM REST Connector";

        public void RegisterActions(IBasicContext context, IConnectorActions actions)
        {
            // The provider factory builds each UploadDocumentProvider around this same connector
            // instance.
            actions.RegsiterType<IUpload, UploadDocumentProvider>(() => new UploadDocumentProvider(this));
        }

        public bool SettingDefinitions(IContext context, ISettings connection_settings)
        {
            connection_settings.AddTextSetting(SERVER_URL, "Server URL", "Address of the eDOCS REST API");
            connection_settings.AddTextSetting(LIBRARY, "Library", "eDOCS library");
            connection_settings.AddTextSetting(USER_ID, "User ID", "eDOCS user ID");
            connection_settings.AddPasswordSetting(PASSWORD, "Password", "eDOCS password");
            return true;
        }

        /// <summary>
        /// A new client signed in with the connection settings, which the caller disposes; on failure the status
        /// (IncorrectCredentials when the sign-in is refused) and the message, with no client.
        /// </summary>
        internal async Task<(StatusCodes, EdocsClient, string)> GetOrCreateClientAsync(IContext context, ISettings connection_settings)
        {
            // Declared outside the try so the catch can dispose a client that was built before the
            // sign-in failed. A malformed URL throws in the constructor and leaves it null.
            EdocsClient client = null;
            try
            {
                client = new EdocsClient(connection_settings[SERVER_URL].Value);
                context.LogDebugMessage(LogLevel.Debug, $"Connecting to eDOCS library '{connection_settings[LIBRARY].Value}' at {connection_settings[SERVER_URL].Value}");
                // On success the client holds the session header for its later requests. A refusal
                // throws ApiException.
                await client.ConnectAsync(connection_settings[LIBRARY].Value, connection_settings[USER_ID].Value, connection_settings[PASSWORD].Value);
                return (StatusCodes.Success, client, null);
            }
            catch (Exception ex)
            {
                client?.Dispose();
                context.LogException(LogLevel.Error, ex);
                // Only an HTTP 401 from the server maps to IncorrectCredentials. For example, a
                // 500 from connect, a malformed URL or an unreachable host all give
                // ConnectionFailed. In every failure the exception's message is returned with a
                // null client.
                return (ex is ApiException api_ex && api_ex.StatusCode == 401 ? StatusCodes.IncorrectCredentials : StatusCodes.ConnectionFailed, null, ex.Message);
            }
        }

        public ActionResult CheckUserAuth(IContext context, ISettings connection_settings, ClientAuthorisation client_authorisation)
        {
            // Blocks on the async sign-in because this interface method is synchronous.
            var (status_code, client, message) = GetOrCreateClientAsync(context, connection_settings).GetAwaiter().GetResult();
            // The client only proves the sign-in works, so it is released at once. On failure it
            // is already null.
            client?.Dispose();
            return new ActionResult(status_code, message);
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
