// Stands in for VelviNix.FinancialsApis.IContractPartyDetails: a record of the ContractParty list.
namespace VelviNix.FinancialsApis
{
    public interface IContractPartyDetails
    {
        string Party { get; }
    }
}
