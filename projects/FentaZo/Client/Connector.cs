/*
 * Plugs a document service into the host SDK: it declares four connection settings, registers one
 * upload action and keeps a single cached ServiceClient session. InternalGetOrCreateSession builds
 * sessions from the settings. It reuses the cached client when its channel is not faulted and the
 * URL and credentials match; otherwise it creates a new one. GetOrCreateSession wraps that for
 * actions and reports failures to the user. TestConnection uses it to probe the service and then
 * closes the session, and Unload closes whatever session remains.
 */
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Core;

using Microsoft.Extensions.Logging;
using ILogger = Microsoft.Extensions.Logging.ILogger;

using RenlaRen.Client.Actions;
using RenlaRen.FentaZo;
using RenlaRen.FentaZo.API;

using System;
using System.Threading;
using System.Threading.Tasks;

namespace RenlaRen.Client
{
    internal class Connector : IConnector, IConnectionTestFeature
    {
        #region PROPERTIES

        private const string SERVICE_URL_PARAM_ID = @"ServiceUrl";
        private const string DOMAIN_PARAM_ID = @"Domain";
        private const string USERNAME_PARAM_ID = @"Username";
        private const string PASSWORD_PARAM_ID = @"Password";

        /// <summary>
        /// The one session shared by every caller of this connector instance; only
        /// InternalGetOrCreateSession and CloseSession replace it or set it to null.
        /// </summary>
        private ServiceClient _session;

        public string Id { get; } = @"FentaZo";

        public string DisplayName { get; } = @"FentaZo";

        public string Description { get; } = @"FentaZo";

        public string DocumentationPath { get; }

        #endregion PROPERTIES

        #region CONSTRUCTORS

        #endregion CONSTRUCTORS

        #region METHODS

        public void RegisterActions(IBasicContext context, IConnectorActions actions)
        {
            // The factory hands this connector to every provider it creates, so providers reach
            // the same cached session through it.
            actions.RegisterType<PriraTor.Connectors.Sdk.Client.Actions.IUploadDocument, UploadDocumentProvider>(() => new UploadDocumentProvider(this), new PriraTor.Connectors.Sdk.ActionDescription("", "", null));
        }

        /// <summary>
        /// On failure the message goes to the user log and session is null; on success session is
        /// the reused or newly created client.
        /// </summary>
        internal bool GetOrCreateSession(IContext context, ISettings connection_settings, out ServiceClient session)
        {
            var (isSuccess, errorMessage, serviceClient) = InternalGetOrCreateSession(context, connection_settings);

            session = serviceClient;
            if (!isSuccess)
            {
                context.LogUserErrorMessage(errorMessage);
            }
            return isSuccess;
        }

        /// <summary>
        /// Returns a tuple instead of throwing for a bad URL or a failing client constructor;
        /// exceptions from reading settings or resolving placeholders are not caught here.
        /// </summary>
        private (bool IsSuccess, string ErrorMessage, ServiceClient ServiceClient) InternalGetOrCreateSession(IContext context, ISettings connection_settings)
        {
            // Parse URL
            if (!Uri.TryCreate(connection_settings[SERVICE_URL_PARAM_ID].Value, UriKind.Absolute, out Uri serviceUrl))
            {
                context.Logger.LogWarning(@"Service URL is invalid: " + connection_settings[SERVICE_URL_PARAM_ID].Value);
                return (false, @"Service URL is invalid: " + connection_settings[SERVICE_URL_PARAM_ID].Value, null);
            }

            // Only the password is resolved with IncludeSecurePlaceholders, so secure placeholders
            // expand there but not in domain or username.
            var clientCredential = new Credentials
            {
                Domain = context.ReplacePlaceholders(connection_settings[DOMAIN_PARAM_ID].Value),
                Username = context.ReplacePlaceholders(connection_settings[USERNAME_PARAM_ID].Value),
                Password = context.ReplacePlaceholders(
                    connection_settings[PASSWORD_PARAM_ID].Value,
                    new ReplacePlaceholderOptions { IncludeSecurePlaceholders = true })
            };

            // A faulted session skips this block and is simply overwritten by the new client
            // below, without being closed first.
            if (_session != null && _session.GetServiceInternal().State != System.ServiceModel.CommunicationState.Faulted)
            {
                // Check whether we already have a session for the connection.
                if (string.Equals(serviceUrl.ToString(), _session.Url.ToString(), StringComparison.CurrentCultureIgnoreCase) && clientCredential.Equals(_session.Credentials))
                {
                    // The URLs are compared as strings ignoring case, so settings that differ only
                    // in letter case still reuse the session.
                    context.Logger.LogInformation($@"Using existing session: ServiceUrl='{_session.Url}' Username='{_session.Credentials.Username}' Domain='{_session.Credentials.Domain}'");
                    return (true, string.Empty, _session);
                }
                // New connection parameters, so reset the connection.
                CloseSession(context.Logger);
            }

            try
            {
                // Assigning the field before returning makes this client the cached one for later
                // calls; if the constructor throws, the field keeps its earlier value.
                _session = new ServiceClient(serviceUrl, clientCredential, context.Logger);
                return (true, string.Empty, _session);
            }
            catch (Exception e)
            {
                // The returned error message is the full exception text, including the stack
                // trace, not just Message.
                context.Logger.LogWarning(e, e.ToString());
                return (false, e.ToString(), null);
            }
        }

