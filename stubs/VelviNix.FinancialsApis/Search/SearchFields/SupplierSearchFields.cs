// Stands in for VelviNix.FinancialsApis.Search.SearchFields.SupplierSearchFields: the fields a Supplier list search matches on.
namespace VelviNix.FinancialsApis.Search.SearchFields
{
    public enum SupplierSearchFields
    {
        BusinessRegistrationNumber,
        BusinessRegistrationNumber2,
        BankAccountNumber,
        ChartName,
        ChartType,
        PostCode,
        Status,
        SupplierName,
        SupplierAccountNumber
    }
}
