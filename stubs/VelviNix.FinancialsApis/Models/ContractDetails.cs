// Stands in for the VelviNix.FinancialsApis Contract list record, as the server sends it.
using System.Runtime.Serialization;

namespace VelviNix.FinancialsApis
{
    [DataContract]
    internal sealed class ContractDetails : IContractDetails
    {
        [DataMember] public string ContractNumber { get; set; }
    }
}
