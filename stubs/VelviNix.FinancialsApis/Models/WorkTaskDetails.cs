// Stands in for the VelviNix.FinancialsApis WorkTask list record, as the server sends it.
using System.Runtime.Serialization;

namespace VelviNix.FinancialsApis
{
    [DataContract]
    internal sealed class WorkTaskDetails : IWorkTaskDetails
    {
        [DataMember] public string TaskNumber { get; set; }
    }
}
