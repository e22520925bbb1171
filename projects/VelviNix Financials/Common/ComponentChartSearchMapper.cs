/*
 * Turns component chart search options into a search element: an optional filter expression plus
 * six field criteria.
 */
using VelviNix.FinancialsApis.Search;
using VelviNix.FinancialsApis.Search.SearchFields;

namespace PriraTor.Connectors.VelviNix.Financials.Common
{
    /// <summary>
    /// The criteria as the list's exact-match fields; with use_filter, the options' filter expression goes too.
    /// </summary>
    internal class ComponentChartSearchMapper
    {
        /// <summary>
        /// use_filter defaults to false, so callers that omit it send no filter expression.
        /// UseFilterExpressionInSearchWindow isn't read here, so the caller decides. The fields are
        /// added in a fixed order.
        /// </summary>
        public ISearchElement<ComponentChartSearchFields> Map(ComponentChartSearchOptions search_params, bool use_filter = false)
            => new SearchElement<ComponentChartSearchFields>(use_filter ? search_params.FilterExpression : null)
                .Add(ComponentChartSearchFields.Account, search_params.Account)
                .Add(ComponentChartSearchFields.AccountName, search_params.AccountName)
                .Add(ComponentChartSearchFields.AccountName2, search_params.AccountName2)
                .Add(ComponentChartSearchFields.ChartName, search_params.ChartName)
                .Add(ComponentChartSearchFields.DataEntryStatusCode, search_params.DataEntryStatusCode)
                .Add(ComponentChartSearchFields.ShortName, search_params.ShortName);
    }
}
