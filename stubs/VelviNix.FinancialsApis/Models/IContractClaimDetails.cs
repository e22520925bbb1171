// Stands in for VelviNix.FinancialsApis.IContractClaimDetails: a record of the ContractClaim list.
namespace VelviNix.FinancialsApis
{
    public interface IContractClaimDetails
    {
        string ClaimNumber { get; }
    }
}
