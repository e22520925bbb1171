/*
 * Exposes HTTP endpoints that let a client list an integration's browse action providers, read a
 * provider's setting definitions, and walk a connector's node tree either one node or one level of
 * children at a time. Every endpoint hands a lambda to ExecuteRequestAsync from the base
 * controller, passing the route id and, for provider-specific calls, the optional action_id query
 * value. The two node endpoints share one order of steps: build the connection settings, convert
 * the client authorisation, build the browse settings, call the provider, and map the SDK result
 * into V1 contract models through the private static mappers. Password values leave this
 * controller base64 encoded and are base64 decoded when they arrive.
 */
using PriraTor.Connectors.Manifest.Service;
using PriraTor.Connectors.Sdk.Service.Actions;
using PriraTor.Connectors.Sdk.Service.Actions.Browse;
using PriraTor.IntegrationServices.Connectors;
using PriraTor.IntegrationServices.Contracts.V1.Models;
using PriraTor.IntegrationServices.Contracts.V1.Models.Types;
using PriraTor.IntegrationServices.Contracts.V1.Request;
using PriraTor.IntegrationServices.Contracts.V1.Response;
using PriraTor.IntegrationServices.Extensions;
using PriraTor.IntegrationServices.Integrations;
using PriraTor.IntegrationServices.Routing;
using PriraTor.Integrations.Connectors.Service;
using PriraTor.Integrations.Connectors.Service.Extensions;
using Microsoft.AspNetCore.Mvc;
using Swashbuckle.AspNetCore.Annotations;
using BrowseNode = PriraTor.IntegrationServices.Contracts.V1.Models.BrowseNode;

namespace PriraTor.IntegrationServices.Controllers.V1
{
    /// <summary>
    /// The {id} segment binds to the id parameter of every action below, so each endpoint is scoped
    /// to one integration.
    /// </summary>
    [Route("api/integrations/{id}/browse")]
    internal class BrowseController : IntegrationControllerBase
    {
        public BrowseController( IIntegrationsManager integrations_manager, ILogger<BrowseController> logger )
            :base( integrations_manager, logger )
        {
        }

        [HttpGet]
        [EISVersionedRoute( "actions", 1)]
        [SwaggerOperation(OperationId = "getBrowseActions")]
        [SwaggerResponse(200, description: "Returns the supported action providers", type: typeof(IEnumerable<ActionInfo>) )]
        [SwaggerResponse(404, description: "Returned when the integration id cannot be found" )]
        public Task<IActionResult> GetBrowseActions( string id )
        {
            // The non-generic overload is used here because this endpoint lists every IBrowse
            // descriptor rather than working through one chosen provider.
            return ExecuteRequestAsync(id, (connector, operation_context, context) =>
            {
                // Select is deferred, so the descriptors are projected into ActionInfo objects
                // when the response body is enumerated for serialisation, not at this line.
                var result = operation_context.GetActionDescriptorsOfType<PriraTor.Connectors.Sdk.Service.Actions.IBrowse>().Select(descriptor => new ActionInfo
                {
                    Id = descriptor.Id,
                    Name = descriptor.Name,
                    Description = descriptor.Description
                } );

                // Nothing here awaits, so the result is wrapped in a completed task to match the
                // delegate's asynchronous signature.
                return Task.FromResult<IActionResult>(Ok(result));
            });
        }

