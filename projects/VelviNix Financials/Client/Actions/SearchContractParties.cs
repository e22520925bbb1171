/*
 * Searches contract parties by contract system and contract number, optionally narrowed by a
 * filter expression. Settings declared in AddSettingsDefinitions are read back by
 * GetSearchParamsFromSettings under the same keys, with placeholders substituted in each text
 * value. The resulting options drive either a direct paged search through ExecuteSearchAsync or a
 * modal window in which a ContractPartySearchPresenter is bound to a SearchView and returns the
 * chosen party.
 */
using System.Collections.Generic;
using System.Threading;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.VelviNix.Financials.Common;
using PriraTor.Connectors.VelviNix.Financials.Localisation;
using PriraTor.Connectors.VelviNix.Financials.UI.Presenters;
using PriraTor.Connectors.VelviNix.Financials.UI.Views;
using Microsoft.Extensions.Logging;
using VelviNix.FinancialsApis;
using VelviNix.FinancialsApis.Search;
using VelviNix.FinancialsApis.Search.SearchFields;

namespace PriraTor.Connectors.VelviNix.Financials.Client.Actions
{
  internal class SearchContractParties
    : ISearchHandler<ContractPartySearchOptions, IContractPartyDetails>
  {
    /// <summary>
    /// Keys shared by registration and lookup; renaming one use without the other breaks the link
    /// between them.
    /// </summary>
    private const string FILTER_EXPRESSION = "FilterExpression";
    private const string USE_FILTER_EXPRESSION_IN_SEARCH_WINDOW = "UseFilterExpressionInSearchWindow";
    private const string CONTRACT_SYSTEM = "ContractSystem";
    private const string CONTRACT_NUMBER = "ContractNumber";

    /// <summary>
    /// A search mapper which maps our search parameters into the
    /// search element data that the Financials API expects.
    /// </summary>
    private readonly ContractPartySearchMapper _searchMapper = new ContractPartySearchMapper();

    /// <summary>
    /// Declares the filter pair, then one text setting each for contract system and contract
    /// number, all with default validation.
    /// </summary>
    public void AddSettingsDefinitions(ISettings setting_definitions)
    {
      setting_definitions.AddTextSetting(FILTER_EXPRESSION, "Filter Expression", "The filter expression to use for the search", ConnectorTextBoxValidations.Default, "", "", "");
      setting_definitions.AddCheckBoxSetting(USE_FILTER_EXPRESSION_IN_SEARCH_WINDOW, "Use the Filter Expression in the Search Window", "Use the filter expression during searches with the search window", "true", "false", false, "", "");

      setting_definitions.AddTextSetting(CONTRACT_SYSTEM, 
                                                         "Contract System", "Search for an exact match of this Contract System, or leave blank to ignore.", ConnectorTextBoxValidations.Default, "", "", "");
      setting_definitions.AddTextSetting(CONTRACT_NUMBER, 
                                                         "Contract Number", "Search for an exact match of this Contract Number, or leave blank to ignore.", ConnectorTextBoxValidations.Default, "", "", "");
    }

    /// <summary>
    /// Default display template naming the Party field in braces.
    /// </summary>
    public string DefaultDisplayValueFormat => "{Party}";

    /// <summary>
    /// Values are looked up by key, so the initializer order, which differs from the registration
    /// order, has no effect; only the checkbox skips placeholder substitution.
    /// </summary>
    public ContractPartySearchOptions GetSearchParamsFromSettings(IContext context, ISettings search_settings) 
      => new ContractPartySearchOptions()
      {
        ContractNumber = context.ReplacePlaceholders(search_settings[CONTRACT_NUMBER].Value),
        ContractSystem = context.ReplacePlaceholders(search_settings[CONTRACT_SYSTEM].Value),
        FilterExpression = context.ReplacePlaceholders(search_settings[FILTER_EXPRESSION].Value),
        UseFilterExpressionInSearchWindow = search_settings[USE_FILTER_EXPRESSION_IN_SEARCH_WINDOW].Checked,
      };

    public IApiCollection<IContractPartyDetails> ExecuteSearchAsync(IContext context, IFinancialsClient client, ContractPartySearchOptions search_params, int page_size, CancellationToken cancellation_token)
    {
      context.Logger.LogInformation("Searching Contract Party list");
      // use_filter is passed as true on every call, independent of
      // UseFilterExpressionInSearchWindow, which only travels inside search_params.
      var search_element = _searchMapper.Map(search_params, use_filter: true);
      var request_options = new RequestOptions(page_size);

      // The client's collection is returned as is; page_size reaches it only through
      // RequestOptions.
      return client.SearchContractPartyListAsync(search_element, request_options, cancellation_token);
    }

    public (ActionResult, IContractPartyDetails) ShowSearchWindow(
        IContext context
      , IFinancialsClient client
      , LocalisationHelper localisation
      , ISetting form_position
      , IEnumerable<string> display_fields
      , ContractPartySearchOptions search_params
      , List<IContractPartyDetails> initial_search_results
    )
    {
      var vm = new SearchView();
      var presenter = new ContractPartySearchPresenter(
          context.Logger
        , client
        , display_fields
        , search_params
        , initial_search_results
      );

      // Binding happens before ShowDialog so the view shown is already wired to the presenter.
      presenter.AttachView(vm);

      context.Logger.LogInformation("Showing Contract Party Search");

      var dialog_result = context.GetService<PriraTor.Connectors.Sdk.UI.IWindowManager>().ShowDialog(
          vm,
          form_position,
          context.OwnerWindowHandle,
          PriraTor.Connectors.Sdk.UI.WindowStartupLocation.CenterOwner);

      // A null dialog result counts as false, so only an explicit true yields RecordSelected with
      // the presenter's SelectedItem; otherwise the result is Cancelled with a null record.
      if (dialog_result.GetValueOrDefault())
        return (ActionResult.RecordSelected, presenter.SelectedItem);
      else
        return (ActionResult.Cancelled, null);
    }
  }
}
