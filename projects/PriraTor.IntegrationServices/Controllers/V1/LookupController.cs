/*
 * Serves lookup operations for a single connector: it lists its ILookup action descriptors,
 * returns the setting definitions of a chosen lookup action, and runs a lookup. Each endpoint
 * builds a local delegate and passes it, with the route id and for two endpoints the action_id
 * query value, to an ExecuteRequestAsync overload inherited from IntegrationControllerBase. That
 * overload calls the delegate with the connector, its operation context, a ServiceContext and, for
 * the ILookup form, the action provider. Password settings are Base64-encoded when definitions are
 * sent out and Base64-decoded when request values are read in.
 */
using PriraTor.IntegrationServices.Connectors;
using PriraTor.IntegrationServices.Contracts.V1.Models;
using PriraTor.IntegrationServices.Contracts.V1.Request;
using PriraTor.IntegrationServices.Contracts.V1.Response;
using PriraTor.IntegrationServices.Integrations;
using PriraTor.IntegrationServices.Routing;
using PriraTor.Connectors.Sdk.Service.Actions;
using PriraTor.Connectors.Sdk.Service.Actions.Lookup;
using PriraTor.Integrations.Connectors.Service;
using PriraTor.Integrations.Connectors.Service.Extensions;
using PriraTor.IntegrationServices.Extensions;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Logging;
using Swashbuckle.AspNetCore.Annotations;
using LookupValue = PriraTor.IntegrationServices.Contracts.V1.Models.LookupValue;

namespace PriraTor.IntegrationServices.Controllers.V1;

[Route("api/integrations/{id}/lookup")]
internal class LookupController : IntegrationControllerBase
{
    public LookupController(IIntegrationsManager integrations_manager, ILogger<LookupController> logger)
        : base(integrations_manager, logger)
    {
        
    }

    [HttpGet]
    [EISVersionedRoute("actions", 1)]
    [SwaggerOperation(OperationId = "getLookupActions")]
    [SwaggerResponse(200, "Returns the supported action providers", typeof(IEnumerable<ActionInfo>))]
    [SwaggerResponse(404, "Returned when the integration id cannot be found")]
    public Task<IActionResult> GetLookupActions(string id)
    {
        // Everything here is synchronous, so the result is wrapped in Task.FromResult to fit the
        // delegate's Task return type.
        Task<IActionResult> connector_request(
            Connector connector, 
            IOperationContext operation_context, 
            ServiceContext context)
        {
            // Only descriptors of ILookup actions are kept, projected to id, name and description.
            // The query is deferred until serialisation.
            var descriptors = operation_context
                .GetActionDescriptorsOfType<ILookup>()
                .Select((descriptor) => new ActionInfo
                {
                    Id = descriptor.Id,
                    Name = descriptor.Name,
                    Description = descriptor.Description
                });

            return Task.FromResult<IActionResult>(Ok(descriptors));
        }

        return ExecuteRequestAsync(id, connector_request);
    }

    [HttpGet]
    [EISVersionedRoute("settings", 1)]
    [SwaggerOperation(OperationId = "getLookupSettings")]
    [SwaggerResponse(200, "Returns the lookup settings definitions", typeof(IEnumerable<Setting>))]
    [SwaggerResponse(404, "Returned when the integration id cannot be found")]
    public Task<IActionResult> GetLookupSettings(string id, [FromQuery(Name = "action_id")] string? action_id = null)
    {
        // Uses the generic overload so the delegate also receives the ILookup provider chosen by
        // action_id, which is null when the query parameter is absent.
        return ExecuteRequestAsync<ILookup>(
            id, action_id, (connector, operation_context, action_provider, context) =>
            {
                // A fresh settings collection is built on every request, so no definitions carry
                // over between calls.
                var connection_settings = new ConnectorSettings(logger: _logger);

                action_provider.SettingDefinitions(context, connection_settings);
                // Defaults are applied only after the action has registered its definitions, so
                // the returned models include default values.
                connection_settings.ApplyDefaults();

                // Password values are Base64-encoded in the outgoing models, which is the reverse
                // of the decode used by Lookup.
                var settings_models = connection_settings.ToSettingsModels(IntegrationPasswordTransform.Base64Encode);

                return Task.FromResult<IActionResult>(Ok(settings_models));
            });
    }

    [HttpPost]
    [EISVersionedRoute("execute", 1)]
    [SwaggerOperation(OperationId = "executeLookup")]
    [SwaggerResponse(200, "Returns the results of the lookup", typeof(LookupResponse))]
    [SwaggerResponse(404, "Returned when the integration id cannot be found")]
    public Task<IActionResult> Lookup(
        string id, 
        [FromBody] LookupRequest request, 
        [FromQuery(Name = "action_id")] string? action_id = null, 
        CancellationToken cancellation_token = default)
    {
        // Async local function, because the lookup itself is awaited, unlike the other two
        // endpoints.
        async Task<IActionResult> connector_request(
            Connector connector, 
            IOperationContext operation_context, 
            ILookup action_provider,
            ServiceContext context)
        {
            // Extract our connection
            _logger.LogInformation("Populating connection settings");
            var connection_settings = new ConnectorSettings(logger: _logger);

            // Connection setting definitions come from the operation context rather than the
            // action. Request values are populated only after the definitions are registered.
            operation_context.ConnectionSettings(context, connection_settings);
            connection_settings.Populate(request.ConnectionSettings, IntegrationPasswordTransform.Base64Decode);

            // Extract our settings
            _logger.LogInformation("Populating lookup settings");
            var lookup_settings = new ConnectorSettings(logger: _logger);

            // Lookup setting definitions come from the chosen action provider and are registered
            // before the request's LookupSettings are applied to them.
            action_provider.SettingDefinitions(context, lookup_settings);

            lookup_settings.Populate(request.LookupSettings, IntegrationPasswordTransform.Base64Decode);

            var authorisation = request.ClientAuthorisation.ConvertToClientAuthorisationNonNull();

            // Perform the lookup
            _logger.LogInformation("Performing lookup");

            // The request's cancellation token is passed through, so an aborted HTTP request can
            // cancel the lookup.
            var action_result = await action_provider.LookupValuesAsync(
                context, 
                connection_settings, 
                authorisation, 
                lookup_settings, 
                cancellation_token)
                .ConfigureAwait(false);

            // The action's status goes into StatusCode in the body, while the HTTP response itself
            // is always 200. Values stays null when the action returns none, because of the
            // null-conditional Select.
            var result = new LookupResponse()
            {
                StatusCode = action_result.Status.ToStatusCode(),
                InteractiveAuthorisationRequired = action_result.InteractiveAuthorisationRequired,
                Errors = action_result.Errors,
                Values = action_result.Values?.Select((item) => ToLookupValue(item))
            };

            return Ok(result);
        }

        return ExecuteRequestAsync<ILookup>(id, action_id, connector_request);
    }

    /// <summary>
    /// Copies only Name and Value from the action-level lookup value into the contract model.
    /// </summary>
    private static LookupValue ToLookupValue(ILookupValue lookup_value)
    {
        return new LookupValue()
        {
            Name = lookup_value.Name,
            Value = lookup_value.Value
        };
    }
}
