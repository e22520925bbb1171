/*
 * Searches goods receipts through the financials client and turns the results into search nodes
 * keyed by purchase order number. The four field definitions in _searchFieldDefinitions serve two
 * purposes: GetSearchTypesAsync advertises them to the caller, and LoadSearchParams uses them to
 * map an incoming query onto GoodsReceiptCISearchFields. The optional endpoint-suffix setting is
 * declared in AddSettingsDefinitions and read back by LoadRequestOptions under the same key.
 * MakeSearchNodeProperties picks which columns are described. MakeSearchNodes ignores that choice
 * and always fills all seven values.
 */
using PriraTor.Connectors.Sdk.Core.Multilingual;
using PriraTor.Connectors.Sdk.Service;
using PriraTor.Connectors.Sdk.Service.Actions;
using PriraTor.Connectors.Sdk.Service.Actions.Search;
using PriraTor.Connectors.VelviNix.Financials.Actions;
using PriraTor.Connectors.VelviNix.Financials.Localisation;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using VelviNix.FinancialsApis;
using VelviNix.FinancialsApis.Search;
using VelviNix.FinancialsApis.Search.SearchFields;

namespace PriraTor.Connectors.VelviNix.Financials.Service.Actions
{
    internal class SearchGoodsReceiptsCI : ISearchHandler<GoodsReceiptCISearchFields, IGoodsReceiptDetailsCI>
    {
        /// <summary>
        /// Each definition pairs an external field id with an enum member, and every one accepts
        /// only equality. All defaults are empty strings. Only the amount field carries a currency
        /// value formatter. An id changed here changes both the advertised field and the query
        /// mapping.
        /// </summary>
        private readonly IReadOnlyList<SearchFieldDefinition<GoodsReceiptCISearchFields>> _searchFieldDefinitions = new[]
        {
            new SearchFieldDefinition<GoodsReceiptCISearchFields>("PurchaseOrderNumber", "Purchase Order Number", SearchFieldOperators.EqualsOnly, GoodsReceiptCISearchFields.PurchaseOrderNumber, ""),
            new SearchFieldDefinition<GoodsReceiptCISearchFields>("LocationCode", "Location Code", SearchFieldOperators.EqualsOnly, GoodsReceiptCISearchFields.LocationCode, ""),
            new SearchFieldDefinition<GoodsReceiptCISearchFields>("TotalReceiptIncludingBaseAmount", "Total Receipt Amount", SearchFieldOperators.EqualsOnly, GoodsReceiptCISearchFields.TotalReceiptIncludingBaseAmount, "", SearchValueFormatters.Currency),
            new SearchFieldDefinition<GoodsReceiptCISearchFields>("BackOrderNumber", "Back Order Number", SearchFieldOperators.EqualsOnly, GoodsReceiptCISearchFields.BackOrderNumber, "")
        };

        /// <summary>
        /// AddSettingsDefinitions and LoadRequestOptions share this key, so the stored setting is
        /// only found if both use the same string.
        /// </summary>
        private const string API_ENDPOINT_SUFFIX = "ApiEndpointSuffix";

        public void AddSettingsDefinitions(ISettings setting_definitions)
        {
            setting_definitions.AddTextSetting(API_ENDPOINT_SUFFIX, "API Endpoint Suffix", "Customise the suffix to be used to query Goods Receipts Ci API endpoint, or leave blank to use the default");
        }

        public Task<GetSearchTypesResult> GetSearchTypesAsync(IContext context, LocalisationHelper localisation, CancellationToken cancellation_token)
        {
            // Fields are added in the order of _searchFieldDefinitions. The returned result always
            // holds exactly this one search type with a success status.
            var search_type = new SearchType("GoodsReceipts", "Goods Receipts");

            foreach (var search_field in _searchFieldDefinitions)
            {
                search_type.Fields.Add(new SearchField(search_field.Id, search_field.DisplayName, search_field.Operators, search_field.DefaultValue));
            }

            return Task.FromResult(new GetSearchTypesResult(StatusCodes.Success, new[] { search_type }));
        }

