/*
 * Implements the connector's search action against the ECM API. It declares three search settings,
 * lists the object types a user can search with their searchable fields and text operators, and
 * runs searches that return matching objects as nodes with properties. Both async actions create a
 * client from the factory, dispose it when done, and load the server's full operator list first,
 * because operators are tied to fields through the field's type id. A search is built as an
 * expression tree: an optional parent condition and an optional filter group are joined by "and"
 * before the advanced search request is sent. An Unauthorized ApiException becomes Unauthorised,
 * and any other exception becomes UnknownError carrying its message.
 */
using PriraTor.Connectors.Sdk.Service;
using PriraTor.Connectors.Sdk.Service.Actions;
using PriraTor.Connectors.Sdk.Service.Actions.Search;
using PriraTor.ObjectiveEcmApi;
using PriraTor.ObjectiveEcmApi.Extensions;
using PriraTor.ObjectiveEcmApi.Models;
using PriraTor.ObjectiveEcmApi.Models.Responses;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

using Context = PriraTor.Connectors.Sdk.Service.IContext;
using ClientAuthorisation = PriraTor.Connectors.Sdk.Service.Authorisation.ClientAuthorisation;
using ConnectionSettings = PriraTor.Connectors.Sdk.Service.ISettings;
using SearchSettings = PriraTor.Connectors.Sdk.Service.ISettings;
using StatusCodes = PriraTor.Connectors.Sdk.Service.StatusCodes;
using PriraTor.ObjectiveEcmApi.Params;

using WebTalkListSearchOperatorsOptions = PriraTor.ObjectiveEcmApi.Params.ListSearchOperatorsOptions;
using WebTalkListFieldDefinitionsOptions = PriraTor.ObjectiveEcmApi.Params.ListFieldDefinitionsOptions;
using Microsoft.Extensions.Logging;
using System.Net;
namespace PriraTor.Connectors.ObjectiveWebTalkPlus.Service.Actions
{
    /// <summary>
    /// Holds only the client factory. Each action creates and disposes its own client, so nothing
    /// is carried between calls.
    /// </summary>
    class ObjectSearch : ISearch, IActionProvider
    {
        const string GLOBAL_FOLDER_ID = "fA0";

        /// <summary>
        /// These keys are used both when the settings are declared in SettingDefinitions and when
        /// their values are read, so changing one spelling without the other makes the lookup miss.
        /// </summary>
        const string PARENT_ID = "ParentId";
        const string OBJECT_TYPES = "ObjectTypes";
        const string MAX_RESULTS = "MaxResults";

        private readonly IApiClientFactory _clientFactory;

        public ObjectSearch(IApiClientFactory client_factory)
        {
            _clientFactory = client_factory;
        }

        /// <summary>
        /// Registers the parent id, object types and max results settings on the supplied settings
        /// object and returns true unconditionally.
        /// </summary>
        public bool SettingDefinitions(Context context, SearchSettings search_settings)
        {
            search_settings.AddTextSetting(
                name: PARENT_ID,
                title: "Parent Id",
                label: "Enter the id of the file or folder to search within",
                validations: Sdk.Service.TextBoxValidations.None,
                defaultValue: "");


            // This default lists the same three types that GetSearchTypesAsync falls back to when
            // the setting is blank.
            search_settings.AddTextSetting(
                OBJECT_TYPES,
                title: "Object Types",
                label: "List of object types to search for (i.e. document,folder,file,eobject)",
                validations: Sdk.Service.TextBoxValidations.None,
                defaultValue: "document,folder,file");


            // The Integer validation on this setting is what keeps the Convert.ToInt32 call in
            // SearchNodesAsync from receiving non-numeric text.
            search_settings.AddTextSetting(
                MAX_RESULTS,
                title: "Max Results",
                label: "Specify the maximum number of results that search can return",
                validations: Sdk.Service.TextBoxValidations.Integer,
                defaultValue: "200");

            return true;
        }


