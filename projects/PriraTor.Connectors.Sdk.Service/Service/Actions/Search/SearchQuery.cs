using System.Collections.Generic;
using System.Linq;

namespace PriraTor.Connectors.Sdk.Service.Actions.Search;

/// <summary>A query of one search type: its filters joined by Operator (no filters: an empty list).</summary>
public class SearchQuery
{
    public SearchQuery(string type_id, LogicalOperators logical_operator, IEnumerable<SearchFilter> filters)
    {
        TypeId = type_id;
        Operator = logical_operator;
        Filters = filters?.ToList() ?? new List<SearchFilter>();
    }

    public string TypeId { get; }

    public LogicalOperators Operator { get; }

    public IList<SearchFilter> Filters { get; }

    public IList<SearchFilter> SearchFilters => Filters;
}
