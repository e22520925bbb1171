// Stands in for VelviNix.FinancialsApis.FinancialsClient: each search GETs Api/RaaS/v1/<list><suffix> of the server with
// limit, one query value a criterion and filter, through the given authentication handler.
using System;
using System.Linq;
using System.Net.Http;
using System.Threading;
using VelviNix.FinancialsApis.Search;
using VelviNix.FinancialsApis.Search.SearchFields;

namespace VelviNix.FinancialsApis
{
    public class FinancialsClient : IFinancialsClient, IDisposable
    {
        private readonly HttpClient _http;

        public FinancialsClient(Uri server_url, HttpMessageHandler handler)
        {
            _http = new HttpClient(handler) { BaseAddress = server_url };
        }

        public IApiCollection<IChartAccountDetails> SearchSupplierListAsync(ISearchElement<SupplierSearchFields> search, RequestOptions options, CancellationToken cancellation_token = default)
            => Search<IChartAccountDetails, ChartAccountDetails, SupplierSearchFields>("Supplier", search, options, cancellation_token);

        public IApiCollection<IPurchaseOrderDetails> SearchPurchaseOrderListAsync(ISearchElement<PurchaseOrderSearchFields> search, RequestOptions options, CancellationToken cancellation_token = default)
            => Search<IPurchaseOrderDetails, PurchaseOrderDetails, PurchaseOrderSearchFields>("PurchaseOrder", search, options, cancellation_token);

        public IApiCollection<IPurchaseOrderDetailsCI> SearchPurchaseOrderListCIAsync(ISearchElement<PurchaseOrderCISearchFields> search, RequestOptions options, CancellationToken cancellation_token = default)
            => Search<IPurchaseOrderDetailsCI, PurchaseOrderDetailsCI, PurchaseOrderCISearchFields>("PurchaseOrderCI", search, options, cancellation_token);

        public IApiCollection<IPurchaseInvoiceDetails> SearchPurchaseInvoiceListAsync(ISearchElement<PurchaseInvoiceSearchFields> search, RequestOptions options, CancellationToken cancellation_token = default)
            => Search<IPurchaseInvoiceDetails, PurchaseInvoiceDetails, PurchaseInvoiceSearchFields>("APInvoice", search, options, cancellation_token);

        public IApiCollection<IGoodsReceiptDetails> SearchGoodsReceiptListAsync(ISearchElement<GoodsReceiptSearchFields> search, RequestOptions options, CancellationToken cancellation_token = default)
            => Search<IGoodsReceiptDetails, GoodsReceiptDetails, GoodsReceiptSearchFields>("GoodsReceipt", search, options, cancellation_token);

        public IApiCollection<IGoodsReceiptDetailsCI> SearchGoodsReceiptListCIAsync(ISearchElement<GoodsReceiptCISearchFields> search, RequestOptions options, CancellationToken cancellation_token = default)
            => Search<IGoodsReceiptDetailsCI, GoodsReceiptDetailsCI, GoodsReceiptCISearchFields>("GoodsReceiptCI", search, options, cancellation_token);

        public IApiCollection<IContractDetails> SearchContractListAsync(ISearchElement<ContractSearchFields> search, RequestOptions options, CancellationToken cancellation_token = default)
            => Search<IContractDetails, ContractDetails, ContractSearchFields>("Contract", search, options, cancellation_token);

        public IApiCollection<IContractClaimDetails> SearchContractClaimListAsync(ISearchElement<ContractClaimSearchFields> search, RequestOptions options, CancellationToken cancellation_token = default)
            => Search<IContractClaimDetails, ContractClaimDetails, ContractClaimSearchFields>("ContractClaim", search, options, cancellation_token);

        public IApiCollection<IContractPartyDetails> SearchContractPartyListAsync(ISearchElement<ContractPartySearchFields> search, RequestOptions options, CancellationToken cancellation_token = default)
            => Search<IContractPartyDetails, ContractPartyDetails, ContractPartySearchFields>("ContractParty", search, options, cancellation_token);

        public IApiCollection<IContractScheduleDetails> SearchContractScheduleListAsync(ISearchElement<ContractScheduleSearchFields> search, RequestOptions options, CancellationToken cancellation_token = default)
            => Search<IContractScheduleDetails, ContractScheduleDetails, ContractScheduleSearchFields>("ContractSchedule", search, options, cancellation_token);

        public IApiCollection<IComponentChartDetails> SearchComponentChartListAsync(ISearchElement<ComponentChartSearchFields> search, RequestOptions options, CancellationToken cancellation_token = default)
            => Search<IComponentChartDetails, ComponentChartDetails, ComponentChartSearchFields>("ComponentChart", search, options, cancellation_token);

        public IApiCollection<ISelectionCodeDetail> SearchSelectionCodesAsync(ISearchElement<SelectionCodeSearchFields> search, RequestOptions options, CancellationToken cancellation_token = default)
            => Search<ISelectionCodeDetail, SelectionCodeDetail, SelectionCodeSearchFields>("SelectionCode", search, options, cancellation_token);

        public IApiCollection<IUserDetails> SearchUserListAsync(ISearchElement<UserSearchFields> search, RequestOptions options, CancellationToken cancellation_token = default)
            => Search<IUserDetails, UserDetails, UserSearchFields>("User", search, options, cancellation_token);

        public IApiCollection<IWorkTaskDetails> SearchTaskListAsync(ISearchElement<WorkTaskSearchFields> search, RequestOptions options, CancellationToken cancellation_token = default)
            => Search<IWorkTaskDetails, WorkTaskDetails, WorkTaskSearchFields>("WorkTask", search, options, cancellation_token);

        public IApiCollection<IPurchaseOrderDissectionDetails> SearchPurchaseOrderDissectionListAsync(ISearchElement<PurchaseOrderDissectionSearchFields> search, RequestOptions options, CancellationToken cancellation_token = default)
            => Search<IPurchaseOrderDissectionDetails, PurchaseOrderDissectionDetails, PurchaseOrderDissectionSearchFields>("PurchaseOrderDissection", search, options, cancellation_token);

        private IApiCollection<T> Search<T, TRecord, TFields>(string list, ISearchElement<TFields> search, RequestOptions options, CancellationToken cancellation_token) where TRecord : T
        {
            var query = search.Values.Select(x => $"{x.Key}={Uri.EscapeDataString(x.Value)}").ToList();
            if (options?.Limit > 0)
                query.Add($"limit={options.Limit}");
            if (search.FilterExpression != null)
                query.Add($"filter={Uri.EscapeDataString(search.FilterExpression)}");
            return new ApiCollection<T, TRecord>(_http, $"Api/RaaS/v1/{list}{options?.ApiEndpointSuffix ?? "_List"}?{string.Join("&", query)}", cancellation_token);
        }

        public void Dispose() => _http.Dispose();
    }
}
