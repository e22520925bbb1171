using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.ApiClients.Models
{
    /// <summary>
    /// The online meeting of an appointment. No code in the tree names a member of it.
    /// </summary>
    [DataContract]
    public class OnlineMeetingInfo
    {
    }
}
