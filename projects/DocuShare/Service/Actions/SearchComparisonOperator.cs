using PriraTor.Connectors.Sdk.Service.Actions.Search;

namespace PriraTor.Connectors.DocuShare.Service.Actions
{
    /// <summary>
    /// The operators a search type allows, under the older name of the SDK's FilterOperators (same values).
    /// </summary>
    internal enum SearchComparisonOperator
    {
        EqualTo = FilterOperators.EqualTo,
        Contains = FilterOperators.Contains,
        StartsWith = FilterOperators.StartsWith,
        EndsWith = FilterOperators.EndsWith
    }
}
