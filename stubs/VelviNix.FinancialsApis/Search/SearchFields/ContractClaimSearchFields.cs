// Stands in for VelviNix.FinancialsApis.Search.SearchFields.ContractClaimSearchFields: the fields a ContractClaim list search matches on.
namespace VelviNix.FinancialsApis.Search.SearchFields
{
    public enum ContractClaimSearchFields
    {
        ContractSystem,
        ContractNumber
    }
}
