/*
 * Declares the contract for one record kind a client-side search handles, generic over its search
 * options and record model. GetSearchParamsFromSettings yields the TOptions that
 * ExecuteSearchAsync pages through by page_size, and that ShowSearchWindow receives with the first
 * results, giving back an ActionResult and a single chosen TModel.
 */
using System.Collections.Generic;
using System.Threading;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.VelviNix.Financials.Localisation;
using VelviNix.FinancialsApis;

namespace PriraTor.Connectors.VelviNix.Financials.Client.Actions
{
    /// <summary>
    /// One kind of record a KFI search finds: its settings, its search and its search window.
    /// </summary>
    internal interface ISearchHandler<TOptions, TModel>
    {
        string DefaultDisplayValueFormat { get; }

        void AddSettingsDefinitions(ISettings setting_definitions);

        TOptions GetSearchParamsFromSettings(IContext context, ISettings search_settings);

        IApiCollection<TModel> ExecuteSearchAsync(IContext context, IFinancialsClient client, TOptions search_params, int page_size, CancellationToken cancellation_token);

        (ActionResult, TModel) ShowSearchWindow(IContext context, IFinancialsClient client, LocalisationHelper localisation, ISetting form_position, IEnumerable<string> display_fields, TOptions search_params, List<TModel> initial_search_results);
    }
}
