using VelviNix.FinancialsApis.Search;
using VelviNix.FinancialsApis.Search.SearchFields;

namespace PriraTor.Connectors.VelviNix.Financials.Common
{
    /// <summary>
    /// The criteria as the list's exact-match fields; with use_filter, the options' filter expression goes too.
    /// </summary>
    internal class ContractSearchMapper
    {
        public ISearchElement<ContractSearchFields> Map(ContractSearchOptions search_params, bool use_filter = false)
            => new SearchElement<ContractSearchFields>(use_filter ? search_params.FilterExpression : null)
                .Add(ContractSearchFields.ContractSystem, search_params.ContractSystem)
                .Add(ContractSearchFields.ContractNumber, search_params.ContractNumber)
                .Add(ContractSearchFields.StatusCode, search_params.StatusCode);
    }
}
