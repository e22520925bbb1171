// Stands in for VelviNix.FinancialsApis.Search.SearchFields.ContractScheduleSearchFields: the fields a ContractSchedule list search matches on.
namespace VelviNix.FinancialsApis.Search.SearchFields
{
    public enum ContractScheduleSearchFields
    {
        ContractSystem,
        ContractNumber
    }
}
