// Stands in for VelviNix.FinancialsApis.IContractDetails: a record of the Contract list.
namespace VelviNix.FinancialsApis
{
    public interface IContractDetails
    {
        string ContractNumber { get; }
    }
}
