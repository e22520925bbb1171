using System.Collections.Generic;
using PriraTor.Connectors.Sdk.Service.Actions.Search;

namespace PriraTor.Connectors.VelviNix.Financials.Actions
{
    /// <summary>
    /// The operators a search field offers; the Financials lists match fields exactly.
    /// </summary>
    internal static class SearchFieldOperators
    {
        public static readonly IReadOnlyList<FilterOperators> EqualsOnly = new[] { FilterOperators.Equal };
    }
}
