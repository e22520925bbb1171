// Stands in for the VelviNix.FinancialsApis Supplier list record, as the server sends it.
using System.Runtime.Serialization;

namespace VelviNix.FinancialsApis
{
    [DataContract]
    internal sealed class ChartAccountDetails : IChartAccountDetails
    {
        [DataMember] public string AccountNumber { get; set; }
        [DataMember] public string Description { get; set; }
    }
}
