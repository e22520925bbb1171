using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.ApiClients.Models
{
    /// <summary>
    /// One of a staff member's fee allocations. No code in the tree names a member of it.
    /// </summary>
    [DataContract]
    public class AllocationLDJ
    {
    }
}
