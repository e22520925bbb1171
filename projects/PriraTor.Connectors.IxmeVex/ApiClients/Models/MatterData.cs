using System.Runtime.Serialization;

namespace PriraTor.Connectors.IxmeVex.ApiClients.Models
{
    /// <summary>
    /// A matter.
    /// </summary>
    [DataContract]
    public class MatterData
    {
    }
}