        [HttpGet]
        [EISVersionedRoute("settings", 1)]
        [SwaggerOperation( OperationId = "getBrowseSettings" ) ]
        [SwaggerResponse( 200, description: "Returns the browse settings definitions", type: typeof( IEnumerable<Setting> ) )]
        [SwaggerResponse(404, description: "Returned when the integration id cannot be found" )]
        public Task<IActionResult> GetBrowseSettings( string id, [FromQuery] string action_id = null )
        {
            // The generic overload receives the IBrowse provider that matches action_id and passes
            // it to the lambda as action_provider.
            return ExecuteRequestAsync<PriraTor.Connectors.Sdk.Service.Actions.IBrowse>(id, action_id, ( connector, operation_context, action_provider, context ) =>
                {
                    // A fresh settings collection is built for each request, so definitions never
                    // carry over between calls.
                    var settings = new ConnectorSettings(_logger);

                    action_provider.SettingDefinitions(context, settings);

                    // Defaults are applied before conversion so that the returned models already
                    // carry any default values; swapping these two steps would return the
                    // definitions without them.
                    settings.ApplyDefaults();

                    // Password-type values are base64 encoded on the way out, which mirrors the
                    // Base64Decode used when the node endpoints read settings back in.
                    var models = settings.ToSettingsModels(IntegrationPasswordTransform.Base64Encode);

                    return Task.FromResult<IActionResult>(Ok(models));
                });
        }

        [HttpPost]
        [EISVersionedRoute( "getNode", 1)]
        [SwaggerOperation( OperationId = "getNodeById" ) ]
        [SwaggerResponse( 200, description: "Returns the requested node details", type: typeof( GetNodeResponse ) )]
        [SwaggerResponse(404, description: "Returned when the integration id cannot be found" )]
        public Task<IActionResult> GetNode(string id, [FromBody] GetNodeRequest request, [FromQuery] string action_id = null, CancellationToken cancellation_token = default )
        {
            return ExecuteRequestAsync<PriraTor.Connectors.Sdk.Service.Actions.IBrowse>(id, action_id, async (connector, operation_context, action_provider, context) =>
                {
                    _logger.LogInformation("Populating connection settings");

                    var connection_settings = new ConnectorSettings(_logger);

                    // The operation context registers the connection setting definitions first,
                    // and the request's values are only filled in afterwards, so Populate runs
                    // against a collection that already holds those definitions.
                    operation_context.ConnectionSettings(context, connection_settings);

                    connection_settings.Populate(request.ConnectionSettings, IntegrationPasswordTransform.Base64Decode);

                    var client_authorisation = request.ClientAuthorisation.ConvertToClientAuthorisationNonNull();

                    _logger.LogInformation("Populating browse settings");

                    // Browse settings are kept in a separate collection from connection settings
                    // because their definitions come from the chosen provider rather than from the
                    // operation context.
                    var action_settings = new ConnectorSettings(_logger);

                    action_provider.SettingDefinitions(context, action_settings);

                    action_settings.Populate(request.BrowseSettings, IntegrationPasswordTransform.Base64Decode);

                    _logger.LogInformation($"Calling GetNode() - Id={request.NodeId}");

                    // ConfigureAwait(false) lets the continuation resume without the captured
                    // context, and the request's cancellation token is passed straight through to
                    // the provider.
                    var result = await action_provider.GetNodeAsync(context, connection_settings, client_authorisation, action_settings, request.NodeId, cancellation_token ).ConfigureAwait(false);

                    // A null Node stays null and a null DisplayProperties stays null through the
                    // ?. operator, so the client gets nulls instead of empty objects, while Errors
                    // is passed on unchanged.
                    var response = new GetNodeResponse
                    {
                        StatusCode = result.Status.ToStatusCode(),
                        Errors = result.Errors,
                        DisplayProperties = result.DisplayProperties?.Select(property => ToNodeProperty(property)),
                        Node = result.Node == null ? null : ToBrowseNode(result.Node )
                    };

                    return Ok( response );
                });
        }

