/*
 * Lets a connector action find supplier records in the financials system. The handler first
 * declares the user-editable search settings, then reads them back by the same keys into a
 * SupplierSearchOptions, with each text value resolved against the current context. It then either
 * runs the search directly through the client or opens a modal search window seeded with initial
 * results, returning the presenter's selection. The mapper field is the only state and is reused
 * across calls.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows;
using Microsoft.Extensions.Logging;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.UI;
using PriraTor.Connectors.VelviNix.Financials.Common;
using PriraTor.Connectors.VelviNix.Financials.Localisation;
using PriraTor.Connectors.VelviNix.Financials.UI.Presenters;
using PriraTor.Connectors.VelviNix.Financials.UI.Views;
using VelviNix.FinancialsApis;
using VelviNix.FinancialsApis.Search;
using VelviNix.FinancialsApis.Search.SearchFields;

namespace PriraTor.Connectors.VelviNix.Financials.Client.Actions
{
    internal class SearchSuppliers : ISearchHandler<SupplierSearchOptions, IChartAccountDetails>
    {
        #region Private Internal constants

        /// <summary>
        /// Setting keys shared by AddSettingsDefinitions and GetSearchParamsFromSettings. Each
        /// setting is declared and read through the same constant, so a key added to one method
        /// needs a matching entry in the other.
        /// </summary>
        private const string FILTER_EXPRESSION = "FilterExpression";
        private const string USE_FILTER_EXPRESSION_IN_SEARCH_WINDOW = "UseFilterExpressionInSearchWindow";
        private const string CHART_TYPE = "ChartType";
        private const string CHART_NAME = "ChartName";
        private const string BANK_ACCOUNT_NUMBER = "BankAccountNumber";
        private const string BUSINESS_REGISTRATION_NUMBER = "BusinessRegistrationNumber";
        private const string BUSINESS_REGISTRATION_NUMBER_2 = "BusinessRegistrationNumber2";
        private const string POST_CODE = "PostCode";
        private const string STATUS = "Status";
        private const string SUPPLIER_NAME = "SupplierName";
        private const string SUPPLIER_ACCOUNT_NUMBER = "SupplierAccountNumber";

        #endregion

        #region Private static readonly attributes

        /// <summary>
        /// Choices offered by the Status list setting. The setting's default is an empty string,
        /// which is not one of these choices.
        /// </summary>
        private static readonly string[] STATUS_OPTIONS = new[] { "Active", "Inactive" };

        #endregion

        #region Private readonly attributes

        /// <summary>
        /// One mapper per handler instance; ExecuteSearchAsync uses it to turn
        /// SupplierSearchOptions into the search element that is sent to the client.
        /// </summary>
        private readonly SupplierSearchMapper _supplierSearchMapper = new SupplierSearchMapper();

        #endregion

        #region Public Methods

        /// <summary>
        /// Declares the eleven settings in this order. Chart Type and Chart Name get the explicit
        /// defaults "AP" and "CAUAP". Post Code gets an explicit empty default, and the rest rely
        /// on whatever defaults the SDK methods apply.
        /// </summary>
        public void AddSettingsDefinitions(ISettings setting_definitions)
        {
            setting_definitions.AddTextSetting(FILTER_EXPRESSION, "Filter Expression", "The filter expression to use for the search");
            setting_definitions.AddCheckBoxSetting(USE_FILTER_EXPRESSION_IN_SEARCH_WINDOW, "Use the Filter Expression in the Search Window", "Use the filter expression during searches with the search window");
            setting_definitions.AddTextSetting(CHART_TYPE, "Chart Type", "The chart type to search.", ConnectorTextBoxValidations.None, "AP");
            setting_definitions.AddTextSetting(CHART_NAME, "Chart Name", "The chart name to search.", ConnectorTextBoxValidations.None, "CAUAP");
            setting_definitions.AddTextSetting(BANK_ACCOUNT_NUMBER, "Bank Account Number", "The bank account number to search for.");
            setting_definitions.AddTextSetting(BUSINESS_REGISTRATION_NUMBER, "Business Registration Number", "The business registration number to search for. Also known as ABN in AU region, GST Business Number in NZ region, and VAT No in UK region");
            setting_definitions.AddTextSetting(BUSINESS_REGISTRATION_NUMBER_2, "Business Registration Number 2", "The NZ Business Number to search for. Only applies to NZ region.");
            setting_definitions.AddTextSetting(POST_CODE, "Post Code", "The post code to search.", ConnectorTextBoxValidations.None, string.Empty);
            // Status uses its key as its label and is in Strict edit mode. Its empty default means
            // a new setting starts with the empty value, not with Active or Inactive.
            setting_definitions.AddListSetting(STATUS, STATUS, "The status of the supplier.", ConnectorEditModes.Strict, "", STATUS_OPTIONS);
            setting_definitions.AddTextSetting(SUPPLIER_NAME, "Supplier Name", "The supplier name to search for.");
            setting_definitions.AddTextSetting(SUPPLIER_ACCOUNT_NUMBER, "Supplier Account Number", "The supplier account number to search for.");
        }

        public string DefaultDisplayValueFormat => "{Description}";

        /// <summary>
        /// Every text setting passes through ReplacePlaceholders, so its stored value is resolved
        /// against the current context before it reaches the options. The checkbox has no text and
        /// is read directly as a bool through Checked.
        /// </summary>
        public SupplierSearchOptions GetSearchParamsFromSettings(IContext context, ISettings search_settings)
        {
            return new SupplierSearchOptions
            {
                FilterExpression = context.ReplacePlaceholders(search_settings[FILTER_EXPRESSION].Value),
                UseFilterExpressionInSearchWindow = search_settings[USE_FILTER_EXPRESSION_IN_SEARCH_WINDOW].Checked,

                BusinessRegistrationNumber = context.ReplacePlaceholders(search_settings[BUSINESS_REGISTRATION_NUMBER].Value),
                BusinessRegistrationNumber2 = context.ReplacePlaceholders(search_settings[BUSINESS_REGISTRATION_NUMBER_2].Value),
                BankAccountNumber = context.ReplacePlaceholders(search_settings[BANK_ACCOUNT_NUMBER].Value),
                ChartName = context.ReplacePlaceholders(search_settings[CHART_NAME].Value),
                ChartType = context.ReplacePlaceholders(search_settings[CHART_TYPE].Value),
                PostCode = context.ReplacePlaceholders(search_settings[POST_CODE].Value),
                Status = context.ReplacePlaceholders(search_settings[STATUS].Value),
                SupplierName = context.ReplacePlaceholders(search_settings[SUPPLIER_NAME].Value),
                SupplierAccountNumber = context.ReplacePlaceholders(search_settings[SUPPLIER_ACCOUNT_NUMBER].Value),
            };
        }

        /// <summary>
        /// Nothing is awaited here: the client's collection is returned as it is. The mapper is
        /// called with unbalanced: true, and page_size becomes the request limit; for example,
        /// page_size 50 gives RequestOptions(limit: 50).
        /// </summary>
        public IApiCollection<IChartAccountDetails> ExecuteSearchAsync(IContext context, IFinancialsClient client, SupplierSearchOptions search_params, int page_size, CancellationToken cancellation_token)
        {
            context.Logger.LogInformation("Searching suppliers list");
            var search_element = this._supplierSearchMapper.Map(search_params, unbalanced: true);
            var option = new RequestOptions(limit: page_size);
            return client.SearchSupplierListAsync(search_element, option, cancellation_token);
        }

        /// <summary>
        /// A fresh view and presenter are built on each call. The presenter is attached before
        /// ShowDialog, so the view is already wired to it when it appears.
        /// </summary>
        public (ActionResult, IChartAccountDetails) ShowSearchWindow(IContext context, IFinancialsClient client, LocalisationHelper localisation, ISetting form_position, IEnumerable<string> display_fields, SupplierSearchOptions search_params, List<IChartAccountDetails> initial_search_results)
        {
            SearchView view = new SearchView();
            SupplierSearchPresenter presenter = new SupplierSearchPresenter(context.Logger, client, localisation, display_fields, search_params, initial_search_results);
            presenter.AttachView(view);
            context.Logger.LogInformation("Showing Supplier Search");

            var window_manager = context.GetService<IWindowManager>();
            bool? dialogResult = window_manager.ShowDialog(view, form_position, context.OwnerWindowHandle);
            // Only an explicit true counts as a selection. Both false and null return Cancelled
            // with no supplier.
            if (dialogResult == true)
                return (ActionResult.Success, presenter.SelectedItem);
            return (ActionResult.Cancelled, null);
        }

        #endregion
    }
}
