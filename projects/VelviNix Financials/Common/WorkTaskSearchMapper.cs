using VelviNix.FinancialsApis.Search;
using VelviNix.FinancialsApis.Search.SearchFields;

namespace PriraTor.Connectors.VelviNix.Financials.Common
{
    /// <summary>
    /// The criteria as the list's exact-match fields; with unbalanced, the options' filter expression goes too.
    /// </summary>
    internal class WorkTaskSearchMapper
    {
        public ISearchElement<WorkTaskSearchFields> Map(WorkTaskSearchOptions search_params, bool unbalanced = false)
            => new SearchElement<WorkTaskSearchFields>(unbalanced ? search_params.FilterExpression : null)
                .Add(WorkTaskSearchFields.TaskNumber, search_params.TaskNumber)
                .Add(WorkTaskSearchFields.TaskStatus, search_params.TaskStatus)
                .Add(WorkTaskSearchFields.WorkSystem, search_params.WorkSystem);
    }
}
