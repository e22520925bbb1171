/*
 * Connects the DocuShare Flex integration to the host connector framework. It registers every
 * action provider with a factory that passes this connector in, and it hands setting definitions
 * over to the nested Settings class. Heartbeat, Load and Unload do no work and report success.
 * CreateClient loads the settings, resolves placeholders in the credentials, builds a login
 * handler and a FlexClient, and connects synchronously before returning. Failures are logged for
 * both debugging and the user, and are reported through the boolean result rather than thrown.
 */
using System;
using Microsoft.Extensions.DependencyInjection;



using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.DocuShare.Flex.Client.Actions;
using PriraTor.Connectors.DocuShare.Flex.Library;
using PriraTor.Connectors.DocuShare.Flex.Library.Models;
using PriraTor.Connectors.DocuShare.Flex.Library.Exceptions;
using System.Net.Http;
using System.Xml.Serialization;

namespace PriraTor.Connectors.DocuShare.Flex.Client
{
    public partial class Connector : IConnector
    {
        public string Id { get; } = "DocuShare.Flex";
        public string DisplayName { get; } = "DocuShare Flex";
        public string Description { get; } = "DocuShare Flex Connector";
        public string DocumentationPath { get; }

        /// <summary>
        /// Each registration takes a factory lambda, so a provider is built only when the host asks
        /// for it, and each gets this connector so it can call CreateClient.
        /// </summary>
        public void RegisterActions(IBasicContext context, IConnectorActions actions)
        {
            actions.RegsiterType<IJobImportDocument, JobImportDocumentProvider>(() => new JobImportDocumentProvider(this));
            actions.RegsiterType<IJobImportDocuments, JobImportDocumentsProvider>(() => new JobImportDocumentsProvider(this));

            // Five providers share the IKfiBrowse interface, so the interface alone does not
            // single out one browse action.
            actions.RegsiterType<IKfiBrowse, KfiBrowseUploadModeProvider>(() => new KfiBrowseUploadModeProvider(this));
            actions.RegsiterType<IKfiBrowse, KfiBrowseFolderProvider>(() => new KfiBrowseFolderProvider(this));
            actions.RegsiterType<IKfiBrowse, KfiBrowseDocumentProvider>(() => new KfiBrowseDocumentProvider(this));
            actions.RegsiterType<IKfiBrowse, ObjectQueryLookupProvider>(() => new ObjectQueryLookupProvider(this));
            actions.RegsiterType<IKfiBrowse, PropertyMenuItemLookupProvider>(() => new PropertyMenuItemLookupProvider(this));
            
            actions.RegsiterType<IJobOutputDocument, JobOutputDocumentProvider>(() => new JobOutputDocumentProvider(this));

            actions.RegsiterType<IRoutingImportDocuments, RoutingImportDocumentsProvider>(() => new RoutingImportDocumentsProvider(this));
            actions.RegsiterType<IRoutingOutputDocument, RoutingOutputDocumentProvider>(() => new RoutingOutputDocumentProvider(this));

            actions.RegsiterType<IUploadDocument, UploadDocumentProvider>(() => new UploadDocumentProvider(this));
        }

        /// <summary>
        /// Delegates to the static definition so the keys stay in one place.
        /// </summary>
        public bool SettingDefinitions(IContext context, ISettings setting_definitions)
        {
            return Settings.SettingDefinitions(context, setting_definitions);
        }

        /// <summary>
        /// Reports OK unconditionally; it does not contact the DocuShare server.
        /// </summary>
        ActionResult IConnector.Heartbeat(IBasicContext context)
        {
            return ActionResult.OK;
        }

        ActionResult IConnector.Load(IBasicContext context, IServiceCollection service_collection)
        {
            return ActionResult.OK;
        }

        ActionResult IConnector.Unload(IBasicContext context)
        {
            return ActionResult.OK;
        }

        #region Authentication

        /// <summary>
        /// Create a login authentication handler with a set of connection settings.
        /// </summary>
        /// <param name="context">Execution context.</param>
        /// <param name="settings">Connection settings.</param>
        /// <returns>Login authentication handler.</returns>
        private LoginAuthenticationHandler CreateLoginAuthenticationHandler(IContext context, Settings settings)
        {
            // The password call sets IncludeSecurePlaceholders, so secure placeholders are
            // resolved for it, while the username gets only the default replacement.
            string username = context.ReplacePlaceholders(settings.Username);
            string password = context.ReplacePlaceholders(settings.Password, new ReplacePlaceholderOptions { IncludeSecurePlaceholders = true });

            // The handler and the client built later both use the same ServiceUrl from the
            // settings.
            return new LoginAuthenticationHandler(settings.ServiceUrl, context, username, password);
        }

        #endregion

        #region Client

        /// <summary>
        /// Creates a new client using the specified connection settings.
        /// </summary>
        /// <param name="context">Execution context.</param>
        /// <param name="connection_settings">Connection settings.</param>
        /// <param name="client">Output client.</param>
        /// <returns>True if successful; false if there was a problem with the connection settings.</returns>
        internal bool CreateClient(IContext context, ISettings connection_settings, out IFlexClient client)
        {
            // Assigned first because an out parameter must be set on every path, including the
            // catch.
            client = null;

            // The try covers Load, so a bad service URL or a missing setting lands in the catch
            // and yields false.
            try
            {
                Settings settings = new Settings();
                settings.Load(connection_settings);

                LoginAuthenticationHandler authentication_handler = CreateLoginAuthenticationHandler(context, settings);

                client = new FlexClient(settings.ServiceUrl, context, authentication_handler);

                // Connect before the client is used
                FlexClientResult result = client.ConnectAsync().GetAwaiter().GetResult();

                // On failure the out client still holds the unconnected instance created above, so
                // callers should go by the return value.
                if (result.Success)
                {
                    context.LogDebugMessage(LogLevel.Info, "Connection successful");
                    return true;
                }
                else
                {
                    // The same error text goes to the debug log as a warning and to the user log.
                    context.LogDebugMessage(LogLevel.Warning, "Unable to connect to DocuShare Flex. Status: " + result.ErrorMessage);
                    context.LogUserErrorMessage("CreateClient Ex: " + result.ErrorMessage);
                }
            }
            catch (Exception ex)
            {
                // The false argument is passed through to the host logger unchanged.
                context.LogException(LogLevel.Error, ex, false);
                context.LogUserErrorMessage("CreateClient Ex: " + ex.Message);
            }

            return false;
        }

        #endregion
    }
}
