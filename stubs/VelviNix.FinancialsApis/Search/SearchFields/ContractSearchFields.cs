// Stands in for VelviNix.FinancialsApis.Search.SearchFields.ContractSearchFields: the fields a Contract list search matches on.
namespace VelviNix.FinancialsApis.Search.SearchFields
{
    public enum ContractSearchFields
    {
        ContractSystem,
        ContractNumber,
        StatusCode
    }
}
