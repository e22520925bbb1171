using System.Runtime.Serialization;

namespace PriraTor.Connectors.IxmeVex.ApiClients.Models
{
    /// <summary>
    /// Base entity properties of a client, contact or employee.
    /// </summary>
    [DataContract]
    public class EntityData
    {
    }
}
