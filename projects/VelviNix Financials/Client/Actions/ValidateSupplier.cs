/*
 * Handles supplier validation by searching chart accounts. It registers filter, chart, bank,
 * registration, post code, name and account number settings. It reads all of them back through
 * context placeholder replacement into SupplierSearchOptions, then maps them with a reused mapper
 * and runs a paged supplier list query on the financials client. Unlike the purchase order
 * handlers, it has no endpoint suffix setting, so RequestOptions is always built from the page
 * size alone.
 */
using Microsoft.Extensions.Logging;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.VelviNix.Financials.Common;
using System.Threading;
using VelviNix.FinancialsApis;

namespace PriraTor.Connectors.VelviNix.Financials.Client.Actions
{
    internal class ValidateSupplier : IValidateHandler<SupplierSearchOptions, IChartAccountDetails>
    {
        /// <summary>
        /// The mapper is created once per handler instance and reused for every search this
        /// instance runs.
        /// </summary>
        private readonly SupplierSearchMapper _supplierSearchMapper = new SupplierSearchMapper();

        /// <summary>
        /// These keys are used both to register settings and to read their values, so the two sides
        /// must keep the same names.
        /// </summary>
        private const string FILTER_EXPRESSION = "FilterExpression";
        private const string CHART_TYPE = "ChartType";
        private const string CHART_NAME = "ChartName";
        private const string BANK_ACCOUNT_NUMBER = "BankAccountNumber";
        private const string BUSINESS_REGISTRATION_NUMBER = "BusinessRegistrationNumber";
        private const string BUSINESS_REGISTRATION_NUMBER_2 = "BusinessRegistrationNumber2";
        private const string POST_CODE = "PostCode";
        private const string SUPPLIER_NAME = "SupplierName";
        private const string SUPPLIER_ACCOUNT_NUMBER = "SupplierAccountNumber";

        public void AddSettingsDefinitions(ISettings setting_definitions)
        {
            setting_definitions.AddTextSetting(FILTER_EXPRESSION, "Filter Expression", "The filter expression to use for the search");
            // Chart type and chart name are the only settings here registered with extra values,
            // "AP" and "CAUAP", after the None validation option.
            setting_definitions.AddTextSetting(CHART_TYPE, "Chart Type", "The chart type to search.", ConnectorTextBoxValidations.None, "AP");
            setting_definitions.AddTextSetting(CHART_NAME, "Chart Name", "The chart name to search.", ConnectorTextBoxValidations.None, "CAUAP");
            setting_definitions.AddTextSetting(BANK_ACCOUNT_NUMBER, "Bank Account Number", "The bank account number to search for.");
            setting_definitions.AddTextSetting(BUSINESS_REGISTRATION_NUMBER, "Business Registration Number", "The business registration number to search for. Also known as ABN in AU region, GST Business Number in NZ region, and VAT No in UK region");
            setting_definitions.AddTextSetting(BUSINESS_REGISTRATION_NUMBER_2, "Business Registration Number 2", "The NZ Business Number to search for. Only applies to NZ region.");
            setting_definitions.AddTextSetting(POST_CODE, "Post Code", "The post code to search.");
            setting_definitions.AddTextSetting(SUPPLIER_NAME, "Supplier Name", "The supplier name to search for.");
            setting_definitions.AddTextSetting(SUPPLIER_ACCOUNT_NUMBER, "Supplier Account Number", "The supplier account number to search for.");
        }

        public SupplierSearchOptions GetSearchParamsFromSettings(IContext context, ISettings validation_settings)
        {
            // All nine fields, including FilterExpression, go through ReplacePlaceholders, so any
            // of them can draw on context values.
            return new SupplierSearchOptions
            {
                FilterExpression = context.ReplacePlaceholders(validation_settings[FILTER_EXPRESSION].Value),
                BusinessRegistrationNumber = context.ReplacePlaceholders(validation_settings[BUSINESS_REGISTRATION_NUMBER].Value),
                BusinessRegistrationNumber2 = context.ReplacePlaceholders(validation_settings[BUSINESS_REGISTRATION_NUMBER_2].Value),
                BankAccountNumber = context.ReplacePlaceholders(validation_settings[BANK_ACCOUNT_NUMBER].Value),
                ChartName = context.ReplacePlaceholders(validation_settings[CHART_NAME].Value),
                ChartType = context.ReplacePlaceholders(validation_settings[CHART_TYPE].Value),
                PostCode = context.ReplacePlaceholders(validation_settings[POST_CODE].Value),
                SupplierName = context.ReplacePlaceholders(validation_settings[SUPPLIER_NAME].Value),
                SupplierAccountNumber = context.ReplacePlaceholders(validation_settings[SUPPLIER_ACCOUNT_NUMBER].Value),
            };
        }

        /// <summary>
        /// The query result collection is returned without awaiting, and CancellationToken.None
        /// means it cannot be cancelled from here.
        /// </summary>
        public IApiCollection<IChartAccountDetails> ExecuteSearchAsync(IContext context, IFinancialsClient client, SupplierSearchOptions search_params, int page_size)
        {
            context.Logger.LogInformation("Searching suppliers list");

            // The second argument, true, is passed to the mapper along with the options.
            var search = _supplierSearchMapper
                .Map(search_params, true);

            // Only the page size is set, so every supplier search uses RequestOptions' own
            // endpoint.
            var requestOptions = new RequestOptions(page_size);
            return client.SearchSupplierListAsync(search, requestOptions, CancellationToken.None);
        }
    }
}
