/*
 * Exposes a connector's search features over HTTP under api/integrations/{id}/search. Each
 * endpoint passes its route id (and, for three of them, the optional action_id) to
 * ExecuteRequestAsync and does its work in a lambda that receives the connector, an operation
 * context, a context and, for the generic form, an ISearch action provider. The lambdas build
 * ConnectorSettings by declaring definitions first and then filling them from the request. They
 * convert contract models into SDK types, call the provider, and map the SDK results back into
 * contract response models. Private static helpers do the mapping in both directions, and an enum
 * value that has no case throws ArgumentException.
 */
using PriraTor.Connectors.Manifest.Service;
using PriraTor.Connectors.Sdk.Service;
using PriraTor.Connectors.Sdk.Service.Actions;
using PriraTor.Connectors.Sdk.Service.Actions.Search;
using PriraTor.Connectors.Sdk.Service.Authorisation;
using PriraTor.Integrations.Connectors.Service;
using PriraTor.Integrations.Connectors.Service.Extensions;
using PriraTor.IntegrationServices.Connectors;
using PriraTor.IntegrationServices.Contracts.V1.Models;
using PriraTor.IntegrationServices.Contracts.V1.Request;
using PriraTor.IntegrationServices.Contracts.V1.Response;
using PriraTor.IntegrationServices.Extensions;
using PriraTor.IntegrationServices.Integrations;
using PriraTor.IntegrationServices.Routing;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Logging;
using Swashbuckle.AspNetCore.Annotations;

namespace PriraTor.IntegrationServices.Controllers.V1
{
	/// <summary>
	/// Controller for integration seach provider operations
	/// </summary>
	[Route("api/integrations/{id}/search")]
	internal class SearchController(IIntegrationsManager integrations_manager, ILogger<SearchController> logger) : IntegrationControllerBase(integrations_manager, logger)
	{
		/// <summary>
		/// Gets the actions that are supported by the integration
		/// </summary>
		/// <param name="id">The identifier or alias of the integration</param>
		/// <returns>Collection of supported actions</returns>
		[HttpGet]
		[EISVersionedRoute("actions", 1)]
		[SwaggerOperation(OperationId = "getSearchActions")]
		[SwaggerResponse(200, "Returns the supported action providers", typeof(IEnumerable<ActionInfo>))]
		[SwaggerResponse(404, "Returned when the integration id cannot be found")]
		public Task<IActionResult> GetSearchActions(string id)
		{
			// The non-generic overload is used because listing actions needs no single provider;
			// every ISearch descriptor comes from the operation context instead.
			return ExecuteRequestAsync(id, (connector, operation_context, context) =>
			{
				// Each descriptor is reduced to Id, Name and Description; the Select is lazy, so
				// the projection runs when the result is enumerated for the response.
				var actions = operation_context.GetActionDescriptorsOfType<ISearch>().Select(descriptor => new ActionInfo
				{
					Id = descriptor.Id,
					Name = descriptor.Name,
					Description = descriptor.Description
				});
				// The lambda does no awaiting, so its result is wrapped in an already completed
				// task.
				return Task.FromResult((IActionResult)Ok(actions));
			});
		}

		/// <summary>
		/// Get the settings definition for search
		/// </summary>
		/// <param name="id">The identifier or alias of the integration</param>
		/// <param name="action_id">The action identifier of the search provider</param>
		/// <returns>Collection of settings</returns>
		[HttpGet]
		[EISVersionedRoute("settings", 1)]
		[SwaggerOperation(OperationId = "getSearchSettings")]
		[SwaggerResponse(200, "Returns the search settings definitions", typeof(IEnumerable<Setting>))]
		[SwaggerResponse(404, "Returned when the integration id cannot be found")]
		public Task<IActionResult> GetSearchSettings(string id, [FromQuery] string? action_id = null)
		{
			// action_id is forwarded exactly as received, including null, and ExecuteRequestAsync
			// uses it to supply the ISearch provider.
			return ExecuteRequestAsync<ISearch>(id, action_id, (connector, operation_context, action_provider, context) =>
			{
				// The collection starts empty; the provider adds its definitions, and only then
				// can ApplyDefaults act on them.
				var settings = new ConnectorSettings(_logger);
				action_provider.SettingDefinitions(context, settings);
				settings.ApplyDefaults();

				// Password values are Base64-encoded on the way out, matching the Base64Decode
				// used when SearchTypes and Search populate settings, so a client can send back
				// what it received.
				var setting_models = settings.ToSettingsModels(IntegrationPasswordTransform.Base64Encode);
				return Task.FromResult((IActionResult)Ok(setting_models));
			});
		}

