using System.Collections.Generic;

namespace PriraTor.Connectors.Sdk.Service.Actions.Search
{
    /// <summary>The search types a search provider offers, filled by a collection initialiser.</summary>
    internal class SearchTypeList : List<SearchType>
    {
    }
}
