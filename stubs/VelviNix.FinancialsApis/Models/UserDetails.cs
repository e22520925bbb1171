// Stands in for the VelviNix.FinancialsApis User list record, as the server sends it.
using System.Runtime.Serialization;

namespace VelviNix.FinancialsApis
{
    [DataContract]
    internal sealed class UserDetails : IUserDetails
    {
        [DataMember] public string UserId { get; set; }
    }
}
