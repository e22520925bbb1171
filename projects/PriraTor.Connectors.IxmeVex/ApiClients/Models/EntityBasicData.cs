using System.Runtime.Serialization;

namespace PriraTor.Connectors.IxmeVex.ApiClients.Models
{
    /// <summary>
    /// Brief entity info, such as the creator of a comment.
    /// </summary>
    [DataContract]
    public class EntityBasicData
    {
    }
}
