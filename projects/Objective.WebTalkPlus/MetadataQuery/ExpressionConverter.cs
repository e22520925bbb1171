using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using PriraTor.ObjectiveEcmApi;
using PriraTor.ObjectiveEcmApi.Models;
using PriraTor.ObjectiveEcmApi.Models.Responses;
using PriraTor.ObjectiveEcmApi.Params;
using PriraTor.Connectors.ObjectiveWebTalkPlus.MetadataQuery.Models;
using PriraTor.Connectors.ObjectiveWebTalkPlus.MetadataQuery.Exceptions;

namespace PriraTor.Connectors.ObjectiveWebTalkPlus.MetadataQuery
{
    /// <summary>
    /// Turns a parsed query tree of display names into the search service's models, using one API
    /// lookup per field and one per operator.
    /// </summary>
    public class ExpressionConverter
    {
        /// <summary>
        /// The http client used to communicate with the ECM/Archive Server API.
        /// </summary>
        private EcmHttpClient _apiClient;

        public ExpressionConverter(EcmHttpClient api_client)
        {
            _apiClient = api_client;
        }

        /// <summary>
        /// Converts an boolean query expression that references search field and operator DISPLAY NAMES to search field and operator IDs required by eScan
        /// </summary>
        public async Task<IExpression> ConvertExpression(IQueryExpression expression)
        {
            switch (expression)
            {
                case ConditionExpression condition:
                    // ConfigureAwait(false) avoids resuming on the caller's context, which could
                    // deadlock if a caller blocks on the result.
                    return await ConvertConditionExpression(condition).ConfigureAwait(false);

                case ConjunctionExpression conjunction:
                    return await ConvertConjunctionExpression(conjunction).ConfigureAwait(false);
            }

            // Only condition and conjunction nodes are handled; any other IQueryExpression type,
            // or null, ends up here.
            throw new NotSupportedException();
        }

        public async Task<IExpression> ConvertConjunctionExpression(ConjunctionExpression conjunction)
        {
            var converted_conjunction = new ExpressionConjunction
            {
                Conjunction = LogicalOperatorConverter.ConvertToString(conjunction.Conjunction),
                Expressions = new List<IExpression>()
            };

            // Children are converted one after another, so each condition costs its own API
            // lookups in sequence rather than in parallel.
            foreach (var expression in conjunction.Expressions)
            {
                // Convert each sub expression to a eScan model
                var escan_expression = await ConvertExpression(expression).ConfigureAwait(false);
                // Add the eScan model to the list
                converted_conjunction.Expressions.Add(escan_expression);
            }

            // If the conjunction has more than one sub-expression then wrap it in an expressiom with brackets since execution order is not guaranteed by eScan
            if (converted_conjunction.Expressions.Count > 1)
            {
                // A conjunction with several children is wrapped in brackets so the service cannot
                // regroup it; a single child needs no brackets.
                return new ExpressionGroup
                {
                    Expression = converted_conjunction
                };
            }
            else
            {
                return converted_conjunction;
            }
        }

        public async Task<ExpressionCondition> ConvertConditionExpression(ConditionExpression condition)
        {
            var search_field = await GetSearchFieldByName(condition.Field).ConfigureAwait(false);
            // The operator lookup needs the field's type id, not the field instance id, so the
            // field must be resolved first.
            var search_field_type_id = search_field.Definition.Id;
            var search_operator = await GetSearchOperatorByName(search_field_type_id, condition.Operator).ConfigureAwait(false);

            return new ExpressionCondition
            {
                // Construct the field model with the field names from the model and field ids from the lookups
                Field = new ExpressionField
                {
                    Name = condition.Field,
                    Id = search_field.Id
                },
                // Construct the operator model with the operator names from the model and field ids from the lookups
                Operator = new PriraTor.ObjectiveEcmApi.Models.Operator
                {
                    Label = condition.Operator,
                    Id = search_operator.Id
                },
                // Construct the value model with the value from the query string
                Value = new ExpressionValue()
                {
                    Value = condition.Value
                }
            };
        }

        /// <summary>
        /// Gets the field ID of a field from its name. This function always returns the TYPE ID of a field NOT the field instance ID.
        /// </summary>
        private async Task<ResponseFieldDefinition> GetSearchFieldByName(string field_name)
        {
            var enum_options = new ListFieldDefinitionsOptions
            {
                Name = field_name,
                Searchable = true,
                Expand = new[] { "definition" }
            };

            // Results come back in pages of 100, and the API filter on Name may match more than
            // one field, so an exact name check follows.
            await foreach (var field_options_page in _apiClient.FieldDefinitions(enum_options, 100).ConfigureAwait(false))
            {
                // Matching ignores case using the current culture, so the first field whose name
                // matches in any case wins.
                var search_field = field_options_page.Content
                    .FirstOrDefault(f => string.Equals(f.Name, field_name, StringComparison.CurrentCultureIgnoreCase));

                // If we find the option we are looking for then return it immediately to avoid making extra API calls
                if (search_field != null)
                {
                    return search_field;
                }
            }

            // Reached when no page had a match, including when the service returns no fields at
            // all.
            throw new SearchFieldNotFound(field_name);
        }

        /// <summary>
        /// Gets a search operator for a field type from its label.
        /// </summary>
        private async Task<ObjectiveEcmApi.Models.Operator> GetSearchOperatorByName(string field_type_id, string operator_name)
        {
            // Operators are listed per field type, so the same label can resolve to different ids
            // for different field types.
            var enum_options = new ListSearchOperatorsOptions
            {
                TypeId = field_type_id,
            };

            // Find the operator we are looking for in its parent picklist
            await foreach (var options_page in _apiClient.ListSearchOperators(enum_options, 200).ConfigureAwait(false))
            {
                var search_operator = options_page.Content
                    .FirstOrDefault(o => string.Equals(o.Label, operator_name, StringComparison.CurrentCultureIgnoreCase));

                // If we find the option we are looking for then return it immediately to avoid making extra API calls
                if (search_operator != null)
                {
                    return search_operator;
                }
            }

            // Reports only the operator label, not the field it was looked up for.
            throw new SearchOperatorNotFound(operator_name);
        }

        /// <summary>
        /// Shortcut that builds a fresh converter for each call; the converter holds no state other
        /// than the client.
        /// </summary>
        public static Task<IExpression> Convert(EcmHttpClient api_client, IQueryExpression expression)
        {
            var converter = new ExpressionConverter(api_client);
            return converter.ConvertExpression(expression);
        }
    }
}