        /// <summary>
        /// Close errors are logged, not rethrown; if Close throws, the null assignment is skipped
        /// and the old session stays cached.
        /// </summary>
        internal void CloseSession(ILogger logger)
        {
            try
            {
                if (_session != null)
                {
                    _session.Close();
                    _session = null;
                }
            }
            catch (Exception e)
            {
                logger.LogWarning(e, e.ToString());
            }
        }

        public bool SettingDefinitions(IContext context, ISettings connection_settings)
        {
            // The value must parse as an absolute URI later, or every session attempt fails with
            // "Service URL is invalid".
            connection_settings.AddTextSetting(SERVICE_URL_PARAM_ID, @"Service URL", @"Enter the FentaZo Application Service URL (i.e. ""http://fentazo/FentaZo Application Server/FentaZo Application Service.svc"")", ConnectorTextBoxValidations.None, "", "", "");
            connection_settings.AddTextSetting(DOMAIN_PARAM_ID, "Domain", "Enter the domain to use for this connection", ConnectorTextBoxValidations.None, "", "", "");
            connection_settings.AddTextSetting(USERNAME_PARAM_ID, "Username", "Enter the username to use for this connection", ConnectorTextBoxValidations.None, "", "", "");
            connection_settings.AddPasswordSetting(PASSWORD_PARAM_ID, "Password", "Enter the password to use for this connection", "", "", "");
            return true;
        }

        public PriraTor.Connectors.Sdk.Client.ActionResult Heartbeat(IBasicContext context)
        {
            // Reports success without contacting the service.
            return PriraTor.Connectors.Sdk.Client.ActionResult.Success;
        }

        public PriraTor.Connectors.Sdk.Client.ActionResult Load(IBasicContext context, Microsoft.Extensions.DependencyInjection.IServiceCollection service_collection)
        {
            service_collection.AddSharedUI();
            return PriraTor.Connectors.Sdk.Client.ActionResult.Success;
        }

        public PriraTor.Connectors.Sdk.Client.ActionResult Unload(IBasicContext context)
        {
            CloseSession(context.Logger);
            return PriraTor.Connectors.Sdk.Client.ActionResult.Success;
        }

        /// <summary>
        /// All work runs synchronously and a completed task is returned; the token is never checked
        /// here.
        /// </summary>
        public Task<(bool success, string message)> TestConnection(IContext context, ISettings connection_settings, CancellationToken cancellation_token)
        {
            try
            {
                var (isSuccess, errorMessage, serviceClient) = InternalGetOrCreateSession(context, connection_settings);
                if (!isSuccess)
                {
                    return Task.FromResult((false, errorMessage));
                }

                // GetDocumentTypes serves as the probe, and a null result fails the test with an
                // empty message.
                var result = serviceClient.GetDocumentTypes();
                // The tested session is closed, so the next action creates its own; if the probe
                // throws, this line is skipped and the session stays cached.
                CloseSession(context.Logger);
                return Task.FromResult((result != null, string.Empty));
            }
            catch (OperationCanceledException)
            {
                throw;
            }
            catch (Exception e)
            {
                // Only the exception message is returned here, unlike session creation, which
                // returns the full exception text.
                return Task.FromResult((false, e.Message));
            }
        }
        #endregion METHODS
    }
}
