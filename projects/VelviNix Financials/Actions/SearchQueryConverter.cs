using System;
using System.Collections.Generic;
using System.Linq;
using PriraTor.Connectors.Sdk.Service.Actions.Search;
using VelviNix.FinancialsApis.Search;

namespace PriraTor.Connectors.VelviNix.Financials.Actions
{
    /// <summary>
    /// A capture tool's search query as the list's criteria, by the search type's field definitions.
    /// </summary>
    internal static class SearchQueryConverter
    {
        /// <summary>
        /// Each filter's value, formatted, on its definition's field. A field no definition names, or an operator the
        /// field doesn't offer, is an ArgumentException.
        /// </summary>
        public static ISearchElement<T> ToSearchExpression<T>(SearchQuery search_query, IReadOnlyList<SearchFieldDefinition<T>> search_field_definitions)
        {
            var search = new SearchElement<T>();
            foreach (var filter in search_query.Filters)
            {
                var definition = search_field_definitions.FirstOrDefault(x => x.Id == filter.FieldId)
                    ?? throw new ArgumentException($"'{filter.FieldId}' is not a field of search type '{search_query.TypeId}'");
                if (!definition.Operators.Contains(filter.Operator))
                    throw new ArgumentException($"The {definition.DisplayName} field can't be searched with {filter.Operator}");
                search.Add(definition.Field, definition.Formatter == null ? filter.Value : definition.Formatter(filter.Value));
            }
            return search;
        }
    }
}
