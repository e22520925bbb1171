using System.Collections.Generic;
using PriraTor.Connectors.Sdk.Client;
using VelviNix.FinancialsApis;

namespace PriraTor.Connectors.VelviNix.Financials.Client.Actions
{
    /// <summary>
    /// Shows a search window over the first results and gives back the records chosen.
    /// </summary>
    internal interface ISearchDialogHandler<TOptions, TModel>
    {
        (ActionResult, IReadOnlyList<TModel>) ShowSearchWindow(IFinancialsClient client, TOptions search_params, List<TModel> initial_search_results);
    }
}