		/// <summary>
		/// Get the types available to search on
		/// </summary>
		/// <param name="id">The identifier or alias of the integration</param>
		/// <param name="request">The parameters used to get search types</param>
		/// <param name="action_id">The action identifier of the search provider</param>
		/// <param name="cancellation_token">The cancellation token</param>
		/// <returns>The search types</returns>
		[HttpPost]
		[EISVersionedRoute("searchTypes", 1)]
		[SwaggerOperation(OperationId = "getSearchTypes")]
		[SwaggerResponse(200, "Returns the available search types and fields", typeof(GetSearchTypesResponse))]
		[SwaggerResponse(404, "Returned when the integration id cannot be found")]
		public Task<IActionResult> SearchTypes(string id, [FromBody] GetSearchTypesRequest request, [FromQuery] string? action_id = null, CancellationToken cancellation_token = default)
		{
			// This lambda is async because the provider call is awaited; the returned task is
			// handed straight to the caller.
			return ExecuteRequestAsync<ISearch>(id, action_id, async (connector, operation_context, action_provider, context) =>
			{
				_logger.LogInformation("Populating connection settings");
				var connection_settings = new ConnectorSettings(_logger);
				// Connection setting definitions come from the operation context, whereas search
				// setting definitions come from the action provider; in both cases definitions are
				// declared before Populate applies the request values.
				operation_context.ConnectionSettings(context, connection_settings);
				connection_settings.Populate(request.ConnectionSettings, IntegrationPasswordTransform.Base64Decode);

				// The converted authorisation is passed to the provider unchanged.
				var client_authorisation = request.ClientAuthorisation.ConvertToClientAuthorisationNonNull();

				_logger.LogInformation("Populating search settings");
				var search_settings = new ConnectorSettings(_logger);
				action_provider.SettingDefinitions(context, search_settings);
				search_settings.Populate(request.SearchSettings, IntegrationPasswordTransform.Base64Decode);

				_logger.LogInformation("Getting search types from integration");
				// The request's cancellation token is forwarded, so an aborted HTTP request can
				// stop the provider call.
				var action_results = await action_provider.GetSearchTypesAsync(context, connection_settings, client_authorisation, search_settings, cancellation_token);

				// The provider status is carried in the body as StatusCode, along with Errors; a
				// null SearchTypes stays null through ?. rather than becoming an empty list.
				var response = new GetSearchTypesResponse
				{
					StatusCode = action_results.Status.ToStatusCode(),
					Errors = action_results.Errors,
					SearchTypes = action_results.SearchTypes?.Select(item => ToSearchType(item))
				};

				// The HTTP result is 200 even when the provider reports a failure status, because
				// that status travels only inside the response body.
				return Ok(response);
			});
		}

		/// <summary>
		/// Search for items matching the query.
		/// </summary>
		/// <param name="id">The identifier or alias of the integration</param>
		/// <param name="request">The parameters used to perform the search</param>
		/// <param name="action_id">The action identifier of the search provider</param>
		/// <param name="cancellation_token">The cancellation token</param>
		/// <returns>The search results</returns>
		[HttpPost]
		[EISVersionedRoute("execute", 1)]
		[SwaggerOperation(OperationId = "executeSearch")]
		[SwaggerResponse(200, "Returns the results of the search", typeof(SearchResponse))]
		[SwaggerResponse(404, "Returned when the integration id cannot be found")]
		public Task<IActionResult> Search(string id, [FromBody] SearchRequest request, [FromQuery] string? action_id = null, CancellationToken cancellation_token = default)
		{
			// Follows the same settings-building steps as SearchTypes, then also converts the
			// query and forwards the parent id.
			return ExecuteRequestAsync<ISearch>(id, action_id, async (connector, operation_context, action_provider, context) =>
			{
				_logger.LogInformation("Populating connection settings");
				var connection_settings = new ConnectorSettings(_logger);
				operation_context.ConnectionSettings(context, connection_settings);
				connection_settings.Populate(request.ConnectionSettings, IntegrationPasswordTransform.Base64Decode);

				_logger.LogInformation("Populating search settings");
				var search_settings = new ConnectorSettings(_logger);
				action_provider.SettingDefinitions(context, search_settings);
				search_settings.Populate(request.SearchSettings, IntegrationPasswordTransform.Base64Decode);

				var client_authorisation = request.ClientAuthorisation.ConvertToClientAuthorisationNonNull();

				_logger.LogInformation("Converting search query");
				// The type is fully qualified because the contract models namespace, which is also
				// imported, defines its own SearchQuery.
				PriraTor.Connectors.Sdk.Service.Actions.Search.SearchQuery search_query = ToSearchQuery(request.SearchQuery);

				_logger.LogInformation("Performing search");
				// request.ParentId is passed through as given, without any check or conversion
				// here.
				var action_results = await action_provider.SearchNodesAsync(context, connection_settings, client_authorisation, search_settings, search_query, request.ParentId, cancellation_token);

				// DisplayProperties and Nodes are projected lazily, so an unsupported property
				// type in ToNodeProperty throws only when the response is enumerated, after this
				// lambda has returned.
				var response = new SearchResponse
				{
					StatusCode = action_results.Status.ToStatusCode(),
					Errors = action_results.Errors,
					DisplayProperties = action_results.DisplayProperties?.Select(property => ToNodeProperty(property)),
					Results = action_results.Nodes?.Select(node => ToSearchNode(node))
				};

				return Ok(response);
			});
		}

