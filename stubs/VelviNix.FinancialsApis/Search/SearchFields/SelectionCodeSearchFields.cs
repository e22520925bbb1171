// Stands in for VelviNix.FinancialsApis.Search.SearchFields.SelectionCodeSearchFields: the fields a SelectionCode list search matches on.
namespace VelviNix.FinancialsApis.Search.SearchFields
{
    public enum SelectionCodeSearchFields
    {
        Description,
        SelectionType,
        ShortDescription,
        StatusCode,
        SelectionCode
    }
}
