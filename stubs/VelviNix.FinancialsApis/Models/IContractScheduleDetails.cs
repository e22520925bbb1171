// Stands in for VelviNix.FinancialsApis.IContractScheduleDetails: a record of the ContractSchedule list.
namespace VelviNix.FinancialsApis
{
    public interface IContractScheduleDetails
    {
        string ContractSchedule { get; }
    }
}