        /// <summary>
        /// Builds one SearchType per configured object type name. Its fields are the searchable
        /// field definitions that have at least one of the four supported operators.
        /// </summary>
        public async Task<GetSearchTypesResult> GetSearchTypesAsync(Context context,
            ConnectionSettings connection_settings,
            ClientAuthorisation client_authorisation,
            SearchSettings search_settings,
            CancellationToken cancellation_token)
        {
            try
            {
                // The factory reports success or failure through its result and hands back the
                // client through the out parameter. On failure, its status and errors are returned
                // and no client is used.
                var action_result = _clientFactory.CreateApiClient(context, connection_settings, client_authorisation, out var api_client);
                if (action_result.Status != Sdk.Service.StatusCodes.Success)
                    return new GetSearchTypesResult(action_result.Status, action_result.Errors);

                // The using block disposes the client after every paged enumeration below,
                // including when an exception escapes to the catch blocks.
                using (var client = api_client)
                {
                    var object_types_setting = search_settings[OBJECT_TYPES].Value;

                    // Blank entries are dropped and the rest are trimmed. For example, " document,
                    // ,folder " gives "document" and "folder". A null setting leaves object_types
                    // null.
                    var object_types = object_types_setting?.Split(',')
                        .Where(object_type => !string.IsNullOrWhiteSpace(object_type))
                        .Select(object_type => object_type.Trim());

                    // A null, empty or all-blank setting falls back to the three default type
                    // names.
                    if (object_types is null || !object_types.Any())
                    {
                        object_types = new[] { "document", "folder", "file" };
                    }

                    var available_operators_options = new WebTalkListSearchOperatorsOptions()
                    {
                        SortBy = "name"
                    };

                    // The whole operator list is read page by page into memory. The second
                    // argument (500) is passed through to the paged listing call.
                    var available_operators_results = client.ListSearchOperators(available_operators_options, 500).WithCancellation(cancellation_token).ConfigureAwait(false);

                    var available_operators = new List<Operator>();
                    await foreach (var result in available_operators_results)
                    {
                        available_operators.AddRange(result.Content);
                    }

                    // Each configured name is resolved to a type definition, whose id and name,
                    // not the configured text, become the SearchType's identity.
                    var definitionRepository = new TypeDefinitionRepository(client);
                    var search_types = new List<SearchType>();
                    foreach (var object_type in object_types)
                    {
                        var object_type_definition = await definitionRepository.GetDefinitionByName(object_type).ConfigureAwait(false);

                        var field_type_options = new WebTalkListFieldDefinitionsOptions()
                        {
                            SortBy = "name",
                            Searchable = true
                        };

                        // Field definitions are requested with the same options for every object
                        // type, so every search type gets the same set of fields. Only the type's
                        // id and name differ.
                        var field_type_results = client.FieldDefinitions(field_type_options, 200).WithCancellation(cancellation_token).ConfigureAwait(false);

                        var search_fields = new List<SearchField>();
                        await foreach (var result in field_type_results)
                        {
                            foreach (var field_definition in result.Content)
                            {
                                var search_operators = new List<FilterOperators>();
                                // An operator belongs to a field when its FieldType.Id equals the
                                // field's Definition.Id. Only the labels "begins", "contains",
                                // "ends" and "is exactly" are mapped, and any other label is
                                // skipped.
                                foreach (var operatorItem in available_operators)
                                {
                                    if (operatorItem.FieldType.Id == field_definition.Definition.Id)
                                    {
                                        switch (operatorItem.Label)
                                        {
                                            case "begins":
                                                search_operators.Add(FilterOperators.StartsWith);
                                                break;
                                            case "contains":
                                                search_operators.Add(FilterOperators.Contains);
                                                break;
                                            case "ends":
                                                search_operators.Add(FilterOperators.EndsWith);
                                                break;
                                            case "is exactly":
                                                search_operators.Add(FilterOperators.IsExactly);
                                                break;
                                        }
                                    }
                                }

                                // A field whose type offers none of the four mapped labels is left
                                // out entirely, so it can never be chosen as a filter.
                                if (search_operators.Any())
                                {
                                    var search_field = new SearchField(
                                        field_definition.Id,
                                        field_definition.Name,
                                        search_operators,
                                        null);

                                    search_fields.Add(search_field);
                                }
                            }
                        }

                        // The type's id is what later arrives as search_query.TypeId in
                        // SearchNodesAsync, where it is resolved again with GetDefinitionById.
                        var search_type = new SearchType(object_type_definition.Id, object_type_definition.Name, search_fields);

                        search_types.Add(search_type);
                    }
                    return new GetSearchTypesResult(StatusCodes.Success, search_types);
                }
            }
            catch (ApiException e) when (e.StatusCode == HttpStatusCode.Unauthorized)
            {
                context.Logger.LogWarning(e, $"{e}");

                return new GetSearchTypesResult(StatusCodes.Unauthorised, e.Message);
            }
            catch (Exception e)
            {
                context.Logger.LogWarning(e, $"{e}");

                return new GetSearchTypesResult(StatusCodes.UnknownError, e.Message);
            }
        }

