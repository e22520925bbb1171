// Stands in for VelviNix.FinancialsApis.Search.SearchFields.ComponentChartSearchFields: the fields a ComponentChart list search matches on.
namespace VelviNix.FinancialsApis.Search.SearchFields
{
    public enum ComponentChartSearchFields
    {
        Account,
        AccountName,
        AccountName2,
        ChartName,
        DataEntryStatusCode,
        ShortName
    }
}
