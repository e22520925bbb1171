/*
 * Turns goods receipt (CI) search options into a search element of four field criteria, with no
 * filter expression.
 */
using VelviNix.FinancialsApis.Search;
using VelviNix.FinancialsApis.Search.SearchFields;

namespace PriraTor.Connectors.VelviNix.Financials.Common
{
    /// <summary>
    /// The criteria as the list's exact-match fields; blank ones are left out.
    /// </summary>
    internal class GoodsReceiptCISearchMapper
    {
        /// <summary>
        /// The options' TotalReceiptAmount goes to the TotalReceiptIncludingBaseAmount field.
        /// ApiEndpointSuffix isn't part of the criteria.
        /// </summary>
        public ISearchElement<GoodsReceiptCISearchFields> Map(GoodsReceiptCISearchOptions search_params)
            => new SearchElement<GoodsReceiptCISearchFields>()
                .Add(GoodsReceiptCISearchFields.PurchaseOrderNumber, search_params.PurchaseOrderNumber)
                .Add(GoodsReceiptCISearchFields.LocationCode, search_params.LocationCode)
                .Add(GoodsReceiptCISearchFields.TotalReceiptIncludingBaseAmount, search_params.TotalReceiptAmount)
                .Add(GoodsReceiptCISearchFields.BackOrderNumber, search_params.BackOrderNumber);
    }
}
