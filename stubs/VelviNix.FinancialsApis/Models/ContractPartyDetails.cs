// Stands in for the VelviNix.FinancialsApis ContractParty list record, as the server sends it.
using System.Runtime.Serialization;

namespace VelviNix.FinancialsApis
{
    [DataContract]
    internal sealed class ContractPartyDetails : IContractPartyDetails
    {
        [DataMember] public string Party { get; set; }
    }
}
