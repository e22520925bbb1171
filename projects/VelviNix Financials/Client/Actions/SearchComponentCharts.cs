/*
 * Searches the financials service for component charts, driven by eight user-configured settings.
 * AddSettingsDefinitions declares those settings under the key constants, and
 * GetSearchParamsFromSettings later reads them back by the same keys into a
 * ComponentChartSearchOptions, resolving placeholders in each text value. The options then feed
 * one of two paths. ExecuteSearchAsync maps them to a search element and asks the client for a
 * paged collection. ShowSearchWindow hands them, with any initial results, to a presenter behind a
 * modal dialog and returns what the user picked.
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
  internal class SearchComponentCharts
    : ISearchHandler<ComponentChartSearchOptions, IComponentChartDetails>
  {
    /// <summary>
    /// Each key is used twice, once to register a setting and once to read it back, so both uses
    /// must stay identical.
    /// </summary>
    private const string FILTER_EXPRESSION = "FilterExpression";
    private const string USE_FILTER_EXPRESSION_IN_SEARCH_WINDOW = "UseFilterExpressionInSearchWindow";
    private const string ACCOUNT = "Account";
    private const string ACCOUNT_NAME = "AccountName";
    private const string ACCOUNT_NAME2 = "AccountName2";
    private const string CHART_NAME = "ChartName";
    private const string DATA_ENTRY_STATUS_CODE = "DataEntryStatusCode";
    private const string SHORT_NAME = "ShortName";

    /// <summary>
    /// Created once per handler instance and reused by every ExecuteSearchAsync call on it.
    /// </summary>
    private readonly ComponentChartSearchMapper _componentChartSearchMapper = new ComponentChartSearchMapper();

    /// <summary>
    /// Registers the filter expression and its checkbox first, then one free-text setting per
    /// searchable field; every text setting uses the default text box validation.
    /// </summary>
    public void AddSettingsDefinitions(ISettings setting_definitions)
    {
      setting_definitions.AddTextSetting(FILTER_EXPRESSION, "Filter Expression", "The filter expression to use for the search", ConnectorTextBoxValidations.Default, "", "", "");
      setting_definitions.AddCheckBoxSetting(USE_FILTER_EXPRESSION_IN_SEARCH_WINDOW, "Use the Filter Expression in the Search Window", "Use the filter expression during searches with the search window", "true", "false", false, "", "");

      setting_definitions.AddTextSetting(ACCOUNT, 
                                                         "Account", "The Account to search.", ConnectorTextBoxValidations.Default, "", "", "");
      setting_definitions.AddTextSetting(ACCOUNT_NAME, 
                                                         "Account Name", "The Account Name to search.", ConnectorTextBoxValidations.Default, "", "", "");
      setting_definitions.AddTextSetting(ACCOUNT_NAME2, 
                                                         "Account Name 2", "The Account Name 2 to search.", ConnectorTextBoxValidations.Default, "", "", "");
      setting_definitions.AddTextSetting(CHART_NAME, 
                                                         "Chart Name", "The Chart Name to search.", ConnectorTextBoxValidations.Default, "", "", "");
      setting_definitions.AddTextSetting(DATA_ENTRY_STATUS_CODE, 
                                                         "Data Entry Status Code", "The Data Entry Status Code to search for.", ConnectorTextBoxValidations.Default, "", "", "");
      setting_definitions.AddTextSetting(SHORT_NAME, 
                                                         "Short Name", "The Short Name to search for.", ConnectorTextBoxValidations.Default, "", "", "");
    }

    /// <summary>
    /// Default display template, written as the AccountName field name in braces.
    /// </summary>
    public string DefaultDisplayValueFormat => "{AccountName}";

    /// <summary>
    /// Every text setting goes through ReplacePlaceholders, so a value such as a placeholder typed
    /// into Account is resolved from the context before the search runs; the checkbox is read from
    /// its Checked state and is not substituted.
    /// </summary>
    public ComponentChartSearchOptions GetSearchParamsFromSettings(IContext context, ISettings search_settings) 
      => new ComponentChartSearchOptions()
      {
        FilterExpression           = context.ReplacePlaceholders(search_settings[FILTER_EXPRESSION].Value),
        UseFilterExpressionInSearchWindow = search_settings[USE_FILTER_EXPRESSION_IN_SEARCH_WINDOW].Checked,
        Account              = context.ReplacePlaceholders(search_settings[ACCOUNT].Value),
        AccountName = context.ReplacePlaceholders(search_settings[ACCOUNT_NAME].Value),
        AccountName2         = context.ReplacePlaceholders(search_settings[ACCOUNT_NAME2].Value),
        ChartName         = context.ReplacePlaceholders(search_settings[CHART_NAME].Value),
        DataEntryStatusCode         = context.ReplacePlaceholders(search_settings[DATA_ENTRY_STATUS_CODE].Value),
        ShortName         = context.ReplacePlaceholders(search_settings[SHORT_NAME].Value),
      };

    /// <summary>
    /// Maps the options with use_filter set to true on every call, whatever
    /// UseFilterExpressionInSearchWindow holds, and returns the client's collection directly
    /// without awaiting it; page_size only sets the page size of the request.
    /// </summary>
    public IApiCollection<IComponentChartDetails> ExecuteSearchAsync(IContext context, IFinancialsClient client, ComponentChartSearchOptions search_params, int page_size, CancellationToken cancellation_token)
    {
      context.Logger.LogInformation("Searching Component Chart list");
      var search_element = _componentChartSearchMapper.Map(search_params, use_filter: true);
      var request_options = new RequestOptions(page_size);

      return client.SearchComponentChartListAsync(search_element, request_options, cancellation_token);
    }

    public (ActionResult, IComponentChartDetails) ShowSearchWindow(
        IContext context
      , IFinancialsClient client
      , LocalisationHelper localisation
      , ISetting form_position
      , IEnumerable<string> display_fields
      , ComponentChartSearchOptions search_params
      , List<IComponentChartDetails> initial_search_results
    )
    {
      var vm = new SearchView();
      // The presenter receives the logger, client, chosen display fields, current options and any
      // initial results, so the window can open already filled.
      var presenter = new ComponentChartSearchPresenter(
          context.Logger
        , client
        , display_fields
        , search_params
        , initial_search_results
      );

      // Attached before the dialog opens, so presenter and view are connected for the whole time
      // the dialog is shown.
      presenter.AttachView(vm);

      context.Logger.LogInformation("Showing Component Chart Search");

      // Opens the view modally, centred on the owner window, using the position stored in
      // form_position.
      var dialog_result = context.GetService<PriraTor.Connectors.Sdk.UI.IWindowManager>().ShowDialog(
          vm,
          form_position,
          context.OwnerWindowHandle,
          PriraTor.Connectors.Sdk.UI.WindowStartupLocation.CenterOwner);

      // ShowDialog yields a nullable bool and GetValueOrDefault turns null into false, so only an
      // explicit true returns the presenter's SelectedItem; anything else reports Cancelled with a
      // null record.
      if (dialog_result.GetValueOrDefault())
        return (ActionResult.RecordSelected, presenter.SelectedItem);
      else
        return (ActionResult.Cancelled, null);
    }
  }
}
