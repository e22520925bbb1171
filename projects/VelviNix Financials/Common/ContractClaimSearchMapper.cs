using VelviNix.FinancialsApis.Search;
using VelviNix.FinancialsApis.Search.SearchFields;

namespace PriraTor.Connectors.VelviNix.Financials.Common
{
    /// <summary>
    /// The criteria as the list's exact-match fields; with use_filter, the options' filter expression goes too.
    /// </summary>
    internal class ContractClaimSearchMapper
    {
        public ISearchElement<ContractClaimSearchFields> Map(ContractClaimSearchOptions search_params, bool use_filter = false)
            => new SearchElement<ContractClaimSearchFields>(use_filter ? search_params.FilterExpression : null)
                .Add(ContractClaimSearchFields.ContractSystem, search_params.ContractSystem)
                .Add(ContractClaimSearchFields.ContractNumber, search_params.ContractNumber);
    }
}
