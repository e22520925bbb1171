using VelviNix.FinancialsApis.Search;
using VelviNix.FinancialsApis.Search.SearchFields;

namespace PriraTor.Connectors.VelviNix.Financials.Common
{
    /// <summary>
    /// The criteria as the list's exact-match fields; blank ones are left out.
    /// </summary>
    internal class PurchaseOrderSearchMapper
    {
        /// <summary>
        /// Nine criteria, with PONumber and POStatus renamed to OrderNumber and OrderStatus. No
        /// filter expression is taken, so this search rests on exact-match fields only. A new
        /// criterion needs a line here and a property in the options.
        /// </summary>
        public ISearchElement<PurchaseOrderSearchFields> Map(PurchaseOrderSearchOptions search_params)
            => new SearchElement<PurchaseOrderSearchFields>()
                .Add(PurchaseOrderSearchFields.PurchasingSystem, search_params.PurchasingSystem)
                .Add(PurchaseOrderSearchFields.SupplierAccountNumber, search_params.SupplierAccountNumber)
                .Add(PurchaseOrderSearchFields.OrderNumber, search_params.PONumber)
                .Add(PurchaseOrderSearchFields.OrderStatus, search_params.POStatus)
                .Add(PurchaseOrderSearchFields.Reference1, search_params.Reference1)
                .Add(PurchaseOrderSearchFields.Reference2, search_params.Reference2)
                .Add(PurchaseOrderSearchFields.UserField1, search_params.UserField1)
                .Add(PurchaseOrderSearchFields.UserField2, search_params.UserField2)
                .Add(PurchaseOrderSearchFields.UserField3, search_params.UserField3);
    }
}
