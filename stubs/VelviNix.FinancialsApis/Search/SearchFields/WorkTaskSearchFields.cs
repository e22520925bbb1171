// Stands in for VelviNix.FinancialsApis.Search.SearchFields.WorkTaskSearchFields: the fields a WorkTask list search matches on.
namespace VelviNix.FinancialsApis.Search.SearchFields
{
    public enum WorkTaskSearchFields
    {
        TaskNumber,
        TaskStatus,
        WorkSystem
    }
}
