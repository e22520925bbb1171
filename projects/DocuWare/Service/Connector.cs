/*
 * Connects the host's upload action to the document server through a REST client that is signed in
 * for each call, with no pooling. CreateClient builds the client from the server address and logs
 * on with the user name and password settings. The caller owns the returned client, and disposing
 * it signs out. CheckUserAuth uses the same path to test the credentials.
 */
using System;
using Microsoft.Extensions.DependencyInjection;
using PriraTor.Connectors.DocuWare.Library;
using PriraTor.Connectors.DocuWare.Library.Exceptions;
using PriraTor.Connectors.DocuWare.Service.Actions;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Sdk.Service;
using PriraTor.Connectors.Sdk.Service.Actions;
using PriraTor.Connectors.Sdk.Service.Authorisation;

namespace PriraTor.Connectors.DocuWare.Service
{
    /// <summary>
    /// The DocuWare service connector: registers the upload action and, for each call, signs a REST client in to the
    /// server the connection settings name.
    /// </summary>
    internal class Connector : IConnector
    {
        /// <summary>
        /// Setting keys shared by SettingDefinitions and CreateClient; renaming one in only one
        /// place breaks the lookups.
        /// </summary>
        private const string SERVER_URL = "ServerUrl";
        private const string USER_NAME = "UserName";
        private const string PASSWORD = "Password";

        public string Id => "DocuWare";

        public string DisplayName => "DocuWare";

        public string Description => "DocuWare Connector";

        public void RegisterActions(IBasicContext context, IConnectorActions actions)
        {
            actions.RegsiterType<IUpload, UploadDocumentProvider>(() => new UploadDocumentProvider(this));
        }

        public bool SettingDefinitions(IContext context, ISettings connection_settings)
        {
            connection_settings.AddTextSetting(SERVER_URL, "Server URL", "Address of the DocuWare server");
            connection_settings.AddTextSetting(USER_NAME, "User Name", "DocuWare user name");
            connection_settings.AddPasswordSetting(PASSWORD, "Password", "DocuWare password");
            return true;
        }

        /// <summary>A client signed in with the connection settings; throws UnauthorisedException when the login is refused.</summary>
        internal RestClient CreateClient(IContext context, ISettings connection_settings)
        {
            context.LogDebugMessage(LogLevel.Debug, "Signing in to DocuWare server: " + connection_settings[SERVER_URL].Value);
            // The client trims trailing slashes from this address and appends its own platform
            // path, so the setting holds only the server's base address.
            var client = new RestClient(connection_settings[SERVER_URL].Value);
            // Logon throws on any failed request, so a client is returned only after the server
            // accepts the credentials.
            client.Logon(connection_settings[USER_NAME].Value, connection_settings[PASSWORD].Value);
            return client;
        }

        public ActionResult CheckUserAuth(IContext context, ISettings connection_settings, ClientAuthorisation client_authorisation)
        {
            try
            {
                // Signing in and then disposing at once, which signs out again, is the whole
                // check.
                using (CreateClient(context, connection_settings))
                {
                    return new ActionResult();
                }
            }
            catch (UnauthorisedException e)
            {
                // A 401 from the logon is reported as wrong credentials, along with the server's
                // message text.
                return new ActionResult(StatusCodes.IncorrectCredentials, e.Message);
            }
            catch (Exception e)
            {
                // Any other failure, including a 403 or a request that never reaches the server,
                // is logged and reported as a failed connection.
                context.LogException(LogLevel.Error, e);
                return new ActionResult(StatusCodes.ConnectionFailed, e.Message);
            }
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