        public ISearchElement<GoodsReceiptCISearchFields> LoadSearchParams(ISettings settings, LocalisationHelper localisation, SearchQuery search_query)
        {
            // The same definitions advertised in GetSearchTypesAsync drive the conversion, so the
            // query's field ids must match the Id values declared above.
            return SearchQueryConverter.ToSearchExpression(search_query, _searchFieldDefinitions);
        }

        public RequestOptions LoadRequestOptions(ISettings settings)
        {
            // The suffix stays null unless the setting holds a non-empty value. A blank setting
            // therefore reaches RequestOptions as null rather than "", which is the case the
            // setting's description ties to the default endpoint.
            var api_endpoint_suffix = default(string);

            if (!string.IsNullOrEmpty(settings[API_ENDPOINT_SUFFIX].Value))
            {
                api_endpoint_suffix = settings[API_ENDPOINT_SUFFIX].Value;
            }

            return new RequestOptions { ApiEndpointSuffix = api_endpoint_suffix };
        }

        public IApiCollection<IGoodsReceiptDetailsCI> ExecuteSearchAsync(IContext context, IFinancialsClient client, ISearchElement<GoodsReceiptCISearchFields> search_expression, RequestOptions request_options)
        {
            // The client's collection is returned as it is. No awaiting, paging or filtering
            // happens in this method.
            context.Logger.LogInformation("Searching goods receipts list");

            return client.SearchGoodsReceiptListCIAsync(search_expression, request_options);
        }

        public IEnumerable<ISearchNode> MakeSearchNodes(IEnumerable<IGoodsReceiptDetailsCI> selected_items, IEnumerable<NodeProperty> properties)
        {
            var nodes = new SearchNodeList();

            foreach (var gr in selected_items)
            {
                // Id and Name both come from PurchaseOrderNumber, so two receipts on the same
                // order produce nodes with the same Id. The properties argument is not consulted:
                // all seven keys are always filled. The amount is formatted with the invariant
                // culture, so 1234.5 becomes "1234.5" under any locale. BackOrderNumber is
                // interpolated, so a null value becomes "".
                var node = new SearchNode
                {
                    Id = gr.PurchaseOrderNumber,
                    Name = gr.PurchaseOrderNumber,
                    Properties = new Dictionary<string, string>
                    {
                        { "PurchaseOrderNumber", gr.PurchaseOrderNumber },
                        { "ReceiptStatus", gr.ReceiptStatus },
                        { "TotalReceiptIncludingBaseAmount", gr.TotalReceiptIncludingBaseAmount.ToString(CultureInfo.InvariantCulture) },
                        { "ReceiptDate", gr.ReceiptDate },
                        { "ReceiptUserName", gr.ReceiptUserName },
                        { "LocationCode", gr.LocationCode },
                        { "BackOrderNumber", $"{gr.BackOrderNumber}" }
                    }
                };

                // Nodes are added in the order the client returned the receipts.
                nodes.Add(node);
            }

            return nodes;
        }

        /// <summary>
        /// The names here match the property keys written by MakeSearchNodes. ALL is the whitelist
        /// that MakeSearchNodeProperties filters requested display fields against.
        /// </summary>
        private static class Properties
        {
            /// <summary>
            /// The <see cref="IGoodsReceiptDetailsCI.PurchaseOrderNumber"/> property.
            /// </summary>
            public const string PURCHASE_ORDER_NUMBER = "PurchaseOrderNumber";

            /// <summary>
            /// The <see cref="IGoodsReceiptDetailsCI.ReceiptDate"/> property.
            /// </summary>
            public const string RECEIPT_DATE = "ReceiptDate";

            /// <summary>
            /// The <see cref="IGoodsReceiptDetailsCI.ReceiptStatus"/> property.
            /// </summary>
            public const string RECEIPT_STATUS = "ReceiptStatus";

            /// <summary>
            /// The <see cref="IGoodsReceiptDetailsCI.ReceiptUserName"/> property.
            /// </summary>
            public const string RECEIPT_USER_NAME = "ReceiptUserName";

