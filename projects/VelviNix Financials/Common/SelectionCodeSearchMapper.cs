using VelviNix.FinancialsApis.Search;
using VelviNix.FinancialsApis.Search.SearchFields;

namespace PriraTor.Connectors.VelviNix.Financials.Common
{
    /// <summary>
    /// The criteria as the list's exact-match fields; with use_filter_expression, the options' filter expression goes too.
    /// </summary>
    internal class SelectionCodeSearchMapper
    {
        /// <summary>
        /// Here the flag is use_filter_expression, and it does what use_filter does in the other
        /// mappers. When false it gives the element a null filter, so FilterExpression is passed
        /// only when the caller opts in.
        /// </summary>
        public ISearchElement<SelectionCodeSearchFields> Map(SelectionCodeSearchOptions search_params, bool use_filter_expression = false)
            => new SearchElement<SelectionCodeSearchFields>(use_filter_expression ? search_params.FilterExpression : null)
                .Add(SelectionCodeSearchFields.Description, search_params.Description)
                .Add(SelectionCodeSearchFields.SelectionType, search_params.SelectionType)
                .Add(SelectionCodeSearchFields.ShortDescription, search_params.ShortDescription)
                .Add(SelectionCodeSearchFields.StatusCode, search_params.StatusCode)
                .Add(SelectionCodeSearchFields.SelectionCode, search_params.SelectionCode);
    }
}
