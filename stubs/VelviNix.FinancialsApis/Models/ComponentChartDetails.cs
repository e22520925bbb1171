// Stands in for the VelviNix.FinancialsApis ComponentChart list record, as the server sends it.
using System.Runtime.Serialization;

namespace VelviNix.FinancialsApis
{
    [DataContract]
    internal sealed class ComponentChartDetails : IComponentChartDetails
    {
        [DataMember] public string AccountName { get; set; }
    }
}
