/*
 * Provides the shared request pipeline for integration controllers. An integration id is resolved
 * first against the connectors and then against the upload plugins, and each path refuses an
 * unlicensed integration with 403. For a connector, the pipeline opens an operation context and a
 * fresh DI scope, builds a service context from that scope and runs the caller's callback, after
 * resolving an action provider of the requested type in the generic overload. The disposables live
 * only until the awaited callback completes, so a callback must finish its work with them before
 * returning. Plugins run their own callback, and a plugin id with no plugin callback is rejected
 * with 400.
 */
using System.Threading.Tasks;
using PriraTor.Integrations.Connectors.Service;
using PriraTor.Integrations.Connectors.Service.Extensions;
using PriraTor.Connectors.Sdk.Service;
using Microsoft.AspNetCore.Mvc;
using PriraTor.IntegrationServices.Connectors;
using PriraTor.IntegrationServices.Integrations;
using PriraTor.IntegrationServices.Plugins;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using StatusCodes = Microsoft.AspNetCore.Http.StatusCodes;

namespace PriraTor.IntegrationServices.Controllers.V1
{
    internal class IntegrationControllerBase : ControllerBase
    {
        /// <summary>
        /// Callback for connector endpoints that need no particular action provider. It receives
        /// the connector, its operation context and the scoped service context.
        /// </summary>
        public delegate Task<IActionResult> ConnectorRequestCallback(Connector connector, IOperationContext operation_context, ServiceContext context);

        /// <summary>
        /// Variant of the connector callback that also receives the action provider resolved for
        /// the request's action id.
        /// </summary>
        public delegate Task<IActionResult> ConnectorRequestCallback<TActionProvider>(Connector connector, IOperationContext operation_context, TActionProvider action_provider, ServiceContext context) where TActionProvider : class, IActionProvider;

        /// <summary>
        /// Callback for integrations registered as upload plugins rather than connectors.
        /// </summary>
        public delegate Task<IActionResult> PluginRequestCallback(UploadPlugin plugin);

        protected readonly IIntegrationsManager _integrationsManager;

        protected readonly ILogger _logger;

        protected IntegrationControllerBase(IIntegrationsManager integrations_manager, ILogger logger)
        {
            _integrationsManager = integrations_manager;
            _logger = logger;
        }

        /// <summary>
        /// Lookup order matters: an id present in both Connectors and UploadPlugins is handled as a
        /// connector. A null or empty id gives 400, and an id found in neither collection gives
        /// 404.
        /// </summary>
        protected async Task<IActionResult> ExecuteRequestAsync(string integration_id, ConnectorRequestCallback connector_callback, PluginRequestCallback plugin_callback = null)
        {
            if (string.IsNullOrEmpty(integration_id)) return BadRequest("Integration Id is required");

            if (_integrationsManager.Connectors.ContainsId(integration_id))
            {
                var connector = _integrationsManager.Connectors[integration_id];
                return await ExecuteConnectorRequestAsync(connector, connector_callback);
            }

            if (_integrationsManager.UploadPlugins.ContainsId(integration_id))
            {
                // Callers that pass no plugin callback, such as the download endpoints, reject
                // plugin ids here.
                if (plugin_callback == null)
                    return BadRequest("Integration is not supported in this context: IntegrationId='" + integration_id + "'");

                var plugin = _integrationsManager.UploadPlugins[integration_id];
                return await ExecutePluginRequestAsync(plugin, plugin_callback);
            }

            return NotFound("Integration does not exist: IntegrationId='" + integration_id + "'");
        }

        private async Task<IActionResult> ExecuteConnectorRequestAsync(Connector connector, ConnectorRequestCallback callback)
        {
            if (!connector.IsLicensed)
                return StatusCode(StatusCodes.Status403Forbidden, "Integration is not licensed for use: IntegrationId='" + connector.Id + "'");

            // Both are declared with using, so they are disposed when this method returns, which
            // happens only after the awaited callback has completed.
            using var operation_context = connector.GetOperationContext();
            using var scope = connector.ServiceProvider.CreateScope();
            // The context is built from the scope's provider, so scoped services resolved through
            // it belong to this request and are released with the scope.
            var context = connector.CreateContext(scope.ServiceProvider);
            return await callback(connector, operation_context, context);
        }


        /// <summary>
        /// Follows the same resolution and error results as the non-generic overload. The
        /// difference is that the connector path also resolves a TActionProvider for action_id.
        /// </summary>
        protected async Task<IActionResult> ExecuteRequestAsync<TActionProvider>(string integration_id, string action_id, ConnectorRequestCallback<TActionProvider> connector_callback, PluginRequestCallback plugin_callback = null) where TActionProvider : class, IActionProvider
        {
            if (string.IsNullOrEmpty(integration_id)) return BadRequest("Integration Id is required");

            if (_integrationsManager.Connectors.ContainsId(integration_id))
            {
                var connector = _integrationsManager.Connectors[integration_id];
                return await ExecuteConnectorRequestAsync(connector, action_id, connector_callback);
            }

            if (_integrationsManager.UploadPlugins.ContainsId(integration_id))
            {
                if (plugin_callback == null)
                    return BadRequest("Integration is not supported in this context: IntegrationId='" + integration_id + "'");

                var plugin = _integrationsManager.UploadPlugins[integration_id];
                return await ExecutePluginRequestAsync(plugin, plugin_callback);
            }

            return NotFound("Integration does not exist: IntegrationId='" + integration_id + "'");
        }

        public async Task<IActionResult> ExecuteConnectorRequestAsync<TActionProvider>(Connector connector, string action_id, ConnectorRequestCallback<TActionProvider> callback) where TActionProvider : class, IActionProvider
        {
            if (!connector.IsLicensed)
                return StatusCode(StatusCodes.Status403Forbidden, "Integration is not licensed for use: IntegrationId='" + connector.Id + "'");

            using var operation_context = connector.GetOperationContext();
            using var scope = connector.ServiceProvider.CreateScope();
            var context = connector.CreateContext(scope.ServiceProvider);
            // action_id may be null, because the download endpoints default it to null. A null
            // provider becomes a 404 that names both the integration id and the action id.
            var action_provider = operation_context.GetActionProviderAllowingDefault<TActionProvider>(action_id, _logger);

            if (action_provider == null)
                return NotFound($"Could not find integration action provider: IntegrationId='{connector.Id}' ActionId='{action_id}'");

            return await callback(connector, operation_context, action_provider, context);
        }

        /// <summary>
        /// Plugins skip the operation context and the DI scope, and only the license check runs
        /// before the callback.
        /// </summary>
        private async Task<IActionResult> ExecutePluginRequestAsync(UploadPlugin plugin, PluginRequestCallback callback)
        {
            if (!plugin.IsLicensed)
                return StatusCode(StatusCodes.Status403Forbidden, "Integration is not licensed for use: IntegrationId='" + plugin.Id + "'");

            return await callback(plugin);
        }
    }
}
