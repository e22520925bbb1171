using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.ApiClients.Models
{
    /// <summary>
    /// One document register in a search result. No code in the tree names a member of it.
    /// </summary>
    [DataContract]
    public class DocumentRegisterLADS
    {
    }
}
