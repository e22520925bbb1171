/*
 * Turns goods receipt search options into a search element of five field criteria, with no filter
 * expression.
 */
using System.Globalization;
using VelviNix.FinancialsApis.Search;
using VelviNix.FinancialsApis.Search.SearchFields;

namespace PriraTor.Connectors.VelviNix.Financials.Common
{
    /// <summary>
    /// The criteria as the list's exact-match fields; blank ones are left out.
    /// </summary>
    internal class GoodsReceiptSearchMapper
    {
        /// <summary>
        /// The decimal amount is written with the invariant culture, so 1234.5 becomes "1234.5"
        /// even where the current culture would write "1234,5". A null amount stays null through ?.
        /// and reaches Add as null.
        /// </summary>
        public ISearchElement<GoodsReceiptSearchFields> Map(GoodsReceiptSearchOptions search_params)
            => new SearchElement<GoodsReceiptSearchFields>()
                .Add(GoodsReceiptSearchFields.PurchaseOrderNumber, search_params.PurchaseOrderNumber)
                .Add(GoodsReceiptSearchFields.PurchasingSystem, search_params.PurchasingSystem)
                .Add(GoodsReceiptSearchFields.TotalReceiptIncludingBaseAmount, search_params.TotalReceiptIncludingBaseAmount?.ToString(CultureInfo.InvariantCulture))
                .Add(GoodsReceiptSearchFields.Reference1, search_params.Reference1)
                .Add(GoodsReceiptSearchFields.Reference2, search_params.Reference2);
    }
}
