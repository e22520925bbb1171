// Stands in for VelviNix.FinancialsApis.Search.SearchFields.ContractPartySearchFields: the fields a ContractParty list search matches on.
namespace VelviNix.FinancialsApis.Search.SearchFields
{
    public enum ContractPartySearchFields
    {
        ContractSystem,
        ContractNumber
    }
}
