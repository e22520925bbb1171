using System.Runtime.Serialization;

namespace PriraTor.Connectors.IxmeVex.ApiClients.Models
{
    /// <summary>
    /// A matter category.
    /// </summary>
    [DataContract]
    public class MatterCategory
    {
    }
}