		/// <summary>
		/// Fully qualified names are needed because both the SDK actions namespace and the contract
		/// models namespace define NodeProperty.
		/// </summary>
		private static Contracts.V1.Models.NodeProperty ToNodeProperty(PriraTor.Connectors.Sdk.Service.Actions.NodeProperty node_property)
		{
			return new Contracts.V1.Models.NodeProperty
			{
				Id = node_property.Id,
				DisplayName = node_property.DisplayName,
				Type = ToPropertyType(node_property.Type)
			};
		}

		/// <summary>
		/// An explicit switch is used instead of a cast, so an SDK value with no case here throws
		/// instead of passing through as an unmatched number.
		/// </summary>
		private static Contracts.V1.Models.Types.PropertyTypes ToPropertyType(NodePropertyTypes property_type)
		{
			// NodePropertyTypes and Contracts.Models.Types.PropertyTypes have identical values
			switch (property_type)
			{
				case NodePropertyTypes.Unknown:
					return Contracts.V1.Models.Types.PropertyTypes.Unknown;
				case NodePropertyTypes.Date:
					return Contracts.V1.Models.Types.PropertyTypes.Date;
				case NodePropertyTypes.String:
					return Contracts.V1.Models.Types.PropertyTypes.String;
				case NodePropertyTypes.Integer:
					return Contracts.V1.Models.Types.PropertyTypes.Integer;
				case NodePropertyTypes.Boolean:
					return Contracts.V1.Models.Types.PropertyTypes.Boolean;
				default:
					throw new ArgumentException($"Property type '{property_type}' is not supported");
			}
		}

		/// <summary>
		/// Each field is copied one to one; Properties is assigned as it is, with no per-entry
		/// conversion.
		/// </summary>
		private static PriraTor.IntegrationServices.Contracts.V1.Models.SearchNode ToSearchNode(ISearchNode search_node)
		{
			return new PriraTor.IntegrationServices.Contracts.V1.Models.SearchNode
			{
				Id = search_node.Id,
				Name = search_node.Name,
				IsContainer = search_node.IsContainer,
				HasChildren = search_node.HasChildren,
				ParentId = search_node.ParentId,
				ParentName = search_node.ParentName,
				Properties = search_node.Properties
			};
		}

		/// <summary>
		/// Builds the SDK query in three parts: TypeId is copied, the operator is converted right
		/// away, and the filters are converted lazily.
		/// </summary>
		private static PriraTor.Connectors.Sdk.Service.Actions.Search.SearchQuery ToSearchQuery(Contracts.V1.Models.SearchQuery search_query)
		{
			string? type_id = search_query.TypeId;
			// Converted eagerly, so an unsupported operator throws ArgumentException inside the
			// request lambda, before the provider is called.
			LogicalOperators operator_ = ToLogicalOperator(search_query.Operator);
			// A null filter list stays null; otherwise each filter is converted only when the
			// sequence is enumerated, so a bad filter operator throws at that later point.
			IEnumerable<PriraTor.Connectors.Sdk.Service.Actions.Search.SearchFilter>? filters = search_query.Filters?.Select(item => ToSearchFilter(item));

			return new PriraTor.Connectors.Sdk.Service.Actions.Search.SearchQuery(type_id, operator_, filters);
		}

