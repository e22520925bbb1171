/*
 * Registers the connector's download, browse and upload actions and provides the connection logic
 * they share. That logic reads the service URL and credentials, builds a login handler and a
 * client, and confirms the connection. Every action provider receives this instance and calls
 * CreateClient at the start of each request, which blocks until the connect attempt finishes and
 * reports the outcome as an ActionResult. CheckUserAuth uses the same path to test credentials.
 * The lifecycle hooks and interactive authorisation do no work here.
 */
using PriraTor.Connectors.DocuShare.Flex.Library;
using PriraTor.Connectors.DocuShare.Flex.Service.Actions;
using PriraTor.Connectors.Sdk.Common;
using PriraTor.Connectors.Sdk.Configuration;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Sdk.Service;
using PriraTor.Connectors.Sdk.Service.Actions;
using PriraTor.Connectors.Sdk.Service.Authorisation;
using System;
using Microsoft.Extensions.DependencyInjection;

namespace PriraTor.Connectors.DocuShare.Flex.Service
{
    internal class Connector : IConnector
    {
        /// <summary>
        /// Fixed identity strings reported to the host.
        /// </summary>
        public string Id { get; } = "DocuShare.Flex";
        public string DisplayName { get; } = "DocuShare Flex";
        public string Description { get; } = "DocuShare Flex Connector";

        public void RegisterActions(IBasicContext context, IConnectorActions actions)
        {

            // Each factory passes this connector to its provider, so every action builds its
            // clients through the same CreateClient path.
            actions.RegsiterType<IDownload,DocumentDownloadProvider>(() => new DocumentDownloadProvider(this));
            actions.RegsiterType<IBrowse,DocumentAndFolderBrowseProvider>(() => new DocumentAndFolderBrowseProvider(this));
            actions.RegsiterType<IUpload, UploadDocumentProvider>(() => new UploadDocumentProvider(this));
        }

        public bool SettingDefinitions(IContext context, ISettings setting_definitions)
        {
            return Settings.SettingDefinitions(context, setting_definitions);
        }
        /// <summary>
        /// The login handler gets the same service URL as the client, together with the stored
        /// credentials.
        /// </summary>
        private LoginAuthenticationHandler CreateLoginAuthenticationHandler(IContext context, Settings settings)
        {
            return new LoginAuthenticationHandler(settings.ServiceUrl, context, settings.Username, settings.Password);
        }

        /// <summary>
        /// client is assigned before connecting, so after a failed connect the caller still gets a
        /// non-null client that is not connected; it stays null only if loading the settings or
        /// building the client throws. Callers must therefore check the returned status rather than
        /// the client.
        /// </summary>
        internal ActionResult CreateClient(
       IContext context, ISettings connection_settings, ClientAuthorisation client_authorisation, out IFlexClient client)
        {
            client = null;

            try
            {

                Settings settings = new Settings();
                settings.Load(connection_settings);


                var authenticationHandler = CreateLoginAuthenticationHandler(context, settings);


                client = new FlexClient(settings.ServiceUrl, context, authenticationHandler);

                //Connect and check credentials are valid:
                var tryConnectResult = client.ConnectAsync().GetAwaiter().GetResult();

                // The connect above is waited on synchronously, because a method with an out
                // parameter cannot be async; its Success flag decides the status returned.
                if (tryConnectResult.Success)
                {
                    context.LogDebugMessage(LogLevel.Trace, "Connection successful");

                    return new ActionResult(StatusCodes.Ok);
                }

                context.LogDebugMessage(LogLevel.Error, "Unable to connect to Dropbox. Status: " + tryConnectResult.ErrorMessage);

                // The detailed connect error goes only to the log; the caller gets a generic
                // message.
                return new ActionResult(StatusCodes.Error, "Connection unsuccesful");


            }
            catch (Exception ex)
            {
                // Exceptions, including an invalid service URL rejected by the Uri constructor in
                // Settings.Load, are logged and returned as an error result carrying the message.
                context.LogException(LogLevel.Exception, ex);
                context.LogDebugMessage(LogLevel.Exception, "CreateClient Ex: " + ex.Message);
                return new ActionResult(StatusCodes.Error, ex.Message);
            }
        }
        /// <summary>
        /// Judges success by the client's IsConnected flag rather than by the status from
        /// CreateClient; when the flag is false, the errors gathered by CreateClient are passed on.
        /// </summary>
        public ActionResult CheckUserAuth(IContext context, ISettings connection_settings, ClientAuthorisation client_authorisation)
        {


            try
            {

                var result = CreateClient(context, connection_settings, client_authorisation, out IFlexClient client);

                try
                {
                    return client != null && client.IsConnected
                                ? new ActionResult(StatusCodes.Ok)
                                : new ActionResult(StatusCodes.Error, result.Errors);


                }
                catch (AggregateException aggEx)
                {

                    // flatten exceptions
                    aggEx = aggEx.Flatten();

                    throw aggEx.InnerException;
                }

            }
            catch (Exception ex)
            {
                // Any exception thrown while testing the connection is returned as an error result
                // with its message.
                return new ActionResult(StatusCodes.Error, ex.Message);
            }
        }

        public bool InteractiveAuthorisationParameters(IContext context, ISettings connection_settings, Sdk.Service.Authorisation.InteractiveAuthorisationParameters authorisation_parameters)
        {
            // Returns false without adding any interactive parameters; the credentials come from
            // the text settings instead.
            return false;
        }

        public bool Heartbeat(IBasicContext context)
        {
            return true;
        }

        /// <summary>
        /// No services are added to the collection; Load, Unload and Heartbeat all return true
        /// without doing any work.
        /// </summary>
        public bool Load(IBasicContext context, IServiceCollection service_collection)
        {
            return true;
        }

        public bool Unload(IBasicContext context)
        {
            return true;
        }

        /// <summary>
        /// Load must run before the properties are read; a missing or malformed URL makes the Uri
        /// constructor throw, and CreateClient turns that into an error result.
        /// </summary>
        private class Settings
        {
            public const string SERVICE_URL = "ServiceUrl";
            public const string USER_NAME = "Username";
            public const string PASSWORD = "Password";
            private const string FORM_POSITION = "FormPosition";
            public Uri ServiceUrl { get; private set; }
            public string Username { get; private set; }
            public string Password { get; private set; }

            /// <summary>
            /// Kept as the raw setting object rather than a parsed value, so the stored form size
            /// and position are not interpreted here.
            /// </summary>
            public ISetting FormPosition { get; private set; }

            public void Load(ISettings action_settings)
            {
                ServiceUrl = new Uri(action_settings[SERVICE_URL].Value);
                Username = action_settings[USER_NAME].Value;
                Password = action_settings[PASSWORD].Value;
                FormPosition = action_settings[FORM_POSITION];

            }

            public static bool SettingDefinitions(IContext context, ISettings setting_definitions)
            {
                setting_definitions.AddTextSetting(SERVICE_URL, "Service URL", "Service URL for DocuShare Server");
                setting_definitions.AddTextSetting(USER_NAME, USER_NAME, "Username for DocuShare Server");
                // The password uses the password setting type; as with the user name, the key also
                // serves as the label.
                setting_definitions.AddPasswordSetting(PASSWORD, PASSWORD, "Password for DocuShare Server");

                // Use this to store params like sizing and location of a form so that we can used them next time we open it
                setting_definitions.AddTextSetting(FORM_POSITION, "Authorisation Form Position", "Stores the Authorisation Form size and position");

                return true;
            }
        }
    }
}
