using PriraTor.Connectors.Sdk.Client;
using VelviNix.FinancialsApis;

namespace PriraTor.Connectors.VelviNix.Financials.Client.Actions
{
    /// <summary>
    /// One kind of record a validation looks up: its settings and its search.
    /// </summary>
    internal interface IValidateHandler<TSearchParams, TSearchResult>
    {
        void AddSettingsDefinitions(ISettings setting_definitions);

        TSearchParams GetSearchParamsFromSettings(IContext context, ISettings validation_settings);

        IApiCollection<TSearchResult> ExecuteSearchAsync(IContext context, IFinancialsClient client, TSearchParams search_params, int page_size);
    }
}
