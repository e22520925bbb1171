using VelviNix.FinancialsApis.Search;
using VelviNix.FinancialsApis.Search.SearchFields;

namespace PriraTor.Connectors.VelviNix.Financials.Common
{
    /// <summary>
    /// The criteria as the list's exact-match fields; with use_filter, the options' filter expression goes too.
    /// </summary>
    internal class ContractPartySearchMapper
    {
        public ISearchElement<ContractPartySearchFields> Map(ContractPartySearchOptions search_params, bool use_filter = false)
            => new SearchElement<ContractPartySearchFields>(use_filter ? search_params.FilterExpression : null)
                .Add(ContractPartySearchFields.ContractSystem, search_params.ContractSystem)
                .Add(ContractPartySearchFields.ContractNumber, search_params.ContractNumber);
    }
}
