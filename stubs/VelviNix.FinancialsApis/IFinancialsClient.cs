// Stands in for VelviNix.FinancialsApis.IFinancialsClient: the list searches of the Financials REST API.
using System.Threading;
using VelviNix.FinancialsApis.Search;
using VelviNix.FinancialsApis.Search.SearchFields;

namespace VelviNix.FinancialsApis
{
    public interface IFinancialsClient
    {
        IApiCollection<IChartAccountDetails> SearchSupplierListAsync(ISearchElement<SupplierSearchFields> search, RequestOptions options, CancellationToken cancellation_token = default);

        IApiCollection<IPurchaseOrderDetails> SearchPurchaseOrderListAsync(ISearchElement<PurchaseOrderSearchFields> search, RequestOptions options, CancellationToken cancellation_token = default);

        IApiCollection<IPurchaseOrderDetailsCI> SearchPurchaseOrderListCIAsync(ISearchElement<PurchaseOrderCISearchFields> search, RequestOptions options, CancellationToken cancellation_token = default);

        IApiCollection<IPurchaseInvoiceDetails> SearchPurchaseInvoiceListAsync(ISearchElement<PurchaseInvoiceSearchFields> search, RequestOptions options, CancellationToken cancellation_token = default);

        IApiCollection<IGoodsReceiptDetails> SearchGoodsReceiptListAsync(ISearchElement<GoodsReceiptSearchFields> search, RequestOptions options, CancellationToken cancellation_token = default);

        IApiCollection<IGoodsReceiptDetailsCI> SearchGoodsReceiptListCIAsync(ISearchElement<GoodsReceiptCISearchFields> search, RequestOptions options, CancellationToken cancellation_token = default);

        IApiCollection<IContractDetails> SearchContractListAsync(ISearchElement<ContractSearchFields> search, RequestOptions options, CancellationToken cancellation_token = default);

        IApiCollection<IContractClaimDetails> SearchContractClaimListAsync(ISearchElement<ContractClaimSearchFields> search, RequestOptions options, CancellationToken cancellation_token = default);

        IApiCollection<IContractPartyDetails> SearchContractPartyListAsync(ISearchElement<ContractPartySearchFields> search, RequestOptions options, CancellationToken cancellation_token = default);

        IApiCollection<IContractScheduleDetails> SearchContractScheduleListAsync(ISearchElement<ContractScheduleSearchFields> search, RequestOptions options, CancellationToken cancellation_token = default);

        IApiCollection<IComponentChartDetails> SearchComponentChartListAsync(ISearchElement<ComponentChartSearchFields> search, RequestOptions options, CancellationToken cancellation_token = default);

        IApiCollection<ISelectionCodeDetail> SearchSelectionCodesAsync(ISearchElement<SelectionCodeSearchFields> search, RequestOptions options, CancellationToken cancellation_token = default);

        IApiCollection<IUserDetails> SearchUserListAsync(ISearchElement<UserSearchFields> search, RequestOptions options, CancellationToken cancellation_token = default);

        IApiCollection<IWorkTaskDetails> SearchTaskListAsync(ISearchElement<WorkTaskSearchFields> search, RequestOptions options, CancellationToken cancellation_token = default);

        IApiCollection<IPurchaseOrderDissectionDetails> SearchPurchaseOrderDissectionListAsync(ISearchElement<PurchaseOrderDissectionSearchFields> search, RequestOptions options, CancellationToken cancellation_token = default);
    }
}
