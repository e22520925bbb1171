/*
 * Searches purchase invoices through the financials client and builds search nodes keyed by each
 * invoice's UniqueNumber. Seven equality-only field definitions serve both as the advertised
 * search type and as the mapping LoadSearchParams uses to turn a query into
 * PurchaseInvoiceSearchFields. No settings are declared, and the request options are always empty.
 * MakeSearchNodeProperties limits display columns to the fourteen names in Properties.ALL.
 * MakeSearchNodes then fills only the requested columns through GetChartProperty. Because
 * GetChartProperty switches on the same fourteen string literals, a property added in one place
 * must be added in the other two.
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
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using VelviNix.FinancialsApis;
using VelviNix.FinancialsApis.Search;
using VelviNix.FinancialsApis.Search.SearchFields;

namespace PriraTor.Connectors.VelviNix.Financials.Service.Actions
{
    internal class SearchPurchaseInvoices : ISearchHandler<PurchaseInvoiceSearchFields, IPurchaseInvoiceDetails>
    {
        /// <summary>
        /// DocumentRegister and SupplierLedgerName carry non-blank default values. The other five
        /// fields default to an empty string, and none uses a value formatter.
        /// </summary>
        private readonly IReadOnlyList<SearchFieldDefinition<PurchaseInvoiceSearchFields>> _searchFieldDefinitions = new[]
        {
            new SearchFieldDefinition<PurchaseInvoiceSearchFields>("DocumentReference", "Document Reference", SearchFieldOperators.EqualsOnly, PurchaseInvoiceSearchFields.DocumentReference, ""),
            new SearchFieldDefinition<PurchaseInvoiceSearchFields>("DocumentRegister", "Document Register", SearchFieldOperators.EqualsOnly, PurchaseInvoiceSearchFields.DocumentRegister, "APINV"),
            new SearchFieldDefinition<PurchaseInvoiceSearchFields>("SupplierAccountNumber", "Supplier Account Number", SearchFieldOperators.EqualsOnly, PurchaseInvoiceSearchFields.SupplierAccountNumber, ""),
            new SearchFieldDefinition<PurchaseInvoiceSearchFields>("SupplierLedgerName", "Supplier Ledger Name", SearchFieldOperators.EqualsOnly, PurchaseInvoiceSearchFields.SupplierLedgerName, "CAUAP"),
            new SearchFieldDefinition<PurchaseInvoiceSearchFields>("InvoiceAmount", "Invoice Amount", SearchFieldOperators.EqualsOnly, PurchaseInvoiceSearchFields.InvoiceAmount, ""),
            new SearchFieldDefinition<PurchaseInvoiceSearchFields>("DocumentStatus", "Document Status", SearchFieldOperators.EqualsOnly, PurchaseInvoiceSearchFields.DocumentStatus, ""),
            new SearchFieldDefinition<PurchaseInvoiceSearchFields>("DocumentDate", "Document Date", SearchFieldOperators.EqualsOnly, PurchaseInvoiceSearchFields.DocumentDate, "")
        };

        public void AddSettingsDefinitions(ISettings setting_definitions)
        {
            // This handler contributes no settings, which is why LoadRequestOptions reads none.
            return;
        }

        public Task<GetSearchTypesResult> GetSearchTypesAsync(IContext context, LocalisationHelper localisation, CancellationToken cancellation_token)
        {
            var search_type = new SearchType("PurchaseInvoices", "Purchase Invoices");

            foreach (var search in _searchFieldDefinitions)
            {
                search_type.Fields.Add(new SearchField(search.Id, search.DisplayName, search.Operators, search.DefaultValue));
            }

            return Task.FromResult(new GetSearchTypesResult(StatusCodes.Success, new[] { search_type }));
        }

        public ISearchElement<PurchaseInvoiceSearchFields> LoadSearchParams(ISettings settings, LocalisationHelper localisation, SearchQuery search_query)
        {
            return SearchQueryConverter.ToSearchExpression(search_query, _searchFieldDefinitions);
        }

        public RequestOptions LoadRequestOptions(ISettings setting)
        {
            // A fresh RequestOptions is returned on every call with nothing set, so the client's
            // defaults apply.
            var request_options = new RequestOptions();

            return request_options;
        }

        public IApiCollection<IPurchaseInvoiceDetails> ExecuteSearchAsync(IContext context, IFinancialsClient client, ISearchElement<PurchaseInvoiceSearchFields> search_expression, RequestOptions request_options)
        {
            // The client's collection is returned without awaiting or paging here.
            context.Logger.LogInformation("Searching purchase invoices list");

            return client.SearchPurchaseInvoiceListAsync(search_expression, request_options);
        }

        public IEnumerable<ISearchNode> MakeSearchNodes(IEnumerable<IPurchaseInvoiceDetails> selected_items, IEnumerable<NodeProperty> properties)
        {
            var SearchNodesList = new SearchNodeList();

            foreach (var item in selected_items)
            {
                // UniqueNumber is interpolated, so a null number gives an empty Id and the name
                // "Purchase Invoice ". For number 42 the Id is "42" and the Name is "Purchase
                // Invoice 42". Properties holds only the requested ids. If properties is null, the
                // node's Properties is null too. A repeated Id in properties makes ToDictionary
                // throw. An Id GetChartProperty does not recognise maps to null.
                var node = new SearchNode
                {
                    Id = $"{item.UniqueNumber}",
                    Name = $"Purchase Invoice {item.UniqueNumber}",
                    Properties = properties?.ToDictionary(x => x.Id, x => GetChartProperty(item, x.Id))
                };

                // Node order follows the order in which the client returned the items.
                SearchNodesList.Add(node);
            }

            return SearchNodesList;
        }

        /// <summary>
        /// These names must match both the case labels in MakeSearchNodeProperties and those in
        /// GetChartProperty. ALL is the whitelist for requested display fields.
        /// </summary>
        private class Properties
        {
            /// <summary>
            /// The <see cref="IPurchaseInvoiceDetails.Amount"/> property.
            /// </summary>
            public const string AMOUNT = "Amount";

            /// <summary>
            /// The <see cref="IPurchaseInvoiceDetails.Cancel"/> property.
            /// </summary>
            public const string CANCEL = "Cancel";

            /// <summary>
            /// The <see cref="IPurchaseInvoiceDetails.Comment"/> property.
            /// </summary>
            public const string COMMENT = "Comment";

            /// <summary>
            /// The <see cref="IPurchaseInvoiceDetails.CurrencyCode"/> property.
            /// </summary>
            public const string CURRENCY_CODE = "CurrencyCode";

            /// <summary>
            /// The <see cref="IPurchaseInvoiceDetails.DocumentDate"/> property.
            /// </summary>
            public const string DOCUMENT_DATE = "DocumentDate";

            /// <summary>
            /// The <see cref="IPurchaseInvoiceDetails.DocumentReference"/> property.
            /// </summary>
            public const string DOCUMENT_REFERENCE = "DocumentReference";

            /// <summary>
            /// The <see cref="IPurchaseInvoiceDetails.DocumentReferenceNumber"/> property.
            /// </summary>
            public const string DOCUMENT_REFERENCE_NUMBER = "DocumentReferenceNumber";

            /// <summary>
            /// The <see cref="IPurchaseInvoiceDetails.DocumentRegisterName"/> property.
            /// </summary>
            public const string DOCUMENT_REGISTER_NAME = "DocumentRegisterName";

            /// <summary>
            /// The <see cref="IPurchaseInvoiceDetails.DocumentStatus"/> property.
            /// </summary>
            public const string DOCUMENT_STATUS = "DocumentStatus";

            /// <summary>
            /// The <see cref="IPurchaseInvoiceDetails.ForeignAmount"/> property.
            /// </summary>
            public const string FOREIGN_AMOUNT = "ForeignAmount";

            /// <summary>
            /// The <see cref="IPurchaseInvoiceDetails.PostingDate"/> property.
            /// </summary>
            public const string POSTING_DATE = "PostingDate";

            /// <summary>
            /// The <see cref="IPurchaseInvoiceDetails.PostingTime"/> property.
            /// </summary>
            public const string POSTING_TIME = "PostingTime";

            /// <summary>
            /// The <see cref="IPurchaseInvoiceDetails.UniqueNumber"/> property.
            /// </summary>
            public const string UNIQUE_NUMBER = "UniqueNumber";

            /// <summary>
            /// The <see cref="IPurchaseInvoiceDetails.Units"/> property.
            /// </summary>
            public const string UNITS = "Units";

            /// <summary>
            /// A <see cref="HashSet{T}"/> of all properties.
            /// </summary>
            public static readonly HashSet<string> ALL = new HashSet<string>
            {
                AMOUNT,
                CANCEL,
                COMMENT,
                CURRENCY_CODE,
                DOCUMENT_DATE,
                DOCUMENT_REFERENCE,
                DOCUMENT_REFERENCE_NUMBER,
                DOCUMENT_REGISTER_NAME,
                DOCUMENT_STATUS,
                FOREIGN_AMOUNT,
                POSTING_DATE,
                POSTING_TIME,
                UNIQUE_NUMBER,
                UNITS
            };
        }

        /// <summary>
        /// The selection rule is the same as for goods receipts. A null or empty request takes all
        /// fourteen names in the HashSet's enumeration order. Otherwise the requested order is
        /// kept, unknown names are dropped and duplicates are kept. The localisation argument is
        /// unused.
        /// </summary>
        public IEnumerable<NodeProperty> MakeSearchNodeProperties(IEnumerable<string> display_fields, LocalisationHelper localisation)
        {
            var properties = new List<NodeProperty>();

            var selected_display_fields = new List<string>();

            if (display_fields == null || !display_fields.Any())
            {
                selected_display_fields.AddRange(Properties.ALL);
            }
            else
            {
                selected_display_fields.AddRange(display_fields.Where(x => Properties.ALL.Contains(x)));
            }

            foreach (var display_field in selected_display_fields)
            {
                // The case labels are literals equal to the Properties constants rather than
                // references to them. Every column is typed Text, including the amounts and units.
                switch (display_field)
                {
                    case "Amount":
                        properties.Add(new NodeProperty("Amount", "Amount", NodePropertyTypes.Text));
                        break;

                    case "Cancel":
                        properties.Add(new NodeProperty("Cancel", "Cancel", NodePropertyTypes.Text));
                        break;

                    case "Comment":
                        properties.Add(new NodeProperty("Comment", "Comment", NodePropertyTypes.Text));
                        break;

                    case "CurrencyCode":
                        properties.Add(new NodeProperty("CurrencyCode", "Currency Code", NodePropertyTypes.Text));
                        break;

                    case "DocumentDate":
                        properties.Add(new NodeProperty("DocumentDate", "Document Date", NodePropertyTypes.Text));
                        break;

                    case "DocumentReference":
                        properties.Add(new NodeProperty("DocumentReference", "Document Reference", NodePropertyTypes.Text));
                        break;

                    case "DocumentReferenceNumber":
                        // This display name and the one for DocumentRegisterName keep the
                        // run-together second word exactly as written.
                        properties.Add(new NodeProperty("DocumentReferenceNumber", "Document ReferenceNumber", NodePropertyTypes.Text));
                        break;

                    case "DocumentRegisterName":
                        properties.Add(new NodeProperty("DocumentRegisterName", "Document RegisterName", NodePropertyTypes.Text));
                        break;

                    case "DocumentStatus":
                        properties.Add(new NodeProperty("DocumentStatus", "Document Status", NodePropertyTypes.Text));
                        break;

                    case "ForeignAmount":
                        properties.Add(new NodeProperty("ForeignAmount", "Foreign Amount", NodePropertyTypes.Text));
                        break;

                    case "PostingDate":
                        properties.Add(new NodeProperty("PostingDate", "Posting Date", NodePropertyTypes.Text));
                        break;

                    case "PostingTime":
                        properties.Add(new NodeProperty("PostingTime", "Posting Time", NodePropertyTypes.Text));
                        break;

                    case "UniqueNumber":
                        properties.Add(new NodeProperty("UniqueNumber", "Unique Number", NodePropertyTypes.Text));
                        break;

                    case "Units":
                        properties.Add(new NodeProperty("Units", "Units", NodePropertyTypes.Text));
                        break;
                }
            }

            return properties;
        }

        /// <summary>
        /// Maps a property id to the string stored in a node. Members taken directly are returned
        /// as they are, so null stays null. The other members are interpolated: null becomes "",
        /// and a formattable value is rendered with the current culture, so the decimal separator
        /// can differ between machines.
        /// </summary>
        internal static string GetChartProperty(IPurchaseInvoiceDetails chart_item, string property_name)
        {
            switch (property_name)
            {
                case "Amount":
                    // The amount goes through interpolation rather than an invariant-culture
                    // ToString, unlike the goods receipt amount.
                    return $"{chart_item.Amount}";

                case "Cancel":
                    return chart_item.Cancel;

                case "Comment":
                    return chart_item.Comment;

                case "CurrencyCode":
                    return chart_item.CurrencyCode;

                case "DocumentDate":
                    return chart_item.DocumentDate;

                case "DocumentReference":
                    return chart_item.DocumentReference;

                case "DocumentReferenceNumber":
                    return chart_item.DocumentReferenceNumber;

                case "DocumentRegisterName":
                    return chart_item.DocumentRegisterName;

                case "DocumentStatus":
                    return chart_item.DocumentStatus;

                case "ForeignAmount":
                    // The same culture-dependent formatting applies to ForeignAmount and to the
                    // PostingTime, UniqueNumber and Units cases below.
                    return $"{chart_item.ForeignAmount}";

                case "PostingDate":
                    return chart_item.PostingDate;

                case "PostingTime":
                    return $"{chart_item.PostingTime}";

                case "UniqueNumber":
                    return $"{chart_item.UniqueNumber}";

                case "Units":
                    return $"{chart_item.Units}";

                // Any id outside the fourteen known names yields null, and MakeSearchNodes stores
                // that null as the dictionary value.
                default:
                    return null;
            }
        }
    }

}
