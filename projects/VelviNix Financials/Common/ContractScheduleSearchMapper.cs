using VelviNix.FinancialsApis.Search;
using VelviNix.FinancialsApis.Search.SearchFields;

namespace PriraTor.Connectors.VelviNix.Financials.Common
{
    /// <summary>
    /// The criteria as the list's exact-match fields; with use_filter, the options' filter expression goes too.
    /// </summary>
    internal class ContractScheduleSearchMapper
    {
        public ISearchElement<ContractScheduleSearchFields> Map(ContractScheduleSearchOptions search_params, bool use_filter = false)
            => new SearchElement<ContractScheduleSearchFields>(use_filter ? search_params.FilterExpression : null)
                .Add(ContractScheduleSearchFields.ContractSystem, search_params.ContractSystem)
                .Add(ContractScheduleSearchFields.ContractNumber, search_params.ContractNumber);
    }
}