		/// <summary>
		/// Only And and Or are mapped; any other value, such as an out-of-range number from the
		/// request, throws with the parameter name.
		/// </summary>
		private static LogicalOperators ToLogicalOperator(Contracts.V1.Models.Types.LogicalOperators logical_operator)
		{
			switch (logical_operator)
			{
				case Contracts.V1.Models.Types.LogicalOperators.And:
					return LogicalOperators.And;
				case Contracts.V1.Models.Types.LogicalOperators.Or:
					return LogicalOperators.Or;
				default:
					throw new ArgumentException($"Logical operator '{logical_operator}' is not supported", nameof(logical_operator));
			}
		}

		/// <summary>
		/// The SDK filter is built positionally from field id, converted operator and value, in
		/// that order.
		/// </summary>
		private static PriraTor.Connectors.Sdk.Service.Actions.Search.SearchFilter ToSearchFilter(Contracts.V1.Models.SearchFilter search_filter)
		{
			return new PriraTor.Connectors.Sdk.Service.Actions.Search.SearchFilter
			(
				search_filter.FieldId,
				ToFilterOperator(search_filter.Operator),
				search_filter.Value
			);
		}

		/// <summary>
		/// Inbound direction: the contract's Equals maps to the SDK's Equal, because the two enums
		/// name that member differently.
		/// </summary>
		private static FilterOperators ToFilterOperator(Contracts.V1.Models.Types.FilterOperators filter_operator)
		{
			switch (filter_operator)
			{
				case Contracts.V1.Models.Types.FilterOperators.Equals:
					return FilterOperators.Equal;
				case Contracts.V1.Models.Types.FilterOperators.Contains:
					return FilterOperators.Contains;
				case Contracts.V1.Models.Types.FilterOperators.GreaterThan:
					return FilterOperators.GreaterThan;
				case Contracts.V1.Models.Types.FilterOperators.LessThan:
					return FilterOperators.LessThan;
				default:
					throw new ArgumentException($"Filter operator '{filter_operator}' is not supported", nameof(filter_operator));
			}
		}

		/// <summary>
		/// Outbound overload, chosen by parameter type; ToSearchField uses it to report each
		/// field's supported operators, and it reverses the Equal and Equals naming.
		/// </summary>
		private static Contracts.V1.Models.Types.FilterOperators ToFilterOperator(PriraTor.Connectors.Sdk.Service.Actions.Search.FilterOperators filter_operator)
		{
			switch (filter_operator)
			{
				case PriraTor.Connectors.Sdk.Service.Actions.Search.FilterOperators.Equal:
					return Contracts.V1.Models.Types.FilterOperators.Equals;
				case PriraTor.Connectors.Sdk.Service.Actions.Search.FilterOperators.Contains:
					return Contracts.V1.Models.Types.FilterOperators.Contains;
				case PriraTor.Connectors.Sdk.Service.Actions.Search.FilterOperators.GreaterThan:
					return Contracts.V1.Models.Types.FilterOperators.GreaterThan;
				case PriraTor.Connectors.Sdk.Service.Actions.Search.FilterOperators.LessThan:
					return Contracts.V1.Models.Types.FilterOperators.LessThan;
				default:
					throw new ArgumentException($"Filter operator '{filter_operator}' is not supported", nameof(filter_operator));
			}
		}

		/// <summary>
		/// A null Fields list stays null; otherwise each field is mapped lazily through
		/// ToSearchField.
		/// </summary>
		private static PriraTor.IntegrationServices.Contracts.V1.Models.SearchType ToSearchType(PriraTor.Connectors.Sdk.Service.Actions.Search.SearchType search_type)
		{
			return new PriraTor.IntegrationServices.Contracts.V1.Models.SearchType
			{
				Id = search_type.Id,
				Name = search_type.Name,
				Fields = search_type.Fields?.Select(i => ToSearchField(i))
			};
		}

		/// <summary>
		/// Operators go through the SDK-to-contract ToFilterOperator overload, so a field listing
		/// an unmapped operator throws when enumerated; DefaultValue is copied as it is.
		/// </summary>
		private static PriraTor.IntegrationServices.Contracts.V1.Models.SearchField ToSearchField(PriraTor.Connectors.Sdk.Service.Actions.Search.SearchField search_field)
		{
			return new PriraTor.IntegrationServices.Contracts.V1.Models.SearchField
			{
				Id = search_field.Id,
				Name = search_field.Name,
				Operators = search_field.Operators?.Select(i => ToFilterOperator(i)),
				DefaultValue = search_field.DefaultValue
			};
		}
	}
}