        /// <summary>
        /// An explicit node id always wins. The ParentId setting is used only when node_id is null
        /// or empty and the setting is non-empty. For example, node_id "" with setting "X" returns
        /// "X", while node_id "Y" returns "Y" whatever the setting holds.
        /// </summary>
        private static string GetNodeIdIfBlank(Context context, ConnectionSettings search_settings, string node_id)
        {

            if (string.IsNullOrEmpty(node_id) &&
                !string.IsNullOrEmpty(search_settings[PARENT_ID].Value))
            {
                context.Logger.LogInformation($"Using search Parent Id as parent id");
                return search_settings[PARENT_ID].Value;
            }

            return node_id;
        }

        /// <summary>
        /// Resolves the parent scope and the target type, turns the query filters into an
        /// expression, runs the paged advanced search, and maps each hit to a node. Its properties
        /// hold the title, object id, file number and catalogue field values.
        /// </summary>
        public async Task<SearchNodesResult> SearchNodesAsync(Context context,
            ConnectionSettings connection_settings,
            ClientAuthorisation client_authorisation,
            SearchSettings search_settings,
            SearchQuery search_query,
            string parent_id,
            CancellationToken cancellation_token)
        {
            try
            {
                var action_result = _clientFactory.CreateApiClient(context, connection_settings, client_authorisation, out var api_client);
                if (action_result.Status != Sdk.Service.StatusCodes.Success)
                    return new SearchNodesResult(action_result.Status, action_result.Errors);

                using (var client = api_client)
                {
                    // The fallback must run before the parent condition is built below, so a blank
                    // argument can still scope the search through the setting.
                    parent_id = GetNodeIdIfBlank(context, search_settings, parent_id);

                    // A null setting value converts to 0, and non-numeric text throws
                    // FormatException, which ends in the general catch as UnknownError.
                    int maxResult = Convert.ToInt32(search_settings[MAX_RESULTS].Value);

                    var catalog_repo = new CatalogueRepository(client);

                    var type_definition_repo = new TypeDefinitionRepository(client);

                    // The query's TypeId is the definition id handed out by GetSearchTypesAsync,
                    // and it is turned back into a full definition for the request builder.
                    ResponseObjectType type_definition = await type_definition_repo.GetDefinitionById(search_query.TypeId).ConfigureAwait(false);

                    var available_operators_options = new WebTalkListSearchOperatorsOptions()
                    {
                        SortBy = "name"
                    };

                    // The operator list is loaded here as in GetSearchTypesAsync. It is needed to
                    // turn each filter's operator label into the server's operator id.
                    var available_operators_results = client.ListSearchOperators(available_operators_options, 500).WithCancellation(cancellation_token).ConfigureAwait(false);

                    var available_operators = new List<Operator>();
                    await foreach (var result in available_operators_results)
                    {
                        available_operators.AddRange(result.Content);
                    }

                    var and_expressions = new List<IExpression>();

                    // The parent condition is added first and only when a parent id remains after
                    // the fallback.
                    if (!string.IsNullOrEmpty(parent_id))
                    {
                        and_expressions.Add(CreateParentCondition(parent_id));
                    }

                    // Field definitions are fetched only when there are filters. They build a
                    // field id to field type id map, so each filter can be limited to its type's
                    // operators. A repeated field id keeps the last page's value.
                    if (search_query.Filters.Any())
                    {
                        var field_type_options = new WebTalkListFieldDefinitionsOptions()
                        {
                            SortBy = "name",
                            Searchable = true
                        };

                        var field_type_results = client.FieldDefinitions(field_type_options, 200).WithCancellation(cancellation_token).ConfigureAwait(false);

                        var field_types = new Dictionary<string, string>();
                        await foreach (var result in field_type_results)
                        {
                            foreach (var field_definition in result.Content)
                            {
                                field_types[field_definition.Id] = field_definition.Definition.Id;
                            }
                        }

                        and_expressions.Add(ConvertSearchQueryToExpression(search_query, available_operators, field_types));
                    }

                    // The metadata query is null when there is neither a parent nor a filter, a
                    // single expression when there is one, or an "and" of both.
                    var request = await new AdvancedSearchRequestBuilder(context.Logger, client)
                        .SetObjectTypes(new[] { type_definition })
                        .SetMetadataQuery(AndExpressions(and_expressions))
                        .SetMaxResults(maxResult)
                        .BuildAsync().ConfigureAwait(false);

                    // These flags are set on the built request. Expanding "fields" is what makes
                    // catalogue field values appear on the hits read further down.
                    request.IncludeUnpublished = true;
                    request.Expand = new[] { "fields" };

                    // Results are read as pages. The second argument (50) is passed through to the
                    // paged search call.
                    var results = client.AdvancedSearch(request, 50).WithCancellation(cancellation_token).ConfigureAwait(false);

                    const string propertyTitle = "Title";
                    const string propertyObjectId = "ObjectId";

                    // Only Title and ObjectId are declared as output properties. FileNumber and
                    // catalogue-field keys are still added to each node's own property dictionary.
                    var output_properties = new List<NodeProperty>
                    {
                        new NodeProperty(propertyTitle, "Title", NodePropertyTypes.NVarChar),
                        new NodeProperty(propertyObjectId, "Object Id", NodePropertyTypes.NVarChar)
                    };

                    var output_nodes = new SearchNodeList();
                    await foreach (var result in results)
                    {
                        // Pages without hits are skipped rather than treated as an error.
                        if (result.Content.Hits is not null)
                        {
                            foreach (var item in result.Content.Hits)
                            {
                                var resultItem = item.Result;

                                var is_folder = resultItem.IsFolder();
                                var parent = resultItem.GetParent();
                                var name = resultItem.GetName();
                                // Only file objects carry a file number, and every other result
                                // type yields null here and gets no FileNumber property.
                                var file_number = (resultItem as ResponseFile)?.FileNumber;

                                // The node is added with the hit's id, name and folder flag, a
                                // fixed false, and the parent's id and name, both null when the
                                // hit has no parent.
                                var searchNode = output_nodes.Add(
                                    resultItem.Id,
                                    name,
                                    is_folder,
                                    false,
                                    parent?.Id,
                                    parent?.GetName());

                                // Dictionary.Add throws on a repeated key, so two field values
                                // that produce the same "catalogue|view" key end the search in the
                                // general catch as UnknownError.
                                searchNode.Properties = new Dictionary<string, string>();

                                if (!string.IsNullOrEmpty(name))
                                    searchNode.Properties.Add(propertyTitle, name);

                                if (!string.IsNullOrEmpty(file_number))
                                    searchNode.Properties.Add("FileNumber", file_number);

                                searchNode.Properties.Add(propertyObjectId, resultItem.Id);

                                if (resultItem is ResponseCatalogueableObject catalogueableObject &&
                                    catalogueableObject.Fields != null)
                                {
                                    foreach (var fieldValue in catalogueableObject.Fields)
                                    {
                                        // The catalogue is looked up for every field group of
                                        // every hit, because the key needs its name and its field
                                        // views.
                                        var catalogue = await catalog_repo.GetCatalogueById(fieldValue.Catalogue.Id).ConfigureAwait(false);

                                        foreach (var field_value in fieldValue.FieldValues)
                                        {
                                            // The view is found by matching its field id to the
                                            // value's field id. The key joins catalogue and view
                                            // names, so catalogue "Metadata" and view "Author"
                                            // give "Metadata|Author". The stored value is the
                                            // first value's text, or null when there are none.
                                            ResponseFieldView field_view = catalogue.FieldViews.FirstOrDefault(f => f.Field.Id == field_value.Field.Id);

                                            searchNode.Properties.Add($"{catalogue.Name}|{field_view.Name}", field_value.Values?.FirstOrDefault()?.Value);
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // An empty result is still returned as Success. The absence of hits is only
                    // logged.
                    if (!output_nodes.Any())
                    {
                        context.Logger.LogInformation("No results found");
                    }

                    return new SearchNodesResult(StatusCodes.Success, output_properties, output_nodes);
                }
            }
            catch (ApiException e)
            when (e.StatusCode == HttpStatusCode.Unauthorized)
            {
                context.Logger.LogWarning(e, $"{e}");

                return new SearchNodesResult(StatusCodes.Unauthorised, e.Message);
            }
            catch (Exception e)
            {
                context.Logger.LogWarning(e, $"{e}");

                return new SearchNodesResult(StatusCodes.UnknownError, e.Message);
            }
        }

        /// <summary>
        /// With no expressions it returns null, and with one it returns that expression unwrapped.
        /// With two or more it wraps them in an "and" conjunction. For example, a parent condition
        /// plus a filter group gives an "and" of two, whose second member is itself a conjunction.
        /// </summary>
        private static IExpression AndExpressions(IList<IExpression> expressions)
        {
            if (expressions.Count == 0)
                return null;

            if (expressions.Count == 1)
                return expressions.First();

            return new ExpressionConjunction
            {
                Conjunction = "and",
                Expressions = expressions
            };
        }

        /// <summary>
        /// Builds a single condition that pairs a fixed field id and a fixed operator id with the
        /// parent id as its value.
        /// </summary>
        private static ExpressionCondition CreateParentCondition(string parent_id)
        {
            return new ExpressionCondition
            {
                Field = new ExpressionField { Id = "tsysA45" },
                Operator = new Operator { Id = "1" },
                Value = new ExpressionValue { Value = parent_id },
            };
        }

        /// <summary>
        /// The query's own logical operator joins its filters; this group is then nested inside the
        /// outer "and" with the parent condition. Each filter is offered only the operators of its
        /// field's type, or every operator when the field's type is not known.
        /// </summary>
        private static ExpressionConjunction ConvertSearchQueryToExpression(SearchQuery search_query, IReadOnlyList<Operator> available_operators, IReadOnlyDictionary<string, string> field_types)
        {
            // The operator list is narrowed separately for each filter. A filter whose FieldId is
            // absent from field_types searches the unfiltered list, so a label match may come from
            // an operator of another field type.
            return new ExpressionConjunction
            {
                Conjunction = MapLogicalOperator(search_query.Operator),
                Expressions = search_query.Filters
                    .Select(f => ConvertSearchFilterToCondition(f, field_types.TryGetValue(f.FieldId, out var field_type)
                        ? available_operators.Where(o => o.FieldType.Id == field_type).ToList()
                        : available_operators))
                    .ToArray()
            };
        }

        /// <summary>
        /// The condition takes the filter's field id and raw value unchanged. Only the operator id
        /// is copied from the matched server operator.
        /// </summary>
        private static ExpressionCondition ConvertSearchFilterToCondition(SearchFilter search_filter, IReadOnlyList<Operator> available_operators)
        {
            // An unsupported filter operator throws ArgumentException here, which the caller's
            // general catch turns into UnknownError.
            var operator_label = MapFilterOperatorToLabel(search_filter.Operator);

            // The operator is found by label among the operators passed in, so the
            // first operator in the name-sorted list with that label supplies the id sent to the
            // server. An unknown label throws, which reaches the general catch and returns
            // UnknownError.
            var web_talk_operator = available_operators.FirstOrDefault(o => o.Label == operator_label) ??
                throw new Exception($"Could not find operator '{operator_label}'");

            var expression_condition = new ExpressionCondition
            {
                Field = new ExpressionField { Id = search_filter.FieldId },
                Operator = new Operator { Id = web_talk_operator.Id },
                Value = new ExpressionValue { Value = search_filter.Value }
            };

            return expression_condition;
        }

        /// <summary>
        /// Only And and Or are mapped to the conjunction text. Any other value throws
        /// ArgumentException and the search returns UnknownError.
        /// </summary>
        private static string MapLogicalOperator(PriraTor.Connectors.Sdk.Service.Actions.Search.LogicalOperators input)
        {
            return input switch
            {
                LogicalOperators.And => "and",
                LogicalOperators.Or => "or",
                _ => throw new ArgumentException($"Logical operator {input} is not supported")
            };
        }

        /// <summary>
        /// This is the reverse of the label switch in GetSearchTypesAsync. The label strings must
        /// match the server's operator labels exactly, and both places must change together for a
        /// new operator to be offered and also accepted.
        /// </summary>
        private static string MapFilterOperatorToLabel(PriraTor.Connectors.Sdk.Service.Actions.Search.FilterOperators input)
        {
            return input switch
            {
                FilterOperators.StartsWith => "begins",
                FilterOperators.Contains => "contains",
                FilterOperators.EndsWith => "ends",
                FilterOperators.IsExactly => "is exactly",
                _ => throw new ArgumentException($"Filter operator {input} is not supported")
            };
        }
    }
}
