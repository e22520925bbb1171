// Stands in for the VelviNix.FinancialsApis SelectionCode list record, as the server sends it.
using System.Runtime.Serialization;

namespace VelviNix.FinancialsApis
{
    [DataContract]
    internal sealed class SelectionCodeDetail : ISelectionCodeDetail
    {
        [DataMember] public string Description { get; set; }
    }
}
