using System.Collections.Generic;
using System.Linq;
using PriraTor.Connectors.Sdk.Service.Actions.Search;

namespace PriraTor.Connectors.DocuShare.Service.Actions
{
    /// <summary>
    /// The older form of a search type the search provider writes: one field of the same id and name, with the
    /// operators it allows.
    /// </summary>
    internal class SearchType : Sdk.Service.Actions.Search.SearchType
    {
        public SearchType(string id, string name, IEnumerable<SearchComparisonOperator> operators)
            : base(id, name, new[] { new SearchField(id, name, operators.Select(x => (FilterOperators)x)) })
        {
        }
    }
}
