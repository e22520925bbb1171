// Stands in for the VelviNix.FinancialsApis ContractSchedule list record, as the server sends it.
using System.Runtime.Serialization;

namespace VelviNix.FinancialsApis
{
    [DataContract]
    internal sealed class ContractScheduleDetails : IContractScheduleDetails
    {
        [DataMember] public string ContractSchedule { get; set; }
    }
}
