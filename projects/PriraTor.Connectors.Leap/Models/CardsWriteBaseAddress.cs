using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models
{
    /// <summary>
    /// An organisation's registered office address. No code in the tree names a member of it.
    /// </summary>
    [DataContract]
    public class CardsWriteBaseAddress
    {
    }
}
