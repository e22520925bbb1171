/*
 * Turns purchase order (CI) search options into a search element of five field criteria, with no
 * filter expression.
 */
using VelviNix.FinancialsApis.Search;
using VelviNix.FinancialsApis.Search.SearchFields;

namespace PriraTor.Connectors.VelviNix.Financials.Common
{
    /// <summary>
    /// The criteria as the list's exact-match fields; blank ones are left out.
    /// </summary>
    internal class PurchaseOrderCISearchMapper
    {
        /// <summary>
        /// PONumber maps to the OrderNumber field and POStatus to OrderStatus; ApiEndpointSuffix
        /// isn't part of the criteria.
        /// </summary>
        public ISearchElement<PurchaseOrderCISearchFields> Map(PurchaseOrderCISearchOptions search_params)
            => new SearchElement<PurchaseOrderCISearchFields>()
                .Add(PurchaseOrderCISearchFields.SupplierAccountNumber, search_params.SupplierAccountNumber)
                .Add(PurchaseOrderCISearchFields.OrderNumber, search_params.PONumber)
                .Add(PurchaseOrderCISearchFields.OrderStatus, search_params.POStatus)
                .Add(PurchaseOrderCISearchFields.LocationCode, search_params.LocationCode)
                .Add(PurchaseOrderCISearchFields.Reference1, search_params.Reference1);
    }
}
