using System.Runtime.Serialization;

namespace PriraTor.Connectors.IxmeVex.ApiClients.Models
{
    /// <summary>
    /// Brief matter info, as listed by a matter search.
    /// </summary>
    [DataContract]
    public class MatterBasicData
    {
    }
}
