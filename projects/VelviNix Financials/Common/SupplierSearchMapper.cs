using VelviNix.FinancialsApis.Search;
using VelviNix.FinancialsApis.Search.SearchFields;

namespace PriraTor.Connectors.VelviNix.Financials.Common
{
    /// <summary>
    /// The criteria as the list's exact-match fields; with unbalanced, the options' filter expression goes too.
    /// </summary>
    internal class SupplierSearchMapper
    {
        /// <summary>
        /// unbalanced only chooses whether FilterExpression becomes the element's filter; with
        /// false, the default, the filter is null. UseFilterExpressionInSearchWindow is never read
        /// here, so the caller must turn it into this flag.
        /// </summary>
        public ISearchElement<SupplierSearchFields> Map(SupplierSearchOptions search_params, bool unbalanced = false)
            => new SearchElement<SupplierSearchFields>(unbalanced ? search_params.FilterExpression : null)
                .Add(SupplierSearchFields.BusinessRegistrationNumber, search_params.BusinessRegistrationNumber)
                .Add(SupplierSearchFields.BusinessRegistrationNumber2, search_params.BusinessRegistrationNumber2)
                .Add(SupplierSearchFields.BankAccountNumber, search_params.BankAccountNumber)
                .Add(SupplierSearchFields.ChartName, search_params.ChartName)
                .Add(SupplierSearchFields.ChartType, search_params.ChartType)
                .Add(SupplierSearchFields.PostCode, search_params.PostCode)
                .Add(SupplierSearchFields.Status, search_params.Status)
                .Add(SupplierSearchFields.SupplierName, search_params.SupplierName)
                .Add(SupplierSearchFields.SupplierAccountNumber, search_params.SupplierAccountNumber);
    }
}