            /// <summary>
            /// The <see cref="IGoodsReceiptDetailsCI.TotalReceiptIncludingBaseAmount"/> property.
            /// </summary>
            public const string TOTAL_RECEIPT_INCLUDING_BASE_AMOUNT = "TotalReceiptIncludingBaseAmount";

            /// <summary>
            /// The <see cref="IGoodsReceiptDetailsCI.LocationCode"/> property.
            /// </summary>
            public const string LOCATION_CODE = "LocationCode";

            /// <summary>
            /// The <see cref="IGoodsReceiptDetailsCI.BackOrderNumber"/> property.
            /// </summary>
            public const string BACK_ORDER_NUMBER = "BackOrderNumber";

            /// <summary>
            /// A <see cref="HashSet{T}"/> of all properties.
            /// </summary>
            public static readonly HashSet<string> ALL = new HashSet<string>
            {
                PURCHASE_ORDER_NUMBER,
                RECEIPT_STATUS,
                TOTAL_RECEIPT_INCLUDING_BASE_AMOUNT,
                RECEIPT_DATE,
                RECEIPT_USER_NAME,
                LOCATION_CODE,
                BACK_ORDER_NUMBER,
            };
        }

        /// <summary>
        /// When display_fields is null or empty, every name in ALL is used, in the HashSet's
        /// enumeration order. Otherwise the caller's order is kept and unknown names are dropped.
        /// Duplicates are not removed, so a name requested twice yields two identical NodeProperty
        /// entries. The localisation argument is not used; display names are fixed English text.
        /// </summary>
        public IEnumerable<NodeProperty> MakeSearchNodeProperties(IEnumerable<string> display_fields, LocalisationHelper localisation)
        {
            var properties = new List<NodeProperty>();

            var selected_display_fields = new List<string>();

            if (display_fields == null || !display_fields.Any())
            {
                // This is the fallback taken when nothing was requested: all seven properties.
                selected_display_fields.AddRange(Properties.ALL);
            }

            else
            {
                selected_display_fields.AddRange(display_fields.Where(x => Properties.ALL.Contains(x)));
            }

            foreach (var display_field in selected_display_fields)
            {
                // Each case pairs a key with a display name and a node property type. Only names
                // in ALL reach this switch, so no default branch is needed.
                switch (display_field)
                {
                    case Properties.PURCHASE_ORDER_NUMBER:
                        properties.Add(new NodeProperty(Properties.PURCHASE_ORDER_NUMBER, "Purchase Order Number", NodePropertyTypes.Text));
                        break;
                    case Properties.RECEIPT_STATUS:
                        // Receipt status is the only column typed TextShortwrap.
                        properties.Add(new NodeProperty(Properties.RECEIPT_STATUS, "Receipt Status", NodePropertyTypes.TextShortwrap));
                        break;
                    case Properties.TOTAL_RECEIPT_INCLUDING_BASE_AMOUNT:
                        // Typed Number, although MakeSearchNodes stores the value as an
                        // invariant-culture string.
                        properties.Add(new NodeProperty(Properties.TOTAL_RECEIPT_INCLUDING_BASE_AMOUNT, "Total Receipt Including Base Amount", NodePropertyTypes.Number));
                        break;
                    case Properties.RECEIPT_DATE:
                        properties.Add(new NodeProperty(Properties.RECEIPT_DATE, "Receipt Date", NodePropertyTypes.Text));
                        break;
                    case Properties.RECEIPT_USER_NAME:
                        properties.Add(new NodeProperty(Properties.RECEIPT_USER_NAME, "Receipt User Name", NodePropertyTypes.Text));
                        break;
                    case Properties.LOCATION_CODE:
                        properties.Add(new NodeProperty(Properties.LOCATION_CODE, "Location Code", NodePropertyTypes.Text));
                        break;
                    case Properties.BACK_ORDER_NUMBER:
                        // Back order number is also typed Number, although a null value is written
                        // by MakeSearchNodes as an empty string.
                        properties.Add(new NodeProperty(Properties.BACK_ORDER_NUMBER, "Back Order Number", NodePropertyTypes.Number));
                        break;
                }
            }

            return properties;
        }
    }
}