        [HttpPost]
        [EISVersionedRoute("getNodeChildren", 1)]
        [SwaggerOperation(OperationId = "getNodeChildren")]
        [SwaggerResponse(200, description: "Returns the children details of the parent node", type: typeof(GetNodeChildrenResponse))]
        [SwaggerResponse(404, description: "Returned when the integration id cannot be found")]
        public Task<IActionResult> GetNodeChildren(string id, [FromBody] GetNodeChildrenRequest request, [FromQuery] string action_id = null, CancellationToken cancellation_token = default )
        {
            // Follows the same settings steps as GetNode; only the provider call and the response
            // shape differ.
            return ExecuteRequestAsync<PriraTor.Connectors.Sdk.Service.Actions.IBrowse>(id, action_id, async (connector, operation_context, action_provider, context) =>
                {
                    _logger.LogInformation("Populating connection settings");

                    var connection_settings = new ConnectorSettings(_logger);

                    operation_context.ConnectionSettings(context, connection_settings);

                    connection_settings.Populate(request.ConnectionSettings, IntegrationPasswordTransform.Base64Decode);

                    var client_authorisation = request.ClientAuthorisation.ConvertToClientAuthorisationNonNull();

                    _logger.LogInformation("Populating browse settings");

                    var action_settings = new ConnectorSettings(_logger);

                    action_provider.SettingDefinitions(context, action_settings);

                    action_settings.Populate(request.BrowseSettings, IntegrationPasswordTransform.Base64Decode);

                    _logger.LogInformation($"Calling GetNodeChildren() - Id={request.NodeId}");

                    // The provider is given the parent's NodeId and returns that node's immediate
                    // children.
                    var result = await action_provider.GetChildrenAsync(context, connection_settings, client_authorisation, action_settings, request.NodeId, cancellation_token ).ConfigureAwait(false);

                    var response = new GetNodeChildrenResponse
                    {
                        StatusCode = result.Status.ToStatusCode(),
                        Errors = result.Errors,
                        DisplayProperties = result.DisplayProperties?.Select( property => ToNodeProperty(property)),
                        Children = result.Children?.Select( ToBrowseNode)
                    };

                    return Ok( response );
                });
        }

        /// <summary>
        /// Copies the id and display name and converts the SDK property type through
        /// ToPropertyType.
        /// </summary>
        private static Contracts.V1.Models.NodeProperty ToNodeProperty(PriraTor.Connectors.Sdk.Service.Actions.NodeProperty node_property) =>
            new Contracts.V1.Models.NodeProperty
            {
                Id = node_property.Id,
                DisplayName = node_property.DisplayName,
                Type = ToPropertyType( node_property.Type )
            };

        /// <summary>
        /// Maps the five SDK property types one-to-one onto the contract enum. Any other value
        /// throws ArgumentException, and because the display properties are projected lazily, that
        /// exception surfaces when the response is enumerated rather than at the Select call.
        /// </summary>
        private static PropertyTypes ToPropertyType(PriraTor.Connectors.Sdk.Service.Actions.NodePropertyTypes property_type)
        {
            switch( property_type )
            {
                case PriraTor.Connectors.Sdk.Service.Actions.NodePropertyTypes.String: return PropertyTypes.String;
                case PriraTor.Connectors.Sdk.Service.Actions.NodePropertyTypes.DateTime: return PropertyTypes.DateTime;
                case PriraTor.Connectors.Sdk.Service.Actions.NodePropertyTypes.Int32: return PropertyTypes.Int32;
                case PriraTor.Connectors.Sdk.Service.Actions.NodePropertyTypes.Int64: return PropertyTypes.Int64;
                case PriraTor.Connectors.Sdk.Service.Actions.NodePropertyTypes.Float: return PropertyTypes.Float;
                default: throw new ArgumentException($"Property type '{property_type}' is not supported" );
            }
        }

        /// <summary>
        /// Copies each field of the SDK node across to the contract model, and Properties is
        /// assigned from the SDK node as it is.
        /// </summary>
        private static BrowseNode ToBrowseNode(IBrowseNode browse_node) =>
            new BrowseNode
            {
                Id = browse_node.Id,
                Name = browse_node.Name,
                CanSelect = browse_node.CanSelect,
                IsContainer = browse_node.IsContainer,
                HasChildren = browse_node.HasChildren,
                ParentId = browse_node.ParentId,
                ParentName = browse_node.ParentName,
                Properties = browse_node.Properties
            };
    }
}
