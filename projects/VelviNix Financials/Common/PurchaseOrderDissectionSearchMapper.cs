using VelviNix.FinancialsApis.Search;
using VelviNix.FinancialsApis.Search.SearchFields;

namespace PriraTor.Connectors.VelviNix.Financials.Common
{
    /// <summary>
    /// The criteria as the list's exact-match fields; with use_filter, the options' filter expression goes too.
    /// </summary>
    internal class PurchaseOrderDissectionSearchMapper
    {
        /// <summary>
        /// The filter goes into the element's constructor, not through Add. With use_filter false,
        /// the default, it is null, and the four exact-match fields alone describe the search.
        /// </summary>
        public ISearchElement<PurchaseOrderDissectionSearchFields> Map(PurchaseOrderDissectionSearchOptions search_params, bool use_filter = false)
            => new SearchElement<PurchaseOrderDissectionSearchFields>(use_filter ? search_params.FilterExpression : null)
                .Add(PurchaseOrderDissectionSearchFields.AccountNumber, search_params.AccountNumber)
                .Add(PurchaseOrderDissectionSearchFields.LedgerCode, search_params.LedgerCode)
                .Add(PurchaseOrderDissectionSearchFields.OrderNumber, search_params.OrderNumber)
                .Add(PurchaseOrderDissectionSearchFields.PurchaseSystem, search_params.PurchaseSystem);
    }
}
