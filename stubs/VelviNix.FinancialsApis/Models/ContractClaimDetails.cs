// Stands in for the VelviNix.FinancialsApis ContractClaim list record, as the server sends it.
using System.Runtime.Serialization;

namespace VelviNix.FinancialsApis
{
    [DataContract]
    internal sealed class ContractClaimDetails : IContractClaimDetails
    {
        [DataMember] public string ClaimNumber { get; set; }
    }
}
